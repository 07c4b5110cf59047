/*
 * Runs one item button, the alarm light (jingdeng), citie or sheld, as chosen by DJS. Start loads
 * all three counts from PlayerPrefs into statics, and the active flags are static too, so every
 * instance shares the same state. OnClick uses an item when its count is above 0 and it is not
 * already active: it sets the flag, lowers the count and saves it. Update shows the count and,
 * while the item is active, drains its UI mask and timer, clearing the flag after 8 seconds for
 * jingdeng and citie and after 4 for sheld.
 */
using UnityEngine;

public class daojushiyong : MonoBehaviour {
	public static bool jindengIS=false;//是否使用了警灯
	//使用时间
	private float jindengtime;
	private float cttime;
	private float sheldtime;

	public static bool Iscitie;
	public static bool IsShled;

	/// <summary>
	/// Update writes these to the labels every frame, so a use made in OnClick appears on the next
	/// frame.
	/// </summary>
	public static int JDnum;
	public static int CTnum;
	public static int sheldnum;
	//道具按钮类型
	public enum daojus{jingdeng,citie,sheld}
	public daojus DJS;
	//道具UI图片
	public UISpriteAnimation UIA;
	//UI数据表
	public UIvalue uivalue;
	public GameObject turbofire;
	public soundcontrol Soundctrl;

	void Start () {
		//初始化，，，，
			JDnum=PlayerPrefs.GetInt("jindengnum");
		CTnum=PlayerPrefs.GetInt("CTnum");
		sheldnum=PlayerPrefs.GetInt("SheldNum");
		// This sprite animation is enabled only while the alarm light is active.
		UIA=GameObject.Find("UI Root (3D)/jindeng").GetComponent<UISpriteAnimation>();
		Soundctrl=GameObject.FindWithTag ("audio1").GetComponent<soundcontrol>();
	}
	void Awake ()
	{
		// Awake runs before Start, so uivalue is set before any other setup reads it.
		uivalue=GameObject.Find("UI Root (3D)").GetComponent<UIvalue>();
	}
	public GameObject playcar;
	public GameObject jingdeng;
	public PlayercarRun playcarrun;
	// Update is called once per frame
	void Update () {
		if(playcar==null)
		{
			playcar=GameObject.FindWithTag("players");}
		if(playcarrun==null)
		{
					playcarrun=GameObject.FindWithTag("players").GetComponent<PlayercarRun>();}

		//控制启动
		switch(PlayercarRun.istart=PlayercarRun.golds>0)
		{
			case true :

				//每种道具分别处理

				switch (DJS)
				{
					case daojus.jingdeng:

						//UI显示道具数量

						uivalue.UL_jindengNUM.text=JDnum.ToString();

						//是否启动了警灯道具
						if(jindengIS)
						{
							UIA.enabled=true;

							//第一次启动是执行
							if(uivalue.daojuMask[0].fillAmount==0)
							{
								uivalue.daojuMask[0].fillAmount=1;}

							//道具UI显示操作
							uivalue.daojuMask[0].fillAmount-=0.125f*Time.deltaTime;

							jindengtime+=Time.deltaTime;

							//道具时间计算
							if(jindengtime>=8)
							{
								jindengtime=0;
								jindengIS=false;
								// The alarm sound started in OnClick is paused here when the timer
								// expires.
								Soundctrl.alarm.Pause();
							}
						}
						else
						{
							UIA.enabled=false;}
						break;
					case daojus.citie:
						uivalue.UL_citieNUM.text=CTnum.ToString();
						if(Iscitie)
						{
							cttime+=Time.deltaTime;
							if(uivalue.daojuMask[1].fillAmount==0)
							{
								uivalue.daojuMask[1].fillAmount=1;}
							uivalue.daojuMask[1].fillAmount-=0.125f*Time.deltaTime;
							if(cttime>=8)
							{
								cttime=0;
								Iscitie=false;}
						}
						break;
					case daojus.sheld:

						uivalue.UL_sheldNUM.text=sheldnum.ToString();
						if(IsShled)
						{
							if(uivalue.daojuMask[2].fillAmount==0)
							{
								uivalue.daojuMask[2].fillAmount=1;}
							// 0.25 per second empties the mask in 4 seconds, matching the shield
							// timer.
							uivalue.daojuMask[2].fillAmount-=0.25f*Time.deltaTime;
							sheldtime+=Time.deltaTime;
							if(sheldtime>=4)
							{
								sheldtime=0;
								IsShled=false;
							}
						}

						break;


						}
				break;

			case false:

				break;

		}
	}
	private void OnClick()
	{
		//控制启动
		switch(PlayercarRun.istart=PlayercarRun.golds>0)
		{
			case true :
				//每种道具分别处理
				switch (DJS)
				{
					case daojus.jingdeng:



						//是否启动了警灯道具
						if(JDnum>0 &!jindengIS)
						{
							Soundctrl.alarm.Play();
							jindengIS=true;
							//道具数量减少
							JDnum--;
							PlayerPrefs.SetInt("jindengnum",JDnum);}

						break;
					
					case daojus.citie:
						if(CTnum>0 &!Iscitie)
						{
							Iscitie=true;
							CTnum--;
							PlayerPrefs.SetInt("CTnum",CTnum);
						}
						break;

					case daojus.sheld:
						if(sheldnum>0 &!IsShled)
						{
							IsShled=true;
							sheldnum--;
							//防护罩动画
							GameObject sehldscal=(GameObject)Instantiate(playcarrun.effect[8],playcar.transform.position,playcarrun.effect[8].transform.rotation);
							sehldscal.transform.parent=playcar.transform;

							PlayerPrefs.SetInt("SheldNum",sheldnum);
						}
						break;
		}
				break;
		}

	}
}
