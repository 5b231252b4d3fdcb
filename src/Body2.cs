/*
 * A simpler snake for a key-and-door level: the head follows the mouse and a trail of segments
 * recycles from tail to head each frame. Food adds five segments, and a key removes the object set
 * in lockdoor. Touching a monster, or a thorn while no segments are left, loads the select scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Body2 : MonoBehaviour
{
    public List<Transform> bodylist = new List<Transform>();
    public GameObject bodyprefab;
    public float moveSpeed = 5f;
    Vector3 bodypos;
    Vector3 headpos;
    public GameObject lockdoor;
    void Start()
    {
        // Begins with 10 segments parked off screen until the trail pulls them in.
        for (int i = 0; i < 10; i++)
        {
            Grow();
        }
    }

    // Update is called once per frame
    void Update()
    {
        BodyMove();
    }
    void Grow()//控制身体
    {
        GameObject newBody = Instantiate(bodyprefab, new Vector3(2000f, 2000f, 0), Quaternion.identity);

        bodylist.Add(newBody.transform);
    }

    void BodyMove()
    {
        headpos = gameObject.transform.localPosition;
        FollowRotation();
        FollowMove();
        if (bodylist.Count > 0)
        {
            // The tail segment moves to the head's pre-move spot and becomes index 0, so the list
            // stays ordered from head to tail.
            bodylist.Last().localPosition = headpos;
            bodylist.Insert(0, bodylist.Last());
            bodylist.RemoveAt(bodylist.Count - 1);
        }

    }
    private void FollowRotation()
    {
        Vector3 mousePos = Input.mousePosition;
        Vector3 playerPos = Camera.main.WorldToScreenPoint(transform.position);
        Vector3 direction = mousePos - playerPos;
        direction.z = 0.0f;
        direction = direction.normalized;
        transform.up = direction;
    }
    void FollowMove()
    {
        transform.Translate(Vector3.up * moveSpeed * Time.deltaTime);
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("food"))//吃食物
        {
            Destroy(collision.gameObject);
            for (int i = 0; i < 5; i++)
            {
                Grow();
            }
        }
        else if (collision.gameObject.CompareTag("monster"))//撞怪物
        {
            SceneManager.LoadScene("select");
        }
        else if (collision.gameObject.CompareTag("key"))//撞钥匙
        {
            Destroy(collision.gameObject);
            Destroy(lockdoor);
        }
        else if (collision.gameObject.CompareTag("thorn"))//撞荆棘
        {
            if (bodylist.Count < 1)
            {
              
                SceneManager.LoadScene("select");
                return;
            }
            // Each thorn hit cuts five segments from the tail. The select scene loads only on a
            // later hit made while the trail is already empty, not when it first runs out.
            for (int i = 0; i < 5; i++)
            {
                Destroy(bodylist.Last().gameObject);
                bodylist.RemoveAt(bodylist.Count - 1);
            }

        }
    }
}
