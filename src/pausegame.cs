using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class pausegame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        this.GetComponent<Button>().onClick.AddListener(OnClick);
    }
    private void OnClick()
    {
        // Only pauses; another script must set timeScale back before play continues.
        Time.timeScale = 0f;
    }


}
