/*
 * Gives the sprite a random one of four fixed colors at start. It picks again whenever more than
 * 1.5 seconds of fixed time have passed since the last change, and a pick may repeat the current
 * color.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ChangeColor : MonoBehaviour
{
    private SpriteRenderer r;
    Color[] colors;
    float now;
    float lastChange;
    // Start is called before the first frame update
    void Start()
    {
        colors = new Color[4];
        colors[0] = new Color(0.043137256f, 0.972549f, 0.972549f, 1f);
        colors[1] = new Color(0.95686275f, 0.972549f, 0.5372549f, 1f);
        colors[2] = new Color(0.972549f, 0.6156863f, 0.5372549f, 1f);
        colors[3] = new Color(0.5372549f, 0.972549f, 0.5647059f, 1f);
        r = gameObject.GetComponent<SpriteRenderer>();
        r.color = colors[Random.Range(0, colors.Length)];

    }

    // Update is called once per frame
    void Update()
    {
        now= Time.fixedTime;
        // lastChange starts at 0 and fixedTime counts from game start, so in a scene loaded later
        // the first re-pick happens on the first frame.
        if (now - lastChange > 1.5)
        {
            r.color = colors[Random.Range(0, colors.Length)];
            lastChange = now;
        }

    }
}
