/*
 * Spawns one random item from foodprefabs at a random whole-number spot each time Body raises its
 * make flag, then clears the flag. Several hits within one frame still yield one item.
 */
using UnityEngine;

public class FoodMake : MonoBehaviour
{
    public GameObject[] foodprefabs;
    GameObject food;//存储点进来的食物
    public int Xleft = -28;//定义x轴产生食物的范围
    public int Xright = 33;
    public int Yup = 21;//定义y轴产生食物的范围
    public int Ydown = -22;
    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        if(Body.make==true)
        {
            
            MakeFood();
            Body.make = false;
        }
	}
  void MakeFood()
    {
        
        int i = Random.Range(0, foodprefabs.Length);//产生食物的类型
        // Random.Range with ints excludes the upper bound, so with the defaults x runs from -28 to
        // 32 and y from -22 to 20.
        int x = Random.Range(Xleft, Xright);
        int y = Random.Range(Ydown, Yup);
        food = Instantiate(foodprefabs[i]);
        food.transform.position = new Vector3(x, y, 0);
        Debug.Log("1");
    }
}
