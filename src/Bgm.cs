/*
 * Keeps one looping music player alive across scene loads. Awake registers the first copy and
 * destroys any later copy that a reloaded scene brings. The instance getter searches for one if
 * none has registered yet.
 */
using UnityEngine;

public class Bgm : MonoBehaviour
{
    private static Bgm _instance;
    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<AudioSource>().loop = true;      //设置游戏物体的音频源循环播放
    }

    // Update is called once per frame
    void Update()
    {

    }
    public static Bgm instance
    {

        get
        {

            if (_instance == null)
            {
                _instance = FindObjectOfType<Bgm>();
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }


    private void Awake()
    {

        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this); ///不被删除
        }
        else
        {

            if (this != _instance)
            {
                // Only a copy that is not the registered instance is removed, so the music keeps
                // playing without restarting.
                Destroy(this.gameObject);
            }
        }
    }
}
