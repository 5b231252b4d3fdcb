using UnityEngine;

public class MakeBG : MonoBehaviour
{
    private Vector2 offset= Vector2.zero;//设置默认值
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Offset grows without limit; the texture's wrap mode decides how it repeats.
        offset = new Vector2(Time.time * speed,0);//移动x方向
        //将物体渲染的内容进行偏移
        GetComponent<Renderer>().material.mainTextureOffset = offset;
    }
}
