using UnityEngine;

public class goldget : MonoBehaviour {
	public enum getgold {
		gold,chengjiu
	}
	public getgold GGold=getgold.chengjiu;
	// Use this for initialization
	void Start () {
		 
	}
	
	// Update is called once per frame
	void Update () {
		// Destroy is only scheduled here, so the lifetime runs from the first frame: gold lasts 2
		// seconds, chengjiu 4 seconds.
		switch (GGold){
		case getgold.gold:Destroy(gameObject,2f);	break;
		case getgold.chengjiu:Destroy(gameObject,4f);	break;
		}
	}
}
