/*
 * Builds an endless road ahead of the player car and fills it with gold, AI cars, chests and
 * skybox changes. Start places the first segment at z -500 with two gold groups and schedules
 * Boxshow every 20 seconds and SkyMatirialShow every 25. Each frame, coming within 200 units of
 * the object tagged instantiatepoint spawns a new random segment 500 units past the last one, with
 * three gold groups parented to it. The previous segment is destroyed once the player's current
 * map moves off it.
 */
using UnityEngine;
using System.Collections.Generic;

public class mapmanger : MonoBehaviour {
	public GameObject[] maps;
	public GameObject[] goldgroup;
	public GameObject[] goldbothposition;
	public GameObject[] AIcargroup;
	public GameObject cars;
	public GameObject points;
	public float distancedezeng=500f;
	public static float oldmap=0f;
	private static int num=0;
	public GameObject olds;
	public GameObject news;

	public List<AIcar> Havedcar;
	public int AIcarbothnum=2;
	public static float aibothtime=1f;

	public GameObject effect_jiasu;
	public GameObject baoxiang;
	public GameObject[] daojuhuodeAnimation;
	public Material[] SkyMaterial;
	float golddistance=0f;
	void Awake(){
	
	}
	// Use this for initialization
	void Start () {
		news=(GameObject) Instantiate(maps[0],new Vector3(0,0,-500),Quaternion.identity);
		Havedcar=new List<AIcar>();
		int num=Random.Range(0,3);
		GameObject golds1=(GameObject)Instantiate(goldgroup[num],goldbothposition[0].transform.position,goldgroup[num].transform.rotation);
		GameObject golds2=(GameObject)Instantiate(goldgroup[num],goldbothposition[1].transform.position,goldgroup[num].transform.rotation);
		golds1.transform.parent=news.transform;
		golds2.transform.parent=news.transform;
		cars=GameObject.FindWithTag("players");
		effect_jiasu.transform.parent=cars.transform;
		InvokeRepeating("Boxshow",1f,20f);
		InvokeRepeating("SkyMatirialShow",25f,25f);


	}
	
	// Update is called once per frame
	void Update () {
		carboth();
		AIjiengdengEvent();
		points=GameObject.FindWithTag("instantiatepoint");
		if(Vector3.Distance(cars.transform.position,points.transform.position)<200f){
			int nums=Random.Range(0,3);
			// A roll equal to the previous prefab index spawns nothing this frame, and the check
			// runs again next frame, so consecutive segments never share a prefab.
			if(mapmanger.num==nums){
				nums=Random.Range(0,3);

			}else{

				olds=news;
				oldmap=500f;

				// Segments land at -500, 0, 500 and so on, and golddistance tracks the same total
				// so the gold groups shift with them, for example by 1000 on the second new
				// segment.
				golddistance+=500f;
				news=(GameObject) Instantiate(maps[nums],new Vector3(0f,0,olds.transform.position.z+oldmap),Quaternion.identity);
				
				int num1=Random.Range(0,3);
				int num2=Random.Range(0,3);
				int num3=Random.Range(0,3);
				
				
				Destroy(points);
				
				GameObject golds3=(GameObject)Instantiate(goldgroup[num1],new Vector3(0f,0f,goldbothposition[0].transform.position.z+golddistance),goldgroup[num1].transform.rotation);
				
				GameObject golds4=(GameObject)Instantiate(goldgroup[num2],new Vector3(0f,0f,goldbothposition[1].transform.position.z+golddistance),goldgroup[num2].transform.rotation);
				GameObject golds5=(GameObject)Instantiate(goldgroup[num3],new Vector3(0f,0f,goldbothposition[2].transform.position.z+golddistance),goldgroup[num3].transform.rotation);
				
				golds3.transform.parent=news.transform;
				golds4.transform.parent=news.transform;
				golds5.transform.parent=news.transform;
				mapmanger.num=nums;
				 

				AIcarbothnum++;
			}
		}
		 
		if(olds!=null&&PlayercarRun.currentmap!=olds){
			Destroy(olds,1f);	
		}
 
		
	}
	/// <summary>
	/// The AI car cap starts at 2 and grows by one per new segment. It is clamped to 5 while
	/// PlayercarRun.golds is positive and reset to 2 otherwise.
	/// </summary>
	void carboth(){
		Havedcar.Clear();
		if(PlayercarRun.golds>0){
			if(AIcarbothnum>=5)
			{
				AIcarbothnum=5;
			}
		}
		else if(PlayercarRun.golds<=0&&AIcarbothnum>=2){
			AIcarbothnum=2;
		}
		
		GameObject[] npcs=GameObject.FindGameObjectsWithTag("npc");
		foreach(GameObject npc in npcs){
			AIcar aicar=npc.GetComponent<AIcar>();
			if(aicar!=null&&Havedcar.Count<=AIcarbothnum){
			Havedcar.Add(aicar);
			}
		}
		// Up to the cap plus one npc cars are counted, so with a cap of 2, one car is spawned 250
		// units ahead at a random x from -7 to 6 each frame while at most two exist.
		if(Havedcar.Count<=AIcarbothnum){
			int cartype=Random.Range(0,5);
			int posx=Random.Range(-7,7);
			Instantiate(AIcargroup[cartype],new Vector3(posx,cars.transform.position.y+1f,cars.transform.position.z+250),Quaternion.identity);
		}
	}
	/// <summary>
	/// While daojushiyong.jindengIS holds, moves each npc car away from x 0 at one unit per second
	/// along its local x axis, and a car exactly at x 0 stays put.
	/// </summary>
	void AIjiengdengEvent(){
		if(daojushiyong.jindengIS){
			GameObject[] npcs=GameObject.FindGameObjectsWithTag("npc");
			foreach(GameObject npc in npcs){
				AIcar aicar=npc.GetComponent<AIcar>();
				if(aicar!=null){
					if(aicar.transform.position.x<0f)
					{
						aicar.transform.Translate(-Vector3.right*Time.deltaTime);	
					}
					if(aicar.transform.position.x>0f)
					{
						aicar.transform.Translate(Vector3.right*Time.deltaTime);	
					}
				}
			}
		
		}
	}
	void Boxshow(){
		if(PlayercarRun.golds>=0&&UIvalue.distancevalue>1000f){
			Instantiate(this.baoxiang,new Vector3(cars.transform.position.x,cars.transform.position.y+0.2f,cars.transform.position.z+150),baoxiang.transform.rotation);
		
		}
	}
	void SkyMatirialShow(){
		int nums=Random.Range(0,4);
		// A random pick whose name matches the current skybox changes nothing until the next call.
		if(RenderSettings.skybox.name==SkyMaterial[nums].name){
			return ;
		}
		
		RenderSettings.skybox=SkyMaterial[nums];
	}
}
