using System.Linq;
using UnityEngine;
using UnityEngine.UI;
public class Destroy : MonoBehaviour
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
    /// Any thorn this trigger touches takes up to two segments off the Body3 trail.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.CompareTag("thorn"))
        {
            Debug.Log("1");
            for (int i = 0; i < 2; i++)
            {
                if (Body3.bodylist.Count > 0)
                {
                    Destroy(Body3.bodylist.Last().gameObject);
                    Body3.bodylist.RemoveAt(Body3.bodylist.Count - 1);
                }
               
              
            }
        }
    }
}
