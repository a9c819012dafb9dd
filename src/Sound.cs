/*
 * Holds the scene's audio sources and exposes one method per clip, which other scripts call to
 * play, pause, resume or stop it. The fax and ambient sources each need an AudioLowPassFilter
 * component, because Start and both earplug methods enable or disable it. Each earplug method sets
 * absolute values, so the on/off state lives with the caller, and calling one method twice changes
 * nothing.
 */
using UnityEngine;

public class Sound : MonoBehaviour
{
    public AudioSource ambient;
    public AudioSource fax;
    public AudioSource airplane;
    public AudioSource artillery;
    public AudioSource lightbulb;
    public AudioSource gun;
    public AudioSource mine;
    public AudioSource propaganda;
    public AudioSource snipe;
    /// <summary>
    /// Starts with earplugs off: full volume and no filtering on fax and ambient.
    /// </summary>
    void Start()
    {
        fax.GetComponent<AudioLowPassFilter>().enabled = false;
        ambient.GetComponent<AudioLowPassFilter>().enabled = false;
        fax.volume = 1.0f;
        ambient.volume = 1.0f;
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Halves fax and ambient volume and muffles them through their low-pass filters; other clips
    /// are unaffected.
    /// </summary>
    public void earPlugsActivate()
    {
        fax.volume = 0.5f;
        ambient.volume = 0.5f;
        fax.GetComponent<AudioLowPassFilter>().enabled = true;
        ambient.GetComponent<AudioLowPassFilter>().enabled = true;
    }

    public void earPlugsDeactivate()
    {
        fax.volume = 1.0f;
        ambient.volume = 1.0f;
        fax.GetComponent<AudioLowPassFilter>().enabled = false;
        ambient.GetComponent<AudioLowPassFilter>().enabled = false;
    }

    public void playFaxSound()
    {
        fax.Play();
    }

    /// <summary>
    /// Pause keeps the playback position so resumeFaxSound continues from it, while stopFaxSound
    /// rewinds it, so a later Play starts from the beginning.
    /// </summary>
    public void pauseFaxSound()
    {
        fax.Pause();
    }

    public void resumeFaxSound()
    {
        fax.UnPause();
    }

    public void playAirplaneSound()
    {
        airplane.Play();
    }

    public void playArtillerySound()
    {
        artillery.Play();
    }

    public void playLightbulbSound()
    {
        lightbulb.Play();
    }

    public void playGunSound()
    {
        gun.Play();
    }

    public void playSnipeSound()
    {
        snipe.Play();
    }

    public void playMineSound()
    {
        mine.Play();
    }

    public void stopFaxSound()
    {
        fax.Stop();
    }

}
