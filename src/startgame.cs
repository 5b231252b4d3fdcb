using UnityEngine;
using UnityEngine.UI;

public class startgame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }

    void OnClick(){
        // Restores normal time; pausing elsewhere sets timeScale to zero.
        Time.timeScale = 1;
    }
}
