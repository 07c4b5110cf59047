/*
 * Handles one achievement reward button, whose kind is set by UBT. Start loads every claimed flag
 * from PlayerPrefs into the shared statics. OnClick then adds that button's reward to the global
 * score, removes the button's BoxCollider and saves its flag as 1. chengjiuUImanger reads the same
 * statics to show claimed buttons as done.
 */
using UnityEngine;

public class chengjiuUI : MonoBehaviour {
	#region 考号  ，通过比较
	/// <summary>
	/// 0 means unclaimed and 1 means claimed. PlayerPrefs.GetInt returns 0 for a missing key, so a
	/// new player starts with every flag unclaimed.
	/// </summary>
	public static int c1 =0;
	public static int c2;
	public static int c5;
	public static int c10;
	public static int c20;
	public static int c500;
	public static int canycar;
	public static int cthreecar;
	#endregion
	#region 按钮类型
	/// <summary>
	/// The gold names match the Maxdistance thresholds checked in chengjiuUImanger, but the rewards
	/// paid are smaller; gold10000, for example, pays 500.
	/// </summary>
	public enum UBtype{
		gold10000,
		gold20000,
		gold50000,
		gold100000,
		gold200000,
		gold5000000,
		anycar,
		threecar
	}
	public UBtype UBT;
	#endregion
	//金币引用
	public globalvalue GLV;

	// Use this for initialization
 void Start () {
		//获取组件
		GLV=GameObject.Find("globalData(Clone)").GetComponent<globalvalue>();
		//初始存储信息
		c1=PlayerPrefs.GetInt("10000");
		// Each key is the same string OnClick writes, so a claim survives restarts.
		c2=PlayerPrefs.GetInt("20000");
		c5=PlayerPrefs.GetInt("50000");
		c10=PlayerPrefs.GetInt("100000");
		c20=PlayerPrefs.GetInt("200000");
		c500=PlayerPrefs.GetInt("5000000");
		canycar=PlayerPrefs.GetInt("anycar");
		cthreecar=PlayerPrefs.GetInt("threecar");
		//通过玩家预设菜初始化
	}
	
	// Update is called once per frame
void Update () {
			}
	private void OnClick ()
	{
				//通过按钮类型添加代码处理逻辑业务
				switch (UBT)
				{
		case UBtype.gold10000:
						GLV.defen=GLV.defen+500;
						// With its collider gone the button stops receiving clicks, so the reward
						// can be taken only once here. chengjiuUImanger removes it again in later
						// scenes.
						Destroy(gameObject.GetComponent<BoxCollider>());
						c1=1;
						PlayerPrefs.SetInt("10000",c1);
						break;
		case UBtype.gold20000:
						GLV.defen=GLV.defen+1000;
						Destroy(gameObject.GetComponent<BoxCollider>());
						c2=1;
						PlayerPrefs.SetInt("20000",c2);
						break;
		case UBtype.gold50000:
						GLV.defen=GLV.defen+2000;
						Destroy(gameObject.GetComponent<BoxCollider>());

						c5=1;
						PlayerPrefs.SetInt("50000",c5);
						break;
		case UBtype.gold100000:
						GLV.defen=GLV.defen+5000;
						Destroy(gameObject.GetComponent<BoxCollider>());

						c10=1;
						PlayerPrefs.SetInt("100000",c10);
						break;
		case UBtype.gold200000:
						GLV.defen=GLV.defen+10000;
						Destroy(gameObject.GetComponent<BoxCollider>());

						c20=1;
						PlayerPrefs.SetInt("200000",c20);
						break;
		case UBtype.gold5000000:
						// The largest reward, 200000, goes with the 5000000 distance threshold.
						GLV.defen=GLV.defen+200000;
						Destroy(gameObject.GetComponent<BoxCollider>());

						c500=1;
						PlayerPrefs.SetInt("5000000",c500);
						break;
		case UBtype.anycar:
						GLV.defen=GLV.defen+2000;
						Destroy(gameObject.GetComponent<BoxCollider>());

						canycar=1;
						PlayerPrefs.SetInt("anycar",canycar);
						break;
		case UBtype.threecar:
						GLV.defen=GLV.defen+10000;
						Destroy(gameObject.GetComponent<BoxCollider>());

						cthreecar=1;
						PlayerPrefs.SetInt("threecar",cthreecar);
						break;
	}
		}
}
