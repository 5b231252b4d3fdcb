/*
 * Runs the scored thorn mode: the head steers toward the mouse and a recycled trail follows it.
 * Food adds segments and points, and thorns cut segments and points. A thorn hit on an empty trail
 * loads the pause2 scene. The score label is rewritten from points every frame.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// bodylist is static so Destroy.cs can cut this trail; Start clears it when the scene reloads.
/// </summary>
public class Body3:MonoBehaviour
{
    public static List<Transform> bodylist = new List<Transform>();
    public GameObject bodyprefab;
    public float moveSpeed = 5f;
    Vector3 bodypos;
    Vector3 headpos;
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
        // Ten starting segments are parked off screen until BodyMove brings them behind the head,
        // one per frame.
        for(int i = 0; i < 10; i++)
        {
            Grow();
        }
    }

    // Update is called once per frame
    void Update()
    {
        BodyMove();
        scoreText.text = points.ToString();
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
            // The tail segment jumps to where the head was and moves to index 0, so the list runs
            // from head to tail.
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
            // Each food item adds 10 segments and 100 points in total.
            for (int i = 0; i < 10; i++)
            {
                Grow();
                points += 10;
            }
        }
        else if (collision.gameObject.CompareTag("thorn"))//撞荆棘
        {
            // Dying needs an empty trail; with fewer than five segments the thorn takes what is left.
            if (bodylist.Count < 1)
            {
              
                SceneManager.LoadScene("pause2");
                return;
            }
            for (int i = 0; i < 5 && bodylist.Count > 0; i++)
            {
                Destroy(bodylist.Last().gameObject);
                bodylist.RemoveAt(bodylist.Count - 1);
                // Points fall 10 only per segment actually removed, so a three-segment trail costs
                // 30. The starting segments gave no points, so the score can go below zero.
                points -= 10;
            }

        }
    }
}
