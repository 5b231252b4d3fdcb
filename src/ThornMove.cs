using UnityEngine;

public class ThornMove : MonoBehaviour
{
    public Transform[] waypoint;
    private int index;
    public float speed = 0.25f;

    // Start is called before the first frame update
    void Start()
    {        
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(index);
        // Exact position match needed; MoveTowards lands exactly on the target once within one
        // step.
        if(gameObject.transform.position != waypoint[index].position)
        {
            // Speed is per frame, not per second, so movement scales with frame rate.
            transform.position = Vector3.MoveTowards(gameObject.transform.position,waypoint[index].position,speed);
        }
        else{
            // Wraps to the first waypoint after the last, looping forever.
            index = (index + 1)% waypoint.Length;
        }
    }
}
