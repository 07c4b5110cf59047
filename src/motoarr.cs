using UnityEngine;

public class motoarr : MonoBehaviour {
	public GameObject[] cars=new GameObject[5];
	public GameObject[] UIshow=new GameObject[5];
	public GameObject[] playercar=new GameObject[5];
	public GameObject Currentcar=null;
	public static GameObject currentCar;
	public int CarsNum=0;
	public globalvalue glv;


	void Start() {
		// glv is looked up when the inspector leaves it empty, as it must for a runtime clone.
		if(glv==null)
		{
			glv=GameObject.Find("globalData(Clone)").GetComponent<globalvalue>();
		}
	}
	void Update() {
		if(glv!=null){
			glv.Selectcarend=playercar[CarsNum];
		}
		// Keeps the static copy in step with CarsNum each frame for other scenes to read.
		currentCar=playercar[CarsNum];
 

	}
}
