using UnityEngine;

public class jishi321 : MonoBehaviour {
	 
	float times=0f;
	void Start () {
	 
		 
	}
	
	// Update is called once per frame
	void Update () {
		times+=Time.deltaTime;
		// Hides this object one second after it first updates.
		if(times>=1f){
			gameObject.SetActive(false);
		}
	}
}
