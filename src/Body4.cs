/*
 * Runs the color-gate mode: the head follows the mouse with a 100-segment trail, and the score
 * rises by one each frame. Passing a color gate copies its sprite color onto the head and every
 * segment, then builds the next stretch ahead on x. Touching a color wall of a different color
 * freezes time and loads the patterns scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Body4 : MonoBehaviour
{
    /// <summary>
    /// Static, so it is cleared in Start: each run holds only its own segments.
    /// </summary>
    public static List<Transform> bodylist = new List<Transform>();
    public GameObject bodyprefab;
    public float moveSpeed = 5f;
    Vector3 bodypos;
    Vector3 headpos;
    public GameObject[] gameprefabs;
    public GameObject changecolor;
    public GameObject score;
    Text scoreText;
    int points;
    // Start is called before the first frame update
    void Start()
    {
        scoreText = score.GetComponent<Text>();
        points = 0;
        scoreText.text = points.ToString();
        bodylist.Clear();
        for (int i=0;i<100;i++)
        {
            Grow();
        }
        
    }

    // Update is called once per frame
    void Update()
    {

        // The score counts frames, not seconds, so it grows faster at higher frame rates.
        points+=1;
        scoreText.text = points.ToString();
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
            // The tail segment takes the head's old spot and moves to the front, so the trail
            // follows the head's path.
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
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("cgcolor"))
        {
            gameObject.GetComponent<SpriteRenderer>().color = collision.gameObject.GetComponent<SpriteRenderer>().color;
            // Segments only show the color; at walls, only the head's color is compared.
            for (int i = 0; i < bodylist.Count; i++)
     
            {
                bodylist[i].GetComponent<SpriteRenderer>().color = gameObject.GetComponent<SpriteRenderer>().color;
            }
            // A random piece is placed 15 units ahead and a new gate 30 units ahead, both at y 0.
            // Each gate passed spawns the next one, so the course keeps extending.
            Instantiate(gameprefabs[Random.Range(0,gameprefabs.Length)], new Vector3(transform.position.x+15,0,0), Quaternion.identity);
            Instantiate(changecolor, new Vector3(transform.position.x + 30, 0, 0), Quaternion.identity);
        }
        else if(collision.gameObject.CompareTag("colorwall"))
        {
            // Colors are compared exactly, so the head must carry the very color the last gate
            // gave; a matching wall is passed with no effect.
            if(gameObject.GetComponent<SpriteRenderer>().color != collision.gameObject.GetComponent<SpriteRenderer>().color)
            {
                // Time.timeScale is global and this code does not reset it, so time stays frozen
                // as the patterns scene loads.
                Time.timeScale = 0f;
                SceneManager.LoadScene("patterns");
            }

        }
     
    }
}
