/*
 * Turns an object toward the mouse pointer and moves it forward at a fixed 3 units per second.
 */
using UnityEngine;
public class PlayerMovement : MonoBehaviour
{
    // Use this for initialization
    void Start () {
   
	}
	
	// Update is called once per frame
	void Update () {
        FollowRotation();
        FollowMove();
	}
    private void FollowRotation()//设置旋转
    {
        Vector3 mousePos = Input.mousePosition;
        // Head and pointer are compared in screen space with z dropped, so transform.up points at
        // the cursor.
        Vector3 playerPos = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 direction = mousePos - playerPos;
        direction.z = 0.0f;
        direction = direction.normalized;
        transform.up = direction;

    }
    void FollowMove()//设置移动
    {
        float speed = 3f;
        transform.Translate(Vector3.up * speed * Time.deltaTime);
    }
}
