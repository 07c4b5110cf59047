using UnityEngine;
using System.Collections;

public class loadingrun : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(runload());
	}
	void Awake(){
	
	}
	// Update is called once per frame
	void Update () {
		
	
	}
	IEnumerator runload(){
		// Rotates by 1 degree, waits one frame, rotates 1 degree more, and again while loading.
		while(true){
		transform.Rotate((Vector3.up*1f),Space.Self);
		yield return 1;
		transform.Rotate((Vector3.up*1f),Space.Self);
		}
	}
}
