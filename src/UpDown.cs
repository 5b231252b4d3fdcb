using UnityEngine;

public class UpDown : MonoBehaviour
{
    public Transform[] waypoints;
    private int index;
    public float speed = 0.2f;

    // Start is called before the first frame update
    void Start()
    {        
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(index);
        // Compares against the Rigidbody's position, which changes only after physics steps, so
        // frames may repeat the same target.
        if(gameObject.transform.position != waypoints[index].position)
        {
            Vector3 pos = Vector2.MoveTowards(gameObject.transform.position,waypoints[index].position,speed);
            // Moves through physics so contacts register; requires a Rigidbody2D on this object.
            GetComponent<Rigidbody2D>().MovePosition(pos);
        }
        else{
            index = (index + 1)% waypoints.Length;
        }
    }
}
