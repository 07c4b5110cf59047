/*
 * Drives the player car and handles its pickups, its hits on NPC cars and its screen effects.
 * Start caches scene objects, resets shared static state and starts drive, which waits three
 * seconds and then sets the static istart flag; after that, Update calls drive every frame. Each
 * drive pass pushes the car forward while fewer than 50 NPC cars are counted, switches drag to cap
 * speed, casts side rays that destroy NPC cars, casts a ground ray that records the current map
 * piece, settles collision penalties, and steers from the horizontal axis or device tilt. Triggers
 * add gold or items, and collisions raise flags that later drive passes read.
 */
using UnityEngine;
using System.Collections;

public class PlayercarRun1 : MonoBehaviour 
{		
	public WheelCollider wheelFL, wheelFR, wheelRR, wheelRL;	
	public bool keytest;
	public GameObject masscenter;
	public float changelevel_control, carpower;	
	/// <summary>
	/// Copied from the rear-right wheel's rpm on every drive pass, so it lags the wheel by at most
	/// one frame.
	/// </summary>
	public static float wheelrpm;
	/// <summary>
	/// Reset to 0 in Start; +10 per gold pickup, plus the milestone bonuses in distancechengjiu. A
	/// negative value switches drive into its slow-down branch.
	/// </summary>
	public static int golds;
	public GameObject goldpar;
	public GameObject goldfather;
	public float m_fScaleWidth, m_fScaleHeight;
	public GameObject[] goldarr;
	/// <summary>
	/// Found by object name in Start and read only by distancechengjiu for the cumulative distance.
	/// </summary>
	globalvalue glv;
	public GameObject chengjiugold;
	GameObject chengjiufather;
	Transform chengjiubothpoint;
	public float sp; 
	public float height;
	public TrailRenderer TRbrake1; 
	public TrailRenderer TRbrake2;
	public GameObject[] massARR;
	public float drag;
	/// <summary>
	/// Parent object of whatever collider the downward ray in hitobj last hit; it keeps its old
	/// value when that ray hits nothing.
	/// </summary>
	public static GameObject  currentmap;
	public GameObject test;
	public GameObject speedzhizhen;
	/// <summary>
	/// Static, so it survives scene reloads; Start clears it, and until drive sets it, triggers,
	/// collisions and per-frame driving are all skipped.
	/// </summary>
	public static bool istart;
	public float maxspeed=800;
	public  string tags="npc"; 
	public GameObject[] effect;			
	/// <summary>
	/// Starts at -1, so the first unshielded NPC hit makes it 0.
	/// </summary>
	public int colliderNum=-1;
	public float JSchixuTIME;
	public soundcontrol Soundctrl;
	public mapmanger daojuAnimation;
	public static float forcepwoer=10;
	/// <summary>
	/// Overwritten from drag in Start. drive compares it with world-space z velocity to choose the
	/// drag and divides by it to set the engine pitch.
	/// </summary>
	public static float forcedrag=34.1f;
	/// <summary>
	/// Raised in OnCollisionEnter and cleared by Goldmathf on the next drive pass.
	/// </summary>
	bool IsCollNpc;
     private int CollnpcNUm;
	 private int penaltypaid=0;
	 
	 //摄像机震动定义变量
	 public AndroidJavaClass AndriodClass;
	 /// <summary>
	 /// Captured once in Start; Matrix4x4 is a struct, so each shake frame edits a copy and leaves
	 /// this untouched.
	 /// </summary>
	 public Matrix4x4 originalProjection ;
	 public Camera firstcamera;
	 public bool IsCamerashake;
	 /// <summary>
	 /// Seconds of camera shake elapsed; the shake ends once this passes 1.
	 /// </summary>
	 private float t1;
	 void Awake()
	 {
    

	 }



	void Start () 
	{
		// Clears a true value left from an earlier run, so the coroutine started below takes the
		// three-second wait.
		if (istart)
		{
			istart=false;
		}
		firstcamera=GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
		originalProjection = firstcamera.projectionMatrix; 
		daojuAnimation=GameObject.Find("/UI Root (3D)").GetComponent<mapmanger>();
		   
		// The engine sound is silent until drive sets the pitch from velocity.
		this.transform.GetComponent<AudioSource >().pitch=0; 
		Soundctrl=GameObject.FindWithTag("audio1").GetComponent<soundcontrol>();
		// drive only applies forward thrust while this count is under 50.
		UIvalue.npccars=0;
		forcedrag=drag;
		speedzhizhen=GameObject.Find("/UI Root (3D)/Camera/Panel2/GameObject");
		// WaitForSeconds runs on scaled time, so a timeScale of 0 left from another scene would
		// stop the opening wait from ever ending.
		Time.timeScale=1;
		golds=0;  
		// Uses masscenter's localPosition as the rigidbody's local-space center of mass.
		this.rigidbody.centerOfMass=masscenter.transform .localPosition;
		goldfather=GameObject.Find("/UI Root (3D)/Camera/Panel");
		chengjiubothpoint=GameObject.Find("/UI Root (3D)/max10000").transform;
		chengjiufather=GameObject.Find("/UI Root (3D)");

		glv=GameObject.Find ("globalData(Clone)").GetComponent<globalvalue>();
		// istart is false here, so this call waits three seconds before its first driving pass.
		StartCoroutine(drive());
 
	 
		
	}
	
	// Update is called once per frame
	void Update () 
	{   
	 // Once started, drive runs its body at once and ends, so the driving logic follows input
	 // in the same frame and no coroutine is left running.
	 if (istart)
		 StartCoroutine(drive());
	 
	}
	
	void OnTriggerEnter(Collider other) 
	{  
		
		if (istart)
		{
		 if (other.gameObject.tag=="gold")
		 {
				// The pickup effect is parented to the car, so it travels with the car.
				GameObject effects=(GameObject)Instantiate(effect[1],other.gameObject.transform.position,Quaternion.identity); 
				effects.transform.parent=this.transform;
				Soundctrl.gold.Play ();
				Destroy(other.gameObject);
				golds+=10; 
			    // A UI coin is placed under the panel and tweened from its start point toward the
			    // top-left corner.
			    goldpar=(GameObject)Instantiate(goldarr[0]);
			    if (goldpar!=null)
				{
				    goldpar.transform.parent=goldfather .transform ;
				    goldpar.transform.position= new Vector3(0,0.637516f,0);
				    goldpar.transform.localScale=new Vector3(0.1119736f,0.03776719f,1);
				    goldpar.GetComponent <TweenPosition >().from=new Vector3 (0,0.637516f,0);
				    goldpar.GetComponent <TweenPosition >().to=new Vector3 (-0.1952349f,0.8638153f,0);
				  
				}
			  
		 }
			// Collider.collider is the collider itself, so this reads the same tag as
			// other.gameObject.tag.
			if (other.collider.tag=="baoxiang")
		    {
				    Soundctrl.baoxiao.Play();
				    // Random.Range on ints excludes the upper bound, so ranband is in 1..100: 30%
				    // for the first item, 30% for the shield, and 40% for the last item.
				    int ranband=Random.Range(1, 101);
				    if (ranband<=30)
				    {
					     daojushiyong.JDnum++; 
						  //飞起动画
					     GameObject jindenganim= (GameObject)Instantiate(daojuAnimation .daojuhuodeAnimation [1],daojuAnimation .daojuhuodeAnimation [1].transform.position,daojuAnimation .daojuhuodeAnimation [1].transform.rotation);
					     jindenganim.transform.parent=goldfather .transform ; 
					     // The first and third item counts are saved to PlayerPrefs when they
					     // change; the shield count is not written here.
					     PlayerPrefs.SetInt("jindengnum",daojushiyong .JDnum);
				    }
				   else if (ranband>30&ranband<=60)
				    {
						daojushiyong.sheldnum++;
						// The shield and the third item animations use prefabs 2 and 0, but both
						// are placed at prefab 1's position and rotation.
						GameObject sheldanim=(GameObject)Instantiate(daojuAnimation.daojuhuodeAnimation[2],daojuAnimation.daojuhuodeAnimation[1].transform.position,daojuAnimation.daojuhuodeAnimation[1].transform.rotation);
						sheldanim.transform.parent=goldfather.transform;
				    }
				    else if (ranband>60)
				    {
					     GameObject citieanim=(GameObject)Instantiate(daojuAnimation.daojuhuodeAnimation[0],daojuAnimation.daojuhuodeAnimation[1].transform.position,daojuAnimation.daojuhuodeAnimation[1].transform.rotation);
					     citieanim.transform.parent=goldfather.transform;
					     daojushiyong.CTnum++;
					     PlayerPrefs.SetInt("CTnum",daojushiyong.CTnum);
				    }
				    Destroy(other.collider.gameObject);
		    }
		}
		else 
		{
			
		}
			   
	}


	void OnCollisionEnter(Collision coll)
	{
		if (istart)
		{
		 // tags defaults to "npc". With any other value, only the sound and collider removal below
		 // run, because the inner check also needs "npc".
		 if (coll.gameObject.tag == tags)
		   {
			Soundctrl .coll .Play ();
			// Removes the first MeshCollider and the first WheelCollider in the other car's
			// hierarchy, so that car can't register a second contact.
			Destroy (coll.gameObject.GetComponentInChildren<MeshCollider>());
            Destroy (coll.gameObject.GetComponentInChildren<WheelCollider>()); 			 
			// While the shield is active, the hit still removes colliders but applies no penalty,
			// vibration, shake or effects.
			if (coll.gameObject.tag==  "npc"& !daojushiyong .IsShled)
			{ 
                      IsCollNpc=true;
                      CollnpcNUm++;
					  Handheld.Vibrate ();
					  colliderNum++; 
				      // Starts the projection-matrix shake, which drive runs for about one second.
				      IsCamerashake=true;
					  GameObject hiteffect=(GameObject)Instantiate(effect[7],transform .position ,effect[7].transform.rotation); 
				      hiteffect.transform.parent=this.gameObject.transform ; 
				      GameObject go=(GameObject)Instantiate(goldarr[11]);
				      go.transform.parent=goldfather.transform ; 
					  go.transform.position =new Vector3(0,0,0);
				      go.transform.localScale=new Vector3(0.1957302f,0.05117058f ,0); 
					  GameObject colleffect=(GameObject)Instantiate(effect[3]); 
				    
					  // The collision effect goes under the UI panel only while lives remain;
					  // otherwise it stays at the root.
					  if (carshuxing.lifes>0)
				      {
					   colleffect.transform.parent=GameObject.Find("/UI Root (3D)/Camera/Panel").transform ;
				      }
					  	  

						 
					  
			}

			 
		   }


		}
	}

	void Goldmathf()
	{
		// Runs once per drive pass and acts only after an unshielded NPC hit.
		if (IsCollNpc )
		{   
			penaltypaid+=10;
			
		 // CollNpc always returns 0, so penaltypaid, which is 10 after the first step, is never below
		 // it; the penalty below is skipped and the state is reset on the first call.
		 if (penaltypaid<  CollNpc() )
		 {
			 
			   golds-=10; 
		 } 
		 if (penaltypaid>=  CollNpc() )
		 {
		 	  IsCollNpc=false;
			  CollnpcNUm=0;
			  penaltypaid=0; 	   
		 }
			print (CollNpc().ToString()); 
		}
	}

	/// <summary>
	/// Casts two sideways rays from points shifted forward by sp and up by height from the rear
	/// wheels, destroying any NPC car they hit, then casts a downward ray that records the current
	/// map piece. No distance is given, so all three rays are unbounded.
	/// </summary>
	void hitobj()//道路检测 
	{
		RaycastHit hit;
		// The left ray goes along the rear-left wheel's -right, out the left side of the car.
		if (Physics.Raycast(wheelRL.transform.position+wheelRL.transform.forward*sp+wheelRL.transform .up *height,-wheelRL.transform.right,out hit))
		{
			if (hit.collider.gameObject.tag=="npc")
			{
			          Destroy(hit.rigidbody.gameObject);   
			}
		}
		RaycastHit hit2;
		// The right ray starts at the rear-right wheel but takes its forward shift from the
		// rear-left wheel's forward.
		if (Physics.Raycast(wheelRR.transform.position+wheelRL.transform.forward*sp+wheelRR.transform.up*height,wheelRR.transform.right,out hit2))
		{
			if (hit2.collider.gameObject.tag=="npc")
			{
			   Destroy(hit2.rigidbody.gameObject);        
			}
		}
		RaycastHit hit3;
		// Raycast normalizes the direction, so the 0.5 factor does not limit the ray's length.
		if (Physics.Raycast(this.masscenter.transform.position,-masscenter.transform.up*0.5f,out hit3))
		{ 
			 // Records the parent of the hit ground collider, not the collider's own object.
			 currentmap=hit3.collider .gameObject.transform .parent .gameObject  ;
			test=currentmap ; 
		}
		else 
		{
			 
		}

 
	}

	/// <summary>
	/// Draws the same three rays in the editor, with the same origins and directions as hitobj.
	/// DrawRay uses the vector's length, so the side rays appear one unit long and the downward ray
	/// half a unit, although the raycasts themselves are unbounded.
	/// </summary>
	void OnDrawGizmos()
	{   
		Gizmos .color=Color.red;
	Gizmos.DrawRay(wheelRL.transform.position+wheelRL.transform.forward*sp+wheelRL.transform .up *height,-wheelRL.transform.right );
	 Gizmos .color =Color.green;
	Gizmos.DrawRay(wheelRR.transform.position+wheelRL.transform.forward*sp+wheelRR.transform.up*height,wheelRR.transform.right );
	Gizmos.DrawRay(masscenter.transform.position,-masscenter.transform.up*0.5f  );
	}
	
	/// <summary>
	/// Awards milestone bonuses: cumulative distance from globalvalue uses six thresholds with a
	/// 0.5-wide window, and the current run distance from UIvalue uses four thresholds with a
	/// 1-wide window. Each hit spawns the matching banner at chengjiubothpoint and adds gold.
	/// </summary>
	void distancechengjiu()
	{
		 // Example: a cumulative distance of 10000.3 falls in the window, so banner 1 spawns and
		 // 500 gold is added. A value that jumps from 9999.9 to 10000.6 between calls never
		 // matches, and one that stays inside the window matches on every call.
		 if (glv.leijidistance>=10000&glv.leijidistance<10000.5f)
		 {
			chengjiugold=(GameObject)Instantiate(goldarr[1]);
		    chengjiugold.transform.parent=chengjiufather.transform ;
		    chengjiugold.transform.position=chengjiubothpoint.position ;
		    chengjiugold.transform .localRotation  =chengjiubothpoint .localRotation ;
            chengjiugold.transform.localScale =new Vector3(30,34.1f,1);
			golds+=500;
		 }
		 if (glv.leijidistance>=20000&glv.leijidistance<20000.5f)
		 {
			chengjiugold=(GameObject)Instantiate(goldarr[2]);
		    chengjiugold.transform.parent=chengjiufather.transform ;
		    chengjiugold.transform.position=chengjiubothpoint.position ;
		    chengjiugold.transform .localRotation  =chengjiubothpoint .localRotation ;
            chengjiugold.transform.localScale =new Vector3(30,34.1f,1);
			golds+=1000;
		 }
		 if (glv.leijidistance>=50000&glv.leijidistance<50000.5f)
		 {
			chengjiugold=(GameObject)Instantiate(goldarr[3]);
		    chengjiugold.transform.parent=chengjiufather.transform ;
		    chengjiugold.transform.position=chengjiubothpoint.position ;
		    chengjiugold.transform .localRotation  =chengjiubothpoint .localRotation ;
            chengjiugold.transform.localScale =new Vector3(30,34.1f,1);
			golds+=2000;
		 }
		 if (glv.leijidistance>=100000&glv.leijidistance<100000.5f)
		 {
			chengjiugold=(GameObject)Instantiate(goldarr[4]);
		    chengjiugold.transform.parent=chengjiufather.transform ;
		    chengjiugold.transform.position=chengjiubothpoint.position ;
		    chengjiugold.transform .localRotation  =chengjiubothpoint .localRotation ;
            chengjiugold.transform.localScale =new Vector3(30,34.1f,1);
			golds+=5000;
		 }
		 if (glv.leijidistance>=200000&glv.leijidistance<200000.5f)
		 {
			chengjiugold=(GameObject)Instantiate(goldarr[5]);
		    chengjiugold.transform.parent=chengjiufather.transform ;
		    chengjiugold.transform.position=chengjiubothpoint.position ;
		    chengjiugold.transform .localRotation  =chengjiubothpoint .localRotation ;
			chengjiugold.transform.localScale =new Vector3(30,34.1f,1);
			golds+=10000;
		 }
		 if (glv.leijidistance>=5000000&glv.leijidistance<5000000.5f)
		 {
			chengjiugold=(GameObject)Instantiate(goldarr[6]);
		    chengjiugold.transform.parent=chengjiufather.transform ;
		    chengjiugold.transform.position=chengjiubothpoint.position ;
		    chengjiugold.transform .localRotation  =chengjiubothpoint .localRotation ;
			chengjiugold.transform.localScale =new Vector3(30,34.1f,1);
			golds+=200000;
		 }	

		 
	
		 // Same pattern with a window one unit wide; a run distance of 2000.4 spawns banner 7 and
		 // adds 1000 gold.
		 if (UIvalue.distancevalue>=2000&UIvalue.distancevalue<2001)
		 {
			chengjiugold=(GameObject)Instantiate(goldarr[7]);
		    chengjiugold.transform.parent=chengjiufather.transform ;
		    chengjiugold.transform.position=chengjiubothpoint.position ;
		    chengjiugold.transform .localRotation  =chengjiubothpoint .localRotation ;
            chengjiugold.transform.localScale =new Vector3(30,34.1f,1);
			golds+=1000;
		 }
		 if (UIvalue.distancevalue>=5000&UIvalue.distancevalue<5001)
		 {
			chengjiugold=(GameObject)Instantiate(goldarr[8]);
		    chengjiugold.transform.parent=chengjiufather.transform ;
		    chengjiugold.transform.position=chengjiubothpoint.position ;
		    chengjiugold.transform .localRotation  =chengjiubothpoint .localRotation ;
            chengjiugold.transform.localScale =new Vector3(30,34.1f,1);
			golds+=2000;
		 }
		 if (UIvalue.distancevalue>=10000&UIvalue.distancevalue<10001)
		 {
			chengjiugold=(GameObject)Instantiate(goldarr[9]);
		    chengjiugold.transform.parent=chengjiufather.transform ;
		    chengjiugold.transform.position=chengjiubothpoint.position ;
		    chengjiugold.transform .localRotation  =chengjiubothpoint .localRotation ;
            chengjiugold.transform.localScale =new Vector3(30,34.1f,1);
			golds+=5000;
		 }			 
		 if (UIvalue.distancevalue>=30000&UIvalue.distancevalue<30001)
		 {
			chengjiugold=(GameObject)Instantiate(goldarr[10]);
		    chengjiugold.transform.parent=chengjiufather.transform ;
		    chengjiugold.transform.position=chengjiubothpoint.position ;
		    chengjiugold.transform .localRotation  =chengjiubothpoint .localRotation ;
			chengjiugold.transform.localScale =new Vector3(30,34.1f,1);
			golds+=10000;
		 }	



	}

	 
	
 
 
	
	/// <summary>
	/// Runs one driving step after istart is set, covering thrust, speed cap, rays, penalties,
	/// steering, audio pitch, camera shake and ground clamp.
	/// </summary>
	IEnumerator drive()
	{
		    // Only the coroutine from Start waits; until it finishes, istart stays false, so
		    // triggers and collisions are ignored during the opening seconds.
		    if (!istart)
		    yield return new WaitForSeconds(3);
			istart=true;
		    
		   if (istart )    
		   {
			                        
	  
			if (UIvalue.npccars<50)
			{
		    // VelocityChange ignores mass and adds 30 units per second along masscenter's forward
		    // on every pass, so drag alone holds the speed down.
		    this.transform.rigidbody.AddForce(masscenter.transform.forward*30,ForceMode.VelocityChange );
			// Example: with forcedrag 34.1, a z velocity of 35 sets drag to 1.5 and 30 sets it to
			// 0. The test uses world z, not the car's own forward.
			if ( this.transform.rigidbody.velocity.z>forcedrag)
			{ 
				rigidbody.drag=1.5f;
		 }else{	 
					 
			rigidbody.drag=0;
					 }			
 			}
		   hitobj();
		   Goldmathf(); 
		    wheelrpm=wheelRR.rpm; 
		    if (keytest)
		   {
				// Steering sets the rotation directly instead of applying torque. An axis value of
				// 1 gives a yaw of changelevel_control degrees and a roll of -15 degrees.
				transform.eulerAngles = new Vector3(0f,changelevel_control*Input.GetAxis("Horizontal"),-15f*Input.GetAxis("Horizontal") );					   
		   if(Input .GetAxis ("Horizontal")>=0.5f )

					   {  
						   if (!Soundctrl.breakcar.isPlaying)
						   {
							   Soundctrl.breakcar.Play ();
						   }
						   // The brake trails enabled here belong to the PlayercarRun component on
						   // the "players"-tagged object, not to this component's TRbrake fields.
						   GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake1.enabled=true;
						   GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake2.enabled=true;
					   }else if(Input .GetAxis ("Horizontal")<=-0.5f )
					   {  
						   if (!Soundctrl.breakcar.isPlaying)
						   {
							   Soundctrl.breakcar.Play ();
						   }
						   GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake1.enabled=true;
						   GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake2.enabled=true;
					   }else if(Input .GetAxis ("Horizontal")<=0.2f )
					   {
						   Soundctrl.breakcar.Pause();
						   if (golds>0)
						   {
						   GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake1.enabled=false;   
						   GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake2.enabled=false;
						   }
					   }

				}
		else 
		{
			
			  // Tilt mode only rolls the car, by -25 degrees per unit of sideways acceleration,
			  // and keeps yaw at 0.
			  transform.eulerAngles = new Vector3(0f,0,-25f*Input.acceleration .x);
			  
			   if(Input.acceleration .x>=0.3f )
					   {  
						         if(!Soundctrl.breakcar.isPlaying)
						 {
				             Soundctrl.breakcar.Play ();
						        }
					   GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake1.enabled=true;
					   GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake2.enabled=true;
					   
					   }else if(Input .acceleration.x<=-0.3f )
					   {  
						         if(!Soundctrl.breakcar.isPlaying)
						 {
						       Soundctrl.breakcar.Play ();
						        }
					    GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake1.enabled=true;
					    GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake2.enabled=true;
					    
					   }else if(Input .acceleration.x<=0.1f  &golds>0)
					   {
					   GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake1.enabled=false;   
					   GameObject.FindWithTag("players").GetComponent<PlayercarRun>().TRbrake2.enabled=false;
					   
					    }
			  
		}
				  if (!istart)
				   {
				   wheelRR.brakeTorque=500;
				   wheelRL.brakeTorque=500; 
				   }
	//引擎pitch系数
	this.transform.GetComponent<AudioSource>().pitch=this.transform.rigidbody.velocity.z/forcedrag;
	if (this.transform.GetComponent<AudioSource>().pitch>=1.3f)
	{
		this.transform.GetComponent<AudioSource>().pitch=1.3f;
	}

    // Shows effect 6 while the item flag from daojushiyong is set and hides it otherwise.
    if (daojushiyong.jindengIS)
	{
		effect[6].SetActive(true);
	}else {
		effect[6].SetActive(false);
	}

			}
			// While gold is negative, drag is forced to 1.5 after the speed check above and a
			// small extra push is added, so the car crawls.
			if (golds<0)//金币小于0了
			{
				this.transform.rigidbody.drag=1.5f;
				this.transform.rigidbody.AddForce(masscenter.transform.forward*10,ForceMode.Force );	
				hitobj();	
			}
			if (Soundctrl.breakcar.isPlaying&!istart)
			{
				Soundctrl.breakcar.Pause();
			}

			//摄像机震动
			if (IsCamerashake)//是否需要震动 
			{t1+=Time.deltaTime;
				// Each frame starts again from the stored matrix, so the offsets do not build up
				// from frame to frame.
				Matrix4x4 fov1=originalProjection ;  
				  // Both off-diagonal entries swing by up to ±0.1 at 25 radians per second of game
				  // time, which shears the view.
				  fov1.m01 += Mathf.Sin(Time.time * 25) * 0.1f; //水平
				  fov1.m10+= Mathf.Sin(Time.time * 25) * 0.1f; //垂直
				firstcamera.projectionMatrix = fov1; 
			 // After more than a second of shake, both entries are set to 0 and the timer and flag
			 // are reset.
			 if (t1>1)
			 {
				 fov1.m01 = 0; 
				  fov1.m10=0; 
				firstcamera.projectionMatrix = fov1; 
				t1=0;
				IsCamerashake=false;
			 }


			}

			// If either front wheel leaves the ground, the car's y position is snapped to 0, which
			// keeps it on a flat road plane.
			if(wheelFL.isGrounded != true |wheelFR.isGrounded != true )
			{
				this.transform.position  =new Vector3(this.transform.position .x,0,this.transform.position.z );
			}
	}

	int CollNpc()
	{
		return 0;
	}


}
