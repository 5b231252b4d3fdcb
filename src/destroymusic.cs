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
        // The reference may point to a copy that Bgm has already destroyed, leaving the surviving
        // player playing.
        Destroy(bgm);
    }
}
