using UnityEngine;

public class MonsterMove:MonoBehaviour
{
    public Transform[] waypoints;//移动的路径点
    int index = 0;//路径位置
    public float speed=0.2f;//移动速度
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //如果不到路径位置
        if(gameObject.transform.position!=waypoints[index].position)
        {
            //角色走到路径点
            Vector3 nextPos = Vector2.MoveTowards(gameObject.transform.position, waypoints[index].position, speed);//世界坐标到路径位置
            // Moving through Rigidbody2D keeps contacts working, and speed is the distance per
            // frame, not per second.
            GetComponent<Rigidbody2D>().MovePosition(nextPos);

        }
        else//防止访问越界
        {
            index = (index + 1) % (waypoints.Length);//从路径第一个开始循环
        }

    }
}
