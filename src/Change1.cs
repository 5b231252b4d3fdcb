using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Change1 : MonoBehaviour
{
    public string Scenename;
    // Start is called before the first frame update
    void Start()
    {
        this.GetComponent<Button>().onClick.AddListener(OnClick);
    }

    private void OnClick()  //载入场景
    {
        // Scenename must match a scene added to the build settings.
        SceneManager.LoadScene(Scenename);
    }
}
