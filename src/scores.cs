using UnityEngine;
using UnityEngine.SceneManagement;

public class scores : MonoBehaviour
{
    public string scenename;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {        
    }

    /// <summary>
    /// Needs a non-trigger 2D collider here; only a Player-tagged body triggers the load.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D collision) {
        if(collision.gameObject.CompareTag("Player")) {
            SceneManager.LoadScene(scenename);
        }
    }
}
