/*
 * Selects a showroom car by casting a ray each frame from starthitpos along its forward axis,
 * limited to raylength and the layer mask. The tag car1 to car5 on the hit collider chooses the
 * matching playcars entry as the static Acurrentcar, shows only the matching listcar entry and
 * stores the one-based number in carsnum.
 */
using UnityEngine;

public class rayhitselect : MonoBehaviour {
	public LayerMask layer=1;
	public GameObject currentcar;
	public GameObject starthitpos;
	public float raylength;
	public static GameObject Acurrentcar;
	public GameObject[] listcar;
	public GameObject[] playcars;

	RaycastHit hit;
	public GameObject nextbutton;
	public GameObject Unlockbutton;
	public GameObject locktextrue;
	public static int carsnum;
	public GameObject center;

	 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// When nothing is hit, the previous selection stays as it was.
		if (Physics.Raycast( starthitpos.transform.position, starthitpos.transform.forward, out hit,  raylength,layer))
		{
			


			currentcar=hit.collider.gameObject;
			
			// For example, a hit on a collider tagged car3 sets Acurrentcar to playcars[2],
			// activates only listcar[2] and sets carsnum to 3.
			if(hit.collider.gameObject.tag=="car1"){
				Acurrentcar=playcars[0];

				listcar[0].SetActive(true);
				listcar[1].SetActive(false);
				listcar[2].SetActive(false);
				listcar[3].SetActive(false);
				listcar[4].SetActive(false);
				carsnum=1;
			}
			if(hit.collider.gameObject.tag=="car2"){
				Acurrentcar=playcars[1];
				listcar[0].SetActive(false);
				listcar[1].SetActive(true);
				listcar[2].SetActive(false);
				listcar[3].SetActive(false);
				listcar[4].SetActive(false);
				carsnum=2;
			}
			if(hit.collider.gameObject.tag=="car3"){
				Acurrentcar=playcars[2];
				listcar[0].SetActive(false);
				listcar[1].SetActive(false);
				listcar[2].SetActive(true);
				listcar[3].SetActive(false);
				listcar[4].SetActive(false);
				carsnum=3;
			}
			if(hit.collider.gameObject.tag=="car4"){
				Acurrentcar=playcars[3];
				listcar[0].SetActive(false);
				listcar[1].SetActive(false);
				listcar[2].SetActive(false);
				listcar[3].SetActive(true);
				listcar[4].SetActive(false);
				carsnum=4;
			}
			if(hit.collider.gameObject.tag=="car5"){
				Acurrentcar=playcars[4];
				listcar[0].SetActive(false);
				listcar[1].SetActive(false);
				listcar[2].SetActive(false);
				listcar[3].SetActive(false);
				listcar[4].SetActive(true);
				carsnum=5;
			}
			else{
				return ;
			}
		}
		
	}

	/// <summary>
	/// Draws the same ray in red in the editor scene view, so its reach can be tuned through
	/// raylength.
	/// </summary>
	void OnDrawGizmos() { 
		Gizmos.color = Color.red; 
		Gizmos.DrawRay (starthitpos.transform.position, starthitpos.transform.forward * raylength); 

	}
}
