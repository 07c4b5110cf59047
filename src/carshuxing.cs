/*
 * Sets the static lifes from the selected car in Start and watches for the end of a run. Update
 * calls changesence, which acts once golds falls below 0. It stops the run, turns off the play
 * camera and may add scene 4. Unless Isyidongjifei is set, it also adds this run's distance to the
 * saved total. The isover flag makes all of this happen only once.
 */
using UnityEngine;

public class carshuxing : MonoBehaviour {
	/// <summary>
	/// Static, so the value set in Start is shared by every instance and outlives this object.
	/// </summary>
	public static int lifes;//汽车寿命值
	public GameObject playercar;
	private globalvalue glv;
	public AndroidJavaClass admobclass;
	public GameObject playcamera;
	/// <summary>
	/// Latches after the first end-of-run pass so changesence does its work once.
	/// </summary>
	private bool isover;
	// Use this for initialization
	void Start () {
		isover=false;
		playcamera=GameObject.FindWithTag("playcamera");
		playercar=GameObject.FindWithTag("players");
		glv=GameObject.Find("globalData(Clone)").GetComponent<globalvalue>();
	// Example: a selected car named "car3" gives 6 lifes. A name outside car1 to car5 leaves lifes
	// at whatever it held before.
	if(glv.Selectcarend.name=="car1")
		{
			lifes=2;}
		if(glv.Selectcarend.name=="car2")
		{
			lifes=4;}
		if(glv.Selectcarend.name=="car3")
		{
			lifes=6;}
		if(glv.Selectcarend.name=="car4")
		{
			lifes=8;}
		if(glv.Selectcarend.name=="car5")
		{
			lifes=10;}
	}
	
	// Update is called once per frame
	void Update () {
		changesence();
	}
	private void changesence()
	{
		if(PlayercarRun.golds<0)
		{
			if(!isover)
			{
				PlayercarRun.istart=false;
				playcamera.GetComponentInChildren<Camera>().enabled=false;
				if(playercar.GetComponentInChildren<MeshCollider>().enabled==true)
				{
					// Adds build scene 4 on top of the current scene, and does so only while the
					// car's MeshCollider is enabled.
					Application.LoadLevelAdditive(4);
					}
				if(!globalvalue.Isyidongjifei)
				{
				if(Application.platform==RuntimePlatform.Android)
				{
					admobclass=new AndroidJavaClass("com.th.speedracing.FastMoto.MainActivity");
				}
				// Example: a total of 1200 plus a run of 350 gives 1550. It is saved under
				// "leijijuli", the key globalvalue.Start reads back.
				GameObject.Find("globalData(Clone)").GetComponent<globalvalue>().leijidistance=GameObject.Find("globalData(Clone)").GetComponent<globalvalue>().leijidistance+UIvalue.distancevalue;
				PlayerPrefs.SetFloat("leijijuli",GameObject.Find("globalData(Clone)").GetComponent<globalvalue>().leijidistance);
				}
				isover=true;}

		}
	}

}
