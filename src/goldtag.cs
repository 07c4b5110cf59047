/*
 * Draws a pickup toward the player car once the static daojushiyong.Iscitie flag is set. Start
 * adds position and scale tweens and leaves them disabled, and each frame CitieSystem checks the
 * flag and the distance to the player and arms them.
 */
using UnityEngine;

public class goldtag : MonoBehaviour {
	public GameObject playercar;
	public TweenPosition tweenposition;
	public TweenScale tweenscale;
	// Use this for initialization
	void Start () {
		playercar=GameObject.FindWithTag("players");
		gameObject.AddComponent<TweenPosition>();
		gameObject.AddComponent<TweenScale>();
		tweenposition=gameObject.GetComponent<TweenPosition>();
		tweenscale=gameObject.GetComponent<TweenScale>();
		tweenscale.duration=1.5f;
		tweenposition.duration=1f;
		tweenposition.enabled=false;
		tweenscale.enabled=false;
	}
	
	// Update is called once per frame
	void Update () {
		CitieSystem();
	}
	void CitieSystem(){
		if(daojushiyong.Iscitie){
			transform.parent=null;
			gameObject.transform.parent=gameObject.transform;
			// Within 50 units, both tweens are retargeted every frame from the current position
			// and scale to one unit above the player and unit scale.
			if(Vector3.Distance(gameObject.transform.position,playercar.transform.position)<50f){
				tweenposition.from=gameObject.transform.position;
				tweenposition.to=new Vector3(playercar.transform.position.x,playercar.transform.position.y+1f,playercar.transform.position.z);
				tweenscale.from=gameObject.transform.localScale;
				tweenscale.to=new Vector3(1f,1f,1f);
				tweenposition.enabled=true;
				tweenscale.enabled=true;
				Destroy(gameObject,5f);
			}
		
		
		}
	}
}
