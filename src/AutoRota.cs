using UnityEngine;

/// <summary>
/// Turns the bike shown in the garage about its up axis every frame.
/// </summary>
public class AutoRota : MonoBehaviour {
	public float speed=30f;

	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.up*speed*Time.deltaTime);
	}
}
