using UnityEngine;

public class BodyColor : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Only the head's own sprite takes the colour of a "cgcolor" trigger; body segments keep
    /// theirs.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
       if (collision.gameObject.CompareTag("cgcolor"))
        {
            gameObject.GetComponent<SpriteRenderer>().color = collision.gameObject.GetComponent<SpriteRenderer>().color;
            Debug.Log("1");
        }
    }
}
