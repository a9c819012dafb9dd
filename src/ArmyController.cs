using UnityEngine;

/// <summary>
/// The army piece glides toward the last target set by MoveToTarget, at 0.5 units per second.
/// </summary>
public class ArmyController : MonoBehaviour
{

    private bool hasToMove;
    private Vector3 moveTarget = Vector3.zero;
    private float movespeed = 0.5f;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (hasToMove)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, moveTarget, movespeed * Time.deltaTime);

        }
    }

    public void MoveToTarget(Vector3 position)
    {
        hasToMove = true;
        // Raised 0.17 above the target so the piece sits on top of a camp rather than inside it.
        moveTarget = position + new Vector3(0.0f, 0.17f, 0.0f);
    }
}
