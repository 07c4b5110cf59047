/*
 * On Android, the first Update sets isexit and quits the application. On other platforms it quits
 * only if isexit has been set true from outside, such as in the Inspector.
 */
using UnityEngine;

public class exitload : MonoBehaviour {
	public globalvalue glv;
	public bool isexit;
	public AndroidJavaClass admobclass;
	// Use this for initialization
	void Start () {
		glv=GameObject.Find("globalData(Clone)").GetComponent<globalvalue>();
		if(Application.platform==RuntimePlatform.Android)
		{
			admobclass=new AndroidJavaClass("com.th.speedracing.FastMoto.MainActivity");}
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.platform==RuntimePlatform.Android)
		{
			admobclass=new AndroidJavaClass("com.th.speedracing.FastMoto.MainActivity");
			isexit=true;}
		if(isexit)
		{
			Application.Quit();
		}
	}
}
