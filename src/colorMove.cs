/*
 * Moves sets of colored walls along a row of x waypoints. Makecolor spawns one random wall per
 * slot at the start points, and ColorMove slides them all in x toward the current waypoint. Once
 * the first wall reaches the last waypoint, Destroycolor removes the set and the next Update
 * spawns a fresh one.
 */
using UnityEngine;

public class colorMove : MonoBehaviour
{
    public float speed=0.1f;//速度
    public GameObject[] colorwalls; //所有颜色墙体
    GameObject[] walls; //三种颜色墙体
    public Transform[] startwaypoints;//颜色墙体产生的位置
    public Transform[] waypoints; //颜色墙体的位置
    int index = 0; //控制颜色的移动
    bool needWalls = true;//控制颜色墙体的出现
    private void Start()
    {

    }
    private void Update()
    {
        
        // needWalls starts true, so walls exists before ColorMove first reads it.
        if(needWalls==true)//产生颜色墙体
        {
            Makecolor();

        }
        ColorMove();//墙体移动
        // Exact equality works because MoveTowards lands exactly on its target x; walls[0] leads
        // and decides for the whole set.
        if (walls[0].transform.position.x == waypoints[waypoints.Length-1].position.x)//消除墙体
        {
            Destroycolor();
        }

    }
    private void ColorMove()
    {
        //防止越界
        if (walls[0].transform.position.x != waypoints[index].position.x)
        {
            for (int i = 0; i < walls.Length; i++)
            {
                
                // Each step moves speed units per frame, not per second, and changes only x.
                walls[i].transform.position = Vector3.MoveTowards(walls[i].transform.position, new Vector3(waypoints[index].position.x, walls[i].transform.position.y, walls[i].transform.position.z), speed);
            }

        }
        else
        {
            index = (index + 1) % (waypoints.Length); //index在0，1，2循环
        }
    }
    
    private void Makecolor() //产生颜色墙体
    {
        needWalls = false;//墙体已出现
        index = 0;// each new set of walls starts again from the first waypoint
        walls = new GameObject[colorwalls.Length];
        for (int i = 0; i < colorwalls.Length; i++)
        {

            // Prefabs are picked at random, so one set can repeat a color.
            walls[i] = Instantiate(colorwalls[Random.Range(0, colorwalls.Length)]);
            walls[i].transform.position = startwaypoints[i].position;
        }
    }

    private void Destroycolor()//消除颜色墙体
    {
        for (int i = 0; i < colorwalls.Length; i++)
        {
            Destroy(walls[i]);
        }

        needWalls = true;//颜色墙体消失
    }
}
