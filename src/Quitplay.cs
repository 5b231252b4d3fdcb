using UnityEngine;
using UnityEngine.UI;
public class Quitplay : MonoBehaviour
{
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
        // Has no effect in the editor; only a built player exits.
        Application.Quit();
    }
}
