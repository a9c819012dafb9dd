using UnityEngine;

/// <summary>
/// The fax machine. Print puts a new page in and types the text onto it a few characters at a
/// time; the fax stays busy until the whole page has been ejected.
/// </summary>
public class ZettelManager : MonoBehaviour
{
    public TextMesh page;
    /// <summary>
    /// True while no page is in the fax, so the next message can print.
    /// </summary>
    public bool canPrint = true;

    private Sound sound;
    private string text = string.Empty;
    private float typed;
    private bool stopped;
    private float charsPerSecond = 40.0f;

    // Start is called before the first frame update
    void Start()
    {
        sound = GameObject.Find("Soundplayer").GetComponent<Sound>();
    }

    // Update is called once per frame
    void Update()
    {
        if (canPrint || stopped || typed >= text.Length)
            return;
        typed = Mathf.Min(typed + charsPerSecond * Time.deltaTime, text.Length);
        page.text = text.Substring(0, (int)typed);
        if (typed >= text.Length)
            sound.stopFaxSound();
    }

    public void Print(string text)
    {
        Print(text, false);
    }

    /// <summary>
    /// With atOnce the whole text stands on the page at once, and the fax sound does not start.
    /// </summary>
    public void Print(string text, bool atOnce)
    {
        this.text = text;
        canPrint = false;
        stopped = false;
        typed = atOnce ? text.Length : 0.0f;
        page.text = atOnce ? text : string.Empty;
        if (!atOnce)
            sound.playFaxSound();
    }

    /// <summary>
    /// Box007: stops the printing and the fax sound; pressed again, both go on where they stopped.
    /// </summary>
    public void StopPage()
    {
        if (canPrint || typed >= text.Length)
            return;
        stopped = !stopped;
        if (stopped)
            sound.pauseFaxSound();
        else
            sound.resumeFaxSound();
    }

    /// <summary>
    /// Box006: once the whole text stands on the page, the page comes out and the fax is free.
    /// </summary>
    public void EjectPage()
    {
        if (canPrint || typed < text.Length)
            return;
        page.text = string.Empty;
        canPrint = true;
    }
}
