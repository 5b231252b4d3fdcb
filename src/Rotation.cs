using UnityEngine;

public class Rotation : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {   
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 50 degrees per second about the z axis, independent of frame rate.
        gameObject.transform.Rotate(Vector3.forward, 50 * Time.deltaTime); 
    }
}
