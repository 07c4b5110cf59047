/*
 * Spawns the car stored as Selectcarend in the globalvalue on the globalData(Clone) object at a
 * fixed start position.
 */
using UnityEngine;

public class instantiateget : MonoBehaviour {
	public globalvalue glv;
	public GameObject cameralook;
	public GameObject viewpoint;
	void Start () {
		 
		glv=GameObject.Find("globalData(Clone)").GetComponent<globalvalue>();
		Instantiate(glv.Selectcarend,new Vector3(0f,-0.01f,-477.509f),Quaternion.identity);
		
	}
	
	// Update is called once per frame
	void Update () {
		 
	
	}
}
