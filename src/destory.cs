using UnityEngine;

public class destory : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	//销毁无效物体
	void Update () {
		// Calling this every frame only reschedules the destroy. The object is removed about 4
		// seconds after it is created.
		Destroy (gameObject, 4);
	}
}
