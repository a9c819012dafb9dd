using UnityEngine;

public class LagerController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Each camp gets a random yaw from 0 to 359 degrees so the camps do not all look
        // identical.
        gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0.0f, Random.Range(0, 360), 0.0f));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
