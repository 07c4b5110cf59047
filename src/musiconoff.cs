using UnityEngine;

public class musiconoff : MonoBehaviour {
	public UISprite UI_misic;
	
	// Use this for initialization
	void Start () {

		if(globalvalue.ISmusic)
		{

			UI_misic.spriteName="yinyueon";
		}
		else{
	
			UI_misic.spriteName="yinyue";
		}
	}
	
	// Update is called once per frame
	void Update () {
	 

	}

	void OnClick(){

		// Only the flag and icon change here; the icon shows "yinyueon" while music is on.
		globalvalue.ISmusic =!globalvalue.ISmusic;
		if(globalvalue.ISmusic==false){
			UI_misic.spriteName="yinyue";
		}else{
			UI_misic.spriteName="yinyueon";
		}
	} 

}
