/*
 * Runs the color-wall mode: a head that follows the mouse drags a trail of recycled segments, and
 * food grows it. Each color wall hit costs segments and is replaced by a new background piece
 * ahead. An empty trail loads the pause3 scene on the next Update. The trail list is static and
 * cleared in Start, so a reloaded scene begins fresh.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class colorBody : MonoBehaviour
{
    public static List<Transform> bodylist = new List<Transform>();
    public GameObject bodyprefab;
    public float moveSpeed = 5f;
    Vector3 bodypos;
    Vector3 headpos;
    public GameObject bgprefab;
    public GameObject score;
    Text scoreText;
    int points;
    void Start()
    {
        points = 0;
        scoreText = score.GetComponent<Text>();
        scoreText.text = points.ToString();
        bodylist.Clear();
        for (int i = 0; i < 10; i++)
        {
            Grow();
        }
    }

    // Update is called once per frame
    void Update()
    {
        scoreText.text = points.ToString();
        BodyMove();
        if (bodylist.Count == 0)
        {
            SceneManager.LoadScene("pause3");
        }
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
            // The tail segment jumps to the head's old spot and becomes index 0, keeping the list
            // ordered from head to tail.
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
            // The bound Random.Range(0, 20) is drawn again on each pass, so growth stops at the
            // first draw not above i. A first draw of 0 adds nothing, and long growth needs many
            // high draws in a row.
            for (int i = 0; i < Random.Range(0, 20); i++)
            {
             
                Grow();
                points += 10;
            }
        }
        else if(collision.gameObject.CompareTag("colorwall"))//撞墙
        {
            Destroy(collision.gameObject);
            // The new piece is placed 28 units ahead on x at a fixed height of 0.165, so the
            // course keeps extending as walls are hit.
            Instantiate(bgprefab,new Vector3(transform.position.x+28,0.165f,0), Quaternion.identity);
            // Uses the same redrawn bound as food; the Count check stops removal once the trail is
            // empty, and Update then ends the run.
            for (int i = 0; i < Random.Range(0, 20); i++)
            {
                if (bodylist.Count > 0)
                {
                    Destroy(bodylist.Last().gameObject);
                    bodylist.RemoveAt(bodylist.Count - 1);
                    points -= 10;
                }
            }
        }
    }
}
