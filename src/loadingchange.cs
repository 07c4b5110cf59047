using UnityEngine;
using System.Collections;

public class loadingchange : MonoBehaviour {
	AsyncOperation asyo;
	public UILabel ooo;

	// Use this for initialization
	void Start () {
		 
		StartCoroutine( loading());
	}
	
	// Update is called once per frame
	void Update () {
		// Update can run before the coroutine has set asyo; progress is shown as a whole percent,
		// e.g. 0.456 gives 46%.
		float percent=Mathf.Round(asyo.progress*100f);
		ooo.text=percent+"%";
		print(percent);
	}
	IEnumerator loading()

	{
		asyo=Application.LoadLevelAsync(globalvalue.Asyloading);
		yield return asyo;
	}
}
