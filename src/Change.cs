using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Change : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        this.GetComponent<Button>().onClick.AddListener(OnClick);
    }
    private void OnClick()  //载入场景
    {
        // The scene name is fixed here; Change1 takes it from the inspector instead.
        SceneManager.LoadScene("settings1");
    }
}
