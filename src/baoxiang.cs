using UnityEngine;

/// <summary>
/// Chest pickup; the car handles opening it by the "baoxiang" tag.
/// </summary>
public class baoxiang : MonoBehaviour {

	public enum daoju{jindeng=0,citie=1}
	//定义宝箱中道具枚举类

	// Use this for initialization
	void Start () {
	//获取玩家车辆
		cars = GameObject.FindWithTag("players");
		pos = transform;
	
	}
	
	// Update is called once per frame
	void Update () {
		//控制转动
		box.transform.Rotate(-Vector3.forward*1f);
	
	}

	public Transform pos;
	public GameObject cars;
	public GameObject box;

}
