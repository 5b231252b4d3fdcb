using UnityEngine;
using UnityEngine.UI;

public class destroymusic : MonoBehaviour
{
    public GameObject bgm;
    // Start is called before the first frame update
    void Start()
    {
        this.GetComponent<Button>().onClick.AddListener(OnClick);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnClick()
    {
        // Stops the music player that survives scene loads, not this scene's copy.
        Destroy(Bgm.instance.gameObject);
    }
}
