using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class btPlay : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        this.GetComponent<Button>().onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        // Plays only the click sound; changing scenes is left to other button scripts.
        this.GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
