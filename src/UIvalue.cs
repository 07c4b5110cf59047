/*
 * Refreshes the race HUD each frame from the player car and shared statics: speed, elapsed time,
 * distance from startposition, boost fill, lives, score and speed bars. It also runs the start
 * countdown, publishes the static distancevalue that PlayercarRun uses for penalties and
 * milestones, and stores the time and best distance in globalvalue and PlayerPrefs. Each UI
 * reference is null-checked, so screens that lack a label skip that part.
 */
using UnityEngine;


using System.Timers;

public class UIvalue : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		playercar = GameObject.FindWithTag ("players");
		if (this.UL_huoyanAnimation != null) {
			UL_huoyanAnimation.GetComponent<UISprite> ().enabled = false;
		}
		if (rightprogress != null) {
			
			rightprogress.fillAmount = 0;
			leftprogress.fillAmount = 0;
		}
		if (UL_jinbi != null) {
			UL_jinbi.text = PlayerPrefs.GetInt ("sorce").ToString();
		}
		if (UL_citieNUM != null) {
			UL_sheldNUM.text = daojushiyong.sheldnum.ToString ();
			UL_citieNUM.text = daojushiyong.CTnum.ToString ();
			UL_jindengNUM.text = daojushiyong.JDnum.ToString ();
			UL_LED.text = playercar.rigidbody.velocity.z.ToString();
		}
	}
	
	void Awake()
	{
	
	}
	
	// Update is called once per frame
	void Update () {
		jishi ();
		// The HUD stops refreshing once the score turns negative.
		if (PlayercarRun.golds > -1) {
			print ("show");
			//速度显示
			if (this.UL_LED != null) {
				UL_LED.text = Mathf.Round (playercar.rigidbody.velocity.z).ToString ();
			}
			
			//时间计算
			if (this.UL_time != null) {
				// sec starts at 1 and rolls into min at 60; it is shown rounded, so min 2 with sec
				// 59.6 reads "2'60s".
				sec += Time.deltaTime;
				if (sec >= 60) {
					sec = 0;
					min++;
				}
				time = min.ToString () + "'" + Mathf.Round (sec) + "s";
				UL_time.text = time;
				GameObject.Find ("globalData(Clone)").GetComponent<globalvalue> ().times = time;
			}
			
			
			//距离计算
			if (this.UL_distance != null) {
				// Straight-line distance from the start object, not the path length driven.
				distancevalue = Vector3.Distance (playercar.transform.position, startposition.transform.position);
				UL_distance.text = Mathf.Round (distancevalue).ToString ();
				
				// The stored best is updated and saved on every frame where the current distance
				// matches or beats it.
				if (distancevalue >= GameObject.Find ("globalData(Clone)").GetComponent<globalvalue> ().Maxdistance) {
					GameObject.Find ("globalData(Clone)").GetComponent<globalvalue> ().Maxdistance = distancevalue;
					PlayerPrefs.SetFloat ("maxdistance", GameObject.Find ("globalData(Clone)").GetComponent<globalvalue> ().Maxdistance);
				}
				

			}
			if (this.UL_chongci != null) {
				// Both operands are floats, so 25 cars gives a half-full bar; at 50 the bar is
				// full and the flame sprite below is shown.
				UL_chongci.fillAmount = npccars/50;
			}
			//count
			if (this.UL_lifes != null) {
				UL_lifes.text = carshuxing.lifes.ToString ();
			}
			//分数
			if (this.UL_defen != null) {
				UL_defen.text = PlayercarRun.golds.ToString ();	
			}
			//显示速度ui	
			if (rightprogress != null) {
				// Forward speed over 120 fills the bars; for example, 60 fills them halfway.
				rightprogress.fillAmount = playercar.rigidbody.velocity.z / 120;
				leftprogress.fillAmount = playercar.rigidbody.velocity.z / 120;
				

			}
			//腾笼效果
			if (this.UL_huoyanAnimation != null) {
				
				if (npccars >= 50) {
					UL_huoyanAnimation.GetComponent<UISprite> ().enabled = true;
				
				} else {
				
					UL_huoyanAnimation.GetComponent<UISprite> ().enabled = false;
				
				}
			
			}			

		}
		
		
	}

	//倒计时方法
	void jishi ()
	{
		if (daojishi [1] != null) {
			Time_start -= Time.deltaTime;
			// Time_start counts down from 5, and the int cast truncates toward zero: 3.x shows
			// daojishi[0], 2.x [1], 1.x [2], and anything from 0.99 down to -0.99 shows [3].
			// Objects are only switched on here, never off.
			switch ((int)Time_start) {
			case 3:
				daojishi [0].SetActive (true);
				break;
			case 2:
				daojishi [1].SetActive (true);
				break;
			case 1:
				daojishi [2].SetActive (true);
				break;
			case 0:
				daojishi [3].SetActive (true);
				break;
			}
		}
	}

	/// <summary>
	/// Static; PlayercarRun reads it for penalties and milestones.
	/// </summary>
	public static float distancevalue = 0;		
	//字体显示
	public UILabel UL_time ;
	public UILabel UL_distance ;
	public UILabel UL_defen ;
	public UISprite leftprogress;
	public UISprite rightprogress;
	public UILabel UL_lifes;
	public UILabel UL_test;
	public UILabel UL_daojishi;
	public UILabel UL_jindengNUM;

	public UISprite UL_chongci;
	public UILabel UL_LED;
	public UILabel UL_citieNUM;

	public UILabel UL_jinbi;
	public UILabel UL_sheldNUM;
	//倒计时数字+fuzhu
	public GameObject[] daojishi;
	public UISprite[] daojuMask;
	private int min;
	public static GameObject playercar;
	public GameObject startposition;

	public string time;

	public string starttime;

	//游戏进行时间
	int Time_min ;
	//腾龙特效
	public GameObject UL_huoyanAnimation;
	/// <summary>
	/// Static; the forward push stops and the boost bar fills at 50.
	/// </summary>
	public static float npccars;


	private float sec = 1f;
	private float Time_start = 5;
	private int timeshow = 4;
		
}
