using UnityEngine;

public class testjump : MonoBehaviour {
	public GameObject sss;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Circles sss at 5 degrees per second about its up axis.
		transform.RotateAround(sss.transform.position,sss.transform.up,5f*Time.deltaTime);
	}
}
