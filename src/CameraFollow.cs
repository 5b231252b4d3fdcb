/*
 * Makes the camera trail the Player object. Each frame it aims at the player's x and y and keeps
 * its own z. The target is shifted by Ahead on both axes, plus when the player is right of x = 0
 * and minus otherwise, and the camera then lerps part way there.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
    public GameObject Player;  //定义Player变量，方便我们绑定要追随的对象
    private Transform m_playerTransform;
    public float Ahead = 0.0f;
	private Vector3 targetPos;  //定义一个私有的三维向量变量
	public float smooth;  //定义一个平滑的效果
	// Use this for initialization
	void Start () {
        m_playerTransform = Player.transform; //将Player的transform属性绑定到对象m_playerTransform
    }
	
	// Update is called once per frame
	void Update () {
		targetPos=new Vector3(m_playerTransform.position.x,m_playerTransform.position.y, gameObject.transform.position.z);

        if (m_playerTransform.position.x>0)//改变位置
        {
            targetPos=new Vector3(m_playerTransform.position.x+ Ahead, m_playerTransform.position.y+Ahead,gameObject.transform.position.z);
        }
        else
        {
            targetPos=new Vector3(m_playerTransform.position.x - Ahead, m_playerTransform.position.y - Ahead, gameObject.transform.position.z);
        }
        // The fraction moved is smooth times deltaTime, so with smooth 5 at 50 fps the camera
        // covers a tenth of the gap each frame.
        transform.position=Vector3.Lerp(transform.position,targetPos,smooth*Time.deltaTime);
    }
}
