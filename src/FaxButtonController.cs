using UnityEngine;

/// <summary>
/// Attached to the fax buttons; which button was clicked is decided by the object's name.
/// </summary>
public class FaxButtonController : MonoBehaviour
{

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
        // OnMouseOver only fires while the cursor is over this collider, so the click is tied to
        // this button.
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            if (gameObject.name.Equals("Box006"))
                GameObject.Find("Main Camera").GetComponent<ZettelManager>().EjectPage();
            if (gameObject.name.Equals("Box007"))
                GameObject.Find("Main Camera").GetComponent<ZettelManager>().StopPage();
        }
    }
}
