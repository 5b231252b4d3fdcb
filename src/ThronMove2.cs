/*
 * Moves the object through the waypoints in an endless loop, turning its up axis toward the
 * waypoint it is heading for.
 */
using UnityEngine;

public class ThronMove2 : MonoBehaviour
{
    public Transform[] waypoints;
    private int index;
    public float speed = 0.25f;
    private Vector3 start;
    private Vector3 dir;

    // Start is called before the first frame update
    void Start()
    {        
        start = gameObject.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // MoveTowards lands exactly on the target once it is within speed, so this exact equality
        // test does become false.
        if(gameObject.transform.position != waypoints[index].position)
        {
            dir = waypoints[index].position - gameObject.transform.position;
            dir = dir.normalized;
            transform.up = dir;
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,waypoints[index].position,speed);
        }
        else{
            // After the last waypoint the index wraps to zero, so with 3 waypoints index 2 goes
            // back to 0.
            index = (index + 1)% waypoints.Length;
        }
    }
}
