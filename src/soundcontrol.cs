using UnityEngine;

public class soundcontrol : MonoBehaviour {
	/// <summary>
	/// Clips are set in the inspector for other scripts to play.
	/// </summary>
	public AudioSource gold;
	public AudioSource wind;
	public AudioSource coll;
	public AudioSource jiasu;
	public AudioSource baoxiao;
	public AudioSource breakcar;
	public AudioSource alarm;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
