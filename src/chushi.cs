using UnityEngine;

/// <summary>
/// Creates the global data prefab only if no "(Clone)" copy exists yet. This stops a duplicate from
/// appearing every time the scene reloads.
/// </summary>
public class chushi : MonoBehaviour {
	public GameObject glv;
	public GameObject secondglv;
	// Use this for initialization
	void Start () {
		secondglv=GameObject.Find("globalData(Clone)");
		if(secondglv==null)
		{
			Instantiate(glv);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
