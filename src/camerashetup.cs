/*
 * Places the start camera 5 up and 15 behind the car, then orbits it around the car's up axis at
 * 120 degrees per second for the first 3 seconds. After that, each frame fixes the camera's pitch
 * at Xrotation and puts it heights above and juli behind the car along world z.
 */
using UnityEngine;

/// <summary>
/// 设置摄像机视野，由前方到后方
/// </summary>

public class camerashetup : MonoBehaviour {

	// Use this for initialization
	void Start () {
		time = 0;
		car=GameObject.FindWithTag("players");
		cameras.transform.position = new Vector3(car.transform.position.x,car.transform.position.y + 5,car.transform.position.z - 15);
	}
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		if(time <= 3){
			//orbit around the car
			cameras.transform.RotateAround(car.transform.position,car.transform.up,120*Time.deltaTime);
		}else{
			
			cameras.transform.rotation = Quaternion.Euler(new Vector3(Xrotation,0,0));
			cameras.transform.position = new Vector3(car.transform.position.x,car.transform.position.y + heights,car.transform.position.z - juli);
		}
	}

	public GameObject cameras;
	
	public Camera lookat;
	public GameObject car;
	public float juli;
	public float heights;
	public float time;
	public float Xrotation = 76;

	
}
