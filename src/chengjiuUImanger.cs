/*
 * Updates the achievement list every frame. alreadybutton runs first and marks each claimed button
 * by removing its BoxCollider and setting its tween's start colour. The distance checks then
 * activate each button whose Maxdistance threshold is passed and start its TweenColor. The two car
 * checks do the same from the sum of the zhuangtai fields. Nothing here deactivates a button once
 * it has been shown.
 */
using UnityEngine;

public class chengjiuUImanger : MonoBehaviour {
	public globalvalue GLV;
	//成就列表引用
	public GameObject BT10000;
	public GameObject bt20000;
	public GameObject bt50000;
	public GameObject bt100000;
	public GameObject bt200000;
	public GameObject bt5000000;
	public GameObject threecars;
	public GameObject anycar;
	GameObject test1;

	// Use this for initialization
	void Start () {
		GLV=GameObject.Find("globalData(Clone)").GetComponent<globalvalue>();
	}
		
	// Update is called once per frame
	void Update () {
		alreadybutton();
		//真实游戏过程中使用
		if(GLV.Maxdistance>10000)
		{
			BT10000.SetActive(true);
			BT10000.GetComponent<TweenColor>().enabled=true;
		}
		if(GLV.Maxdistance>20000)
		{
			bt20000.SetActive(true);
			bt20000.GetComponent<TweenColor>().enabled=true;
		}
		if(GLV.Maxdistance>50000)
		{
			bt50000.SetActive(true);
			bt50000.GetComponent<TweenColor>().enabled=true;
		}
		if(GLV.Maxdistance>100000)
		{
			bt100000.SetActive(true);
			bt100000.GetComponent<TweenColor>().enabled=true;
		}
		if(GLV.Maxdistance>200000)
		{
			bt200000.SetActive(true);
			bt200000.GetComponent<TweenColor>().enabled=true;
		}
		if(GLV.Maxdistance>5000000)
		{
			bt5000000.SetActive(true);
			bt5000000.GetComponent<TweenColor>().enabled=true;
		}
		//单车购买4辆
		if(GLV.zhuangtai1+GLV.zhuangtai2+GLV.zhuangtai3+GLV.zhuangtai4+GLV.zhuangtai5==4)
		{
			threecars.SetActive(true);
			threecars.GetComponent<TweenColor>().enabled=true;
		}
		// Holds for a sum of 2 or more.
		if(GLV.zhuangtai1+GLV.zhuangtai2+GLV.zhuangtai3+GLV.zhuangtai4+GLV.zhuangtai5>=2)
		{
			anycar.SetActive(true);
			anycar.GetComponent<TweenColor>().enabled=true;
		}
	}
	private void alreadybutton ()
	{
				// These flags come from chengjiuUI's statics, which chengjiuUI.Start loads from
				// PlayerPrefs.
				if (chengjiuUI.c1== 1)
			{
			// Color32 takes components from 0 to 255, so this is green.
			Destroy(BT10000.GetComponent <BoxCollider> ());BT10000.GetComponent<TweenColor>().from=new Color32(55,255,0,255);}
				if (chengjiuUI.c2 == 1)
			{
			Destroy(bt20000.GetComponent <BoxCollider> ());
			bt20000.GetComponent<TweenColor>().from=new Color32(55,255,0,255);
			}
				if (chengjiuUI.c5== 1)
			{
			Destroy(bt50000.GetComponent < BoxCollider > ());bt50000.GetComponent<TweenColor>().from=new Color32(55,255,0,255);}
				if (chengjiuUI.c10== 1)
			{
			Destroy(bt100000.GetComponent <BoxCollider> ());bt100000.GetComponent<TweenColor>().from=new Color32(55,255,0,255);}
				if (chengjiuUI.c20== 1)
			{
			Destroy(bt200000.GetComponent < BoxCollider > ());bt200000.GetComponent<TweenColor>().from=new Color32(55,255,0,255);
			}
				if (chengjiuUI.c500== 1)
			{
			Destroy(bt5000000.GetComponent < BoxCollider > ());bt5000000.GetComponent<TweenColor>().from=new Color32(55,255,0,255);}
				if (chengjiuUI.canycar== 1)
			{
			Destroy(anycar.GetComponent <BoxCollider> ());anycar.GetComponent<TweenColor>().from=new Color32(55,255,0,255);
			}
				if (chengjiuUI.cthreecar== 1)
			{
			Destroy(threecars.GetComponent < BoxCollider > ());threecars.GetComponent<TweenColor>().from=new Color32(55,255,0,255);
			}
				}
		}
