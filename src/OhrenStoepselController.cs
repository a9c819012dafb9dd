using UnityEngine;

/// <summary>
/// Clicking the earplugs toggles muffled sound.
/// </summary>
public class OhrenStoepselController : MonoBehaviour
{
    private bool used = false;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnMouseOver()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            // Both checks read the state before it is flipped below, so only one of them runs per
            // click.
            if (used)
            {
                GameObject.Find("Soundplayer").GetComponent<Sound>().earPlugsDeactivate();
            }
            if (!used)
            {
                GameObject.Find("Soundplayer").GetComponent<Sound>().earPlugsActivate();
            }
            used = !used;
        }
    }
}
