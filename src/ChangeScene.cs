using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ChangeScene : MonoBehaviour
{
    // Start is called before the first frame update
    public void Start()
    {
        this.GetComponent<Button>().onClick.AddListener(OnClick);
    }
    private void OnClick()  //载入场景
    {
        // Fixed target; the button must also carry a Button component for Start to wire it.
        SceneManager.LoadScene("patterns");
    }
}
