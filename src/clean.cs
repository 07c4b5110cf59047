using UnityEngine;

public class clean : MonoBehaviour {

	// Use this for initialization
	void Start () {
		

	}
	// Update is called once per frame
	void Update () {
	


	}
	/// <summary>
	/// Removes any object tagged "gold" that enters this trigger.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="gold")
		{
			Destroy(other.gameObject);}
	}

}
