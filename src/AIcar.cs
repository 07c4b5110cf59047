using UnityEngine;

/// <summary>
/// A traffic car: mapmanger spawns, counts and pushes it aside; it drives forward along the road at
/// its own steady speed.
/// </summary>
public class AIcar : MonoBehaviour {
	public float speed=15f;

	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward*speed*Time.deltaTime,Space.World);
	}
}
