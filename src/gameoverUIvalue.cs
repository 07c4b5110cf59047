/*
 * Fills the game-over labels once in Start with the rounded distance, the saved time string and
 * the gold earned. It adds that gold to the global score, saves the score under "sorce" and sets
 * the global data object's audio volume to 0.6.
 */
using UnityEngine;
//游戏数据更新UI
public class gameoverUIvalue : MonoBehaviour {
	public UILabel UI_distance;
	public UILabel UI_time;
	public UILabel UI_gold;
	public globalvalue glvalue;
	void Awake ()
	{
		
	}
	// Use this for initialization
	void Start () {
		glvalue=GameObject.Find("globalData(Clone)").GetComponent<globalvalue>();
		UI_distance.text= Mathf.Round(UIvalue.distancevalue)+"m";
		UI_time.text=glvalue.times;
		UI_gold.text=finalgold((int)UIvalue.distancevalue).ToString();
		glvalue.defen=finalgold((int)UIvalue.distancevalue)+glvalue.defen;
		PlayerPrefs.SetInt("sorce",GameObject.Find("globalData(Clone)").GetComponent<globalvalue>().defen);
		GameObject.Find("globalData(Clone)").audio.volume=0.6f;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Example: a distance of 357.8 shows as "358m", is cut to 357 by the int cast, and 357/2 gives
	/// 178 gold.
	/// </summary>
	private int finalgold (int distrance){
		return distrance/2;
	}
}
