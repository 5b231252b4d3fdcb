/*
 * Drives the main snake mode: the head turns toward the mouse and moves forward, and a trail of
 * segment objects follows its path. Collisions with tagged pickups and hazards change the trail,
 * life, energy, score and a timed shield. Every collision sets the static make flag, which
 * FoodMake polls to spawn one new item and then clears. The labels are refreshed from the fields
 * every frame. A wall hit without a shield, or a bomb on an empty trail, loads the end scene.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Body : MonoBehaviour
{
    public List<Transform> bodylist = new List<Transform>();
    public GameObject bodyprefab;
    public float moveSpeed = 5f;
    Vector3 bodypos;
    Vector3 headpos;
    public GameObject helpprefab;
    bool shielded = false;
    GameObject shield;
    public static bool make = false;
    public GameObject hpvalue;
    public GameObject value2;
    public GameObject value3;
    Text lifeText;
    Text energyText;
    Text scoreText;
    int life;
    int energy;
    int points;
    void Start()
    {
        lifeText = hpvalue.GetComponent<Text>();
        energyText = value2.GetComponent<Text>();
        scoreText = value3.GetComponent<Text>();
        // Life at zero or less loads the "end" scene.
        life = energy = 10;
        points = 0;
        lifeText.text = energyText.text = life.ToString();
        scoreText.text = points.ToString();
        // Starts with 50 segments, all parked off screen until BodyMove pulls them in one per
        // frame.
        for (int i = 0; i < 50; i++)
        {
            Grow();
        }
    }

    // Update is called once per frame
    void Update()
    {
        lifeText.text = life.ToString();
        energyText.text = energy.ToString();
        scoreText.text = points.ToString();
        BodyMove();
        if (shielded == true)
        {
            shield.transform.position = gameObject.transform.position;
        }
        if (life <= 0)
        {
            SceneManager.LoadScene("end");
        }

    }
    /// <summary>
    /// New segments are parked at (2000, 2000) and appended at the tail, so they are the next ones
    /// BodyMove moves to the head.
    /// </summary>
    void Grow()//控制身体
    {
        GameObject newBody = Instantiate(bodyprefab, new Vector3(2000f, 2000f, 0), Quaternion.identity);
        

        bodylist.Add(newBody.transform);
    }

    void BodyMove()
    {
        // The head position is read before turning and moving, so the recycled segment lands where
        // the head was at the start of the frame.
        headpos = gameObject.transform.localPosition;
        FollowRotation();
        FollowMove();
        if (bodylist.Count > 0)
        {
            // The trail is not shifted segment by segment: the tail segment jumps to the old head
            // spot and goes to the front of the list. Index 0 is always nearest the head, and N
            // segments cover the head's path over the last N frames.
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

        // Set on every collision whatever the tag, so each hit asks FoodMake for one new item.
        make = true;
        if (collision.gameObject.CompareTag("food"))//吃食物
        {
            Destroy(collision.gameObject);
            for (int i = 0; i < 15; i++)
            {
              
                Grow();
            }
            points += 150;
            life += 1;

        }
        else if (collision.gameObject.CompareTag("wall"))//撞墙
        {
            if (shielded == true)
            {
                
                Destroy(shield);
                shielded = false;
            }
            else
            {
                SceneManager.LoadScene("end");
            }
        }
        else if (collision.gameObject.CompareTag("boom")) //炸弹
        {
            // Life is lost even when the shield absorbs the bomb; the shield only spares the
            // trail.
            life -= 2;
            Destroy(collision.gameObject);
            if (shielded == true)
            {
                Destroy(shield);
                shielded = false;
            }
            else
            {
                if (bodylist.Count > 0)
                {
                    // The bound is re-read as the trail shrinks, so a trail above 42 segments is
                    // cut to 42. For example, from 60 segments, 18 go and 180 points are lost; at
                    // 42 or fewer nothing is removed.
                    for (int i = bodylist.Count - 1; i > 20 + bodylist.Count / 2; i--)
                    {

                        Destroy(bodylist[i].gameObject);
                        bodylist.RemoveAt(i);
                        points -= 10;
                    }
                }
                else
                {
                    SceneManager.LoadScene("end");
                }
            }


        }
        else if (collision.gameObject.CompareTag("speed"))//加速器
        {

            energy += 1;
            Destroy(collision.gameObject);
            StartCoroutine(SpeedUp());
        }
        else if (collision.gameObject.CompareTag("marshroom")) //强化药
        {
            life += 2;
            Destroy(collision.gameObject);
            // Count grows inside the loop, so the bound rises too and the trail nearly doubles: 50
            // segments become 99, adding 490 points.
            for (int i = 0; i < bodylist.Count / 2; i++)
            {
                Grow();
                points += 10;
            }
        }
        else if (collision.gameObject.CompareTag("poison")) //毒药
        {
          
            life -= 2;
            energy -= 1;
            Destroy(collision.gameObject);
            if (shielded == true)
            {
                Destroy(shield);
                shielded = false;
            }
            else
            {
                // Removes up to 30 tail segments, 10 points each; the Count check stops early once
                // the trail is empty.
                for (int i = 0; i < 30; i++)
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
        else if (collision.gameObject.CompareTag("help"))
        {
            Destroy(collision.gameObject);
            StartCoroutine(Help());

        }
    }
    /// <summary>
    /// A shield object follows the head for 10 seconds. A second pickup replaces shield, so the
    /// earlier one stops following and its timer ends only itself, not the newer shield.
    /// </summary>
    IEnumerator Help()
    {


        GameObject thisShield = shield = Instantiate(helpprefab);
        shield.transform.position = gameObject.transform.position;
        shielded = true;
        yield return new WaitForSeconds(10f);
        if (shield == thisShield)
        {
            shielded = false;
        }
        Destroy(thisShield);
    }

    IEnumerator SpeedUp()
    {
        // Speed doubles for five seconds, then returns to the fixed value 5, not to whatever it
        // was before.
        moveSpeed = 10;
        yield return new WaitForSeconds(5f);
        moveSpeed = 5;
    }
}
