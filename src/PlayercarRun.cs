/*
 * Drives the player car each frame: after about three seconds it sets the static istart flag, then
 * pushes the rigidbody forward, steers it from the keyboard axis or device tilt, and runs side-ray
 * hits, the gradual score penalty and the distance milestone rewards, in that order. While istart
 * is set, trigger pickups add gold or a random item, and collisions with objects tagged with tags
 * strip their colliders; for npc cars with no shield active, a hit also starts a penalty and a
 * one-second camera shake. The score lives in the static golds field, which UIvalue reads, while
 * UIvalue supplies distancevalue and npccars. Start finds the camera, the UI roots, the sound
 * controller and globalvalue by name or tag before any driving frame uses them.
 */
using UnityEngine;
using System;
using System.Timers;

public class PlayercarRun : MonoBehaviour
{
		public WheelCollider wheelFL;
		public WheelCollider wheelFR;
		public WheelCollider wheelRR;
		public WheelCollider wheelRL;
		public bool keytest;
		public GameObject masscenter;
		public string tags = "npc";

		public float changelevel_control;

		public static float forcepwoer = 10f;
		public float maxspeed = 800;
		public float carpower;
		/// <summary>
		/// Static copy of wheelRR's rpm, refreshed on every driving frame after the countdown.
		/// </summary>
		public static float wheelrpm;
		/// <summary>
		/// Starts at -1 and rises by one on each penalised npc hit, so colliderNum + 1 in CollNpc
		/// is the hit count and CollNpc returns 0 before any hit.
		/// </summary>
		public int colliderNum = -1;
		/// <summary>
		/// Static score for the run, reset to 0 in Start. Pickups and milestones add to it and
		/// penalties subtract from it; a negative value puts drive into its slowed mode and stops
		/// UIvalue's HUD refresh.
		/// </summary>
		public static int golds;
		public GameObject goldpar;
		public GameObject goldfather;
		public float m_fScaleWidth;
		public float m_fScaleHeight;
		public GameObject[] goldarr;

		private globalvalue glv;
		public GameObject chengjiugold;
		private GameObject chengjiufather;
		private Transform chengjiubothpoint;
		public float sp;
		public float height;
		public TrailRenderer TRbrake1;
		public TrailRenderer TRbrake2;
		public GameObject[] massARR;
		public float drag;
		/// <summary>
		/// Static; hitobj sets it to the parent of the collider found below masscenter.
		/// </summary>
		public static GameObject currentmap;
		public GameObject test;
		/// <summary>
		/// Static speed threshold, overwritten from drag in Start; forward speed above it raises
		/// the rigidbody drag, and it divides the speed when the engine pitch is set.
		/// </summary>
		public static float forcedrag = 34.1f;
		public GameObject speedzhizhen;
		/// <summary>
		/// Static; false during the start countdown and set to true by drive once times passes 3
		/// seconds. Pickups and collisions are ignored while it is false.
		/// </summary>
		public static bool istart;

		//粒子特效
		public GameObject[] effect;


		//碰撞停留时间
		public float JSchixuTIME;

		//声音控制
		public soundcontrol Soundctrl;

		//道具动画控制
		public mapmanger daojuAnimation;

		//npc碰撞
		private bool IsCollNpc = false;
		/// <summary>
		/// Hits counted during the current penalty; Goldmathf clears it once the penalty is fully
		/// paid.
		/// </summary>
		private int CollnpcNUm = 0;
		/// <summary>
		/// Amount already deducted for the current penalty, stepped by 10 each frame in Goldmathf.
		/// </summary>
		private int penaltypaid;



		//手机震动
		public AndroidJavaClass AndriodClass;

		//镜头晃动
		public Matrix4x4 originalProjection;
		public Camera firstcamera;
		public bool IsCamerashake = false;
		/// <summary>
		/// Seconds elapsed in the current camera shake; the shake ends once this passes 1.
		/// </summary>
		float t1 = 0;
		/// <summary>
		/// Seconds since Start; drive does nothing else until it exceeds 3.
		/// </summary>
		float times = 0;
		/// <summary>
		/// Previous frame's UIvalue.distancevalue, which distancechengjiu needs to detect the frame
		/// on which a threshold is crossed.
		/// </summary>
		float lastdistance = 0;

		private void Awake ()
		{
				
		}

		// Use this for initialization
		void Start ()
		{
				// istart is static, so it would carry over from a previous run; clearing it here
				// keeps pickups and hits ignored until drive sets it again.
				if (istart == true) {
						istart = false;
				}
				times = 0;
				// The camera's projection is saved right after lookup, so each shake frame can
				// start from it.
				firstcamera = GameObject.FindWithTag ("MainCamera").GetComponent<Camera> ();
				originalProjection = firstcamera.projectionMatrix;

				daojuAnimation = GameObject.Find ("/UI Root (3D)").GetComponent<mapmanger> ();

				// Pitch 0 silences the engine sound until drive sets it from the forward speed.
				transform.GetComponent<AudioSource> ().pitch = 0;
				Soundctrl = GameObject.FindWithTag ("audio1").GetComponent<soundcontrol> ();
				UIvalue.npccars = 0;
				// The inspector value drag becomes the shared static threshold used by drive.
				forcedrag = drag;
				speedzhizhen = GameObject.Find ("/UI Root (3D)/Camera/Panel2/GameObject");
				Time.timeScale = 1;
				golds = 0;
				// The rigidbody's center of mass is placed at masscenter's local position.
				rigidbody.centerOfMass = masscenter.transform.localPosition;
				this.goldfather = GameObject.Find ("/UI Root (3D)/Camera/Panel");
				chengjiubothpoint = GameObject.Find ("/UI Root (3D)/max10000").transform;
				chengjiufather = GameObject.Find ("/UI Root (3D)");
				// Found by the instantiated object's name; its leijidistance is the saved distance
				// that distancechengjiu adds to this run's.
				glv = GameObject.Find ("globalData(Clone)").GetComponent<globalvalue> ();
		}
	
		// Update is called once per frame
		void Update ()
		{
				// All per-frame car logic runs through drive.
				drive ();

		}

		void OnTriggerEnter (Collider other)
		{
				if (istart == true) {
					
						// Gold pickup: the effect is parented to the car so it follows it, 10
						// points are added, and a coin from goldarr[0] is tweened between two
						// fixed points under the UI panel.
						if (other.gameObject.tag == "gold") {
								GameObject effects = (GameObject)Instantiate (effect [1], other.gameObject.transform.position, Quaternion.identity);
								effects.transform.parent = transform;
								Soundctrl.gold.Play ();
								Destroy (other.gameObject);
								PlayercarRun.golds += 10;
			
								goldpar = (GameObject)Instantiate (goldarr [0]);	
								if (goldpar != null) {
										goldpar.transform.parent = goldfather.transform;
										goldpar.transform.position = new Vector3 (0, 0.637516F, 0);
										goldpar.transform.localScale = new Vector3 (0.1119736f, 0.03776719F, 1);
										goldpar.GetComponent<TweenPosition> ().from = new Vector3 (0, 0.637516F, 0);
										goldpar.GetComponent<TweenPosition> ().to = new Vector3 (-0.1952349F, 0.8638153F, 0);
								}

				
						}


						if (other.collider.tag == "baoxiang") {
								Soundctrl.baoxiao.Play ();
				
								// Random.Range with int arguments excludes the max, so ranband is
								// 1–100: 1–30 (30%) adds to JDnum, 31–60 (30%) to sheldnum and
								// 61–100 (40%) to CTnum. Each new count is written to PlayerPrefs
								// at once.
								int ranband = UnityEngine.Random.Range (1, 101);
								if (ranband <= 30) {
										daojushiyong.JDnum += 1;
					
										GameObject jindenganim = (GameObject)Instantiate (daojuAnimation.daojuhuodeAnimation [1], daojuAnimation.daojuhuodeAnimation [1].transform.position, daojuAnimation.daojuhuodeAnimation [1].transform.rotation);
										jindenganim.transform.parent = goldfather.transform;
										PlayerPrefs.SetInt ("jindengnum", daojushiyong.JDnum);
					
								} else if (ranband > 30 & ranband <= 60) {
										daojushiyong.sheldnum += 1;
										// All three item animations are placed at
										// daojuHuodeAnimation[1]'s position and rotation,
										// whichever prefab is spawned.
										GameObject sheldanim = (GameObject)Instantiate (daojuAnimation.daojuhuodeAnimation [2], daojuAnimation.daojuhuodeAnimation [1].transform.position, daojuAnimation.daojuhuodeAnimation [1].transform.rotation);
										sheldanim.transform.parent = goldfather.transform;
										PlayerPrefs.SetInt ("SheldNum", daojushiyong.sheldnum);
				
								} else if (ranband > 60) {
				
										GameObject citieanim = (GameObject)Instantiate (daojuAnimation.daojuhuodeAnimation [0], daojuAnimation.daojuhuodeAnimation [1].transform.position, daojuAnimation.daojuhuodeAnimation [1].transform.rotation);
										citieanim.transform.parent = goldfather.transform;
										daojushiyong.CTnum += 1;
										PlayerPrefs.SetInt ("CTnum", daojushiyong.CTnum);
				
								}
								// The box is destroyed after the item roll, so each box gives one
								// item.
								Destroy (other.collider.gameObject);
				
						}
			
						
				}
				
	
		}


		void OnCollisionEnter (Collision coll)
		{
				// Any object whose tag equals tags (default "npc") plays the hit sound and loses
				// colliders, but only the tag "npc" with no shield active below triggers the
				// penalty.
				if (istart == true & coll.gameObject.tag == tags) {

						Soundctrl.coll.Play ();

						// The first MeshCollider and WheelCollider in the other car's hierarchy
						// are removed.
						Destroy (coll.gameObject.GetComponentInChildren<MeshCollider> ());

						Destroy (coll.gameObject.GetComponentInChildren<WheelCollider> ());
						if (coll.gameObject.tag == "npc" & daojushiyong.IsShled == false) {
								// Starts the per-frame payout in Goldmathf; CollnpcNUm counts hits
								// within this penalty.
								IsCollNpc = true;
								CollnpcNUm += 1;
								//手机震动
								
								Handheld.Vibrate ();
								//特效
								colliderNum += 1;
								// drive runs the shake for one second from this flag.
								IsCamerashake = true;
								
								GameObject hiteffect = (GameObject)Instantiate (effect [7], transform.position, effect [7].transform.rotation);
								hiteffect.transform.parent = gameObject.transform;

								//扣分显示
								GameObject go = (GameObject)Instantiate (goldarr [11]);
								UILabel kofenLable = go.GetComponent<UILabel> ();
								// CollNpc is read after colliderNum was raised and is rounded down
								// to tens. For example, at distance 1234 on the first hit CollNpc
								// is 1234*1/50 = 24, so the label shows "-20".
								float jihsu = Mathf.Abs (CollNpc () / 10) * 10;
								kofenLable.text = "-" + jihsu.ToString ();
								go.transform.parent = goldfather.transform;
								go.transform.position = new Vector3 (0, 0, 0);
								go.transform.localScale = new Vector3 (0.1957302f, 0.05117058F, 0);
				
				
								//碰撞特效
								GameObject colleffect = (GameObject)Instantiate (effect [3]);
								// The collision effect is moved under the UI panel only while
								// lives remain; otherwise it stays at the scene root.
								if (carshuxing.lifes > 0) {
				
										colleffect.transform.parent = GameObject.Find ("/UI Root (3D)/Camera/Panel").transform;
								}
								
				
								
						}
						

				}
			
		}

		/// <summary>
		/// Called once per frame after a hit and takes 10 points each frame until penaltypaid
		/// reaches CollNpc(); the penalty is paid out over several frames, not all at once.
		/// </summary>
		void Goldmathf ()
		{
				if (IsCollNpc == true) {
						penaltypaid += 10;
						// CollNpc is re-read every frame, so the target grows with distance. For
						// example, with a target of 24: frames at 10 and 20 each take 10, at 30
						// nothing is taken and the penalty resets, for 20 in all.
						if (penaltypaid <= CollNpc ()) {
								
								PlayercarRun.golds -= 10;
						}
						// colliderNum is not reset here, so each later hit multiplies the distance
						// by a larger count.
						if (penaltypaid >= CollNpc ()) {
								IsCollNpc = false;
								CollnpcNUm = 0;
								penaltypaid = 0;
								
						}
						// Prints the current target on each frame of a penalty.
						print (CollNpc ().ToString ());
						
						
				}
		}


	
		/// <summary>
		/// Side rays from the rear wheels destroy npc cars they touch, and a downward ray from
		/// masscenter records the map piece under the car.
		/// </summary>
		void hitobj ()
		{
				RaycastHit hitrr;
				// The origin is the wheel shifted forward by sp and up by height, and the ray
				// points to the car's left with no length limit.
				if (Physics.Raycast (wheelRL.transform.position + wheelRL.transform.forward * sp + wheelRL.transform.up * height, -wheelRL.transform.right, out hitrr)) {	
						if (hitrr.collider.gameObject.tag == "npc") {
								Destroy (hitrr.rigidbody.gameObject);
						}
				}

				RaycastHit hitrr2;
				// The mirrored ray points to the right of wheelRR.
				if (Physics.Raycast (wheelRR.transform.position + wheelRL.transform.forward * sp + wheelRR.transform.up * height, wheelRR.transform.right, out hitrr2)) {
						if (hitrr2.collider.gameObject.tag == "npc") {
								Destroy (hitrr2.rigidbody.gameObject);
						}

				}


				RaycastHit hit;
				if (Physics.Raycast (masscenter.transform.position, -masscenter.transform.up * 0.5f, out hit)) {
						// Takes the parent of the collider below, so ground colliders are expected
						// to have a parent object.
						currentmap = hit.collider.gameObject.transform.parent.gameObject;
						test = currentmap;
				}

		}
		
		/// <summary>
		/// Draws the three hitobj rays in the editor: the left one red, the right and downward ones
		/// green.
		/// </summary>
		void OnDrawGizmos ()
		{
				Gizmos.color = Color.red;
				Gizmos.DrawRay (wheelRL.transform.position + wheelRL.transform.forward * sp + wheelRL.transform.up * height, -wheelRL.transform.right);
				Gizmos.color = Color.green;
				Gizmos.DrawRay (wheelRR.transform.position + wheelRL.transform.forward * sp + wheelRR.transform.up * height, wheelRR.transform.right);
				Gizmos.DrawRay (masscenter.transform.position, -masscenter.transform.up * 0.5f);
				
				
		}

		void distancechengjiu ()
		{
				// Each milestone fires once, on the frame the distance passes it: the total is the
				// saved distance plus this run's, compared with the previous frame's.
				float total = glv.leijidistance + UIvalue.distancevalue;
				// Both totals share the saved base, so a reward fires when this run's distance
				// carries the total past a threshold. For example, base 9900, last 80, now 120:
				// 9980 < 10000 <= 10020, so 500 is added once.
				float lasttotal = glv.leijidistance + lastdistance;
				if (total >= 10000 & lasttotal < 10000) {
						chengjiugold = (GameObject)Instantiate (goldarr [1]);
						chengjiugold.transform.parent = chengjiufather.transform;
						chengjiugold.transform.position = chengjiubothpoint.position;
						chengjiugold.transform.localRotation = chengjiubothpoint.localRotation;
						chengjiugold.transform.localScale = new Vector3 (30, 34.1f, 1);
						PlayercarRun.golds += 500;

				}
				if (total >= 20000 & lasttotal < 20000) {
						chengjiugold = (GameObject)Instantiate (goldarr [2]);
						chengjiugold.transform.parent = chengjiufather.transform;
						chengjiugold.transform.position = chengjiubothpoint.position;
						chengjiugold.transform.localRotation = chengjiubothpoint.localRotation;
						chengjiugold.transform.localScale = new Vector3 (30, 34.1f, 1);
						PlayercarRun.golds += 1000;

				}
				if (total >= 50000 & lasttotal < 50000) {
						chengjiugold = (GameObject)Instantiate (goldarr [3]);
						chengjiugold.transform.parent = chengjiufather.transform;
						chengjiugold.transform.position = chengjiubothpoint.position;
						chengjiugold.transform.localRotation = chengjiubothpoint.localRotation;
						chengjiugold.transform.localScale = new Vector3 (30, 34.1f, 1);
						PlayercarRun.golds += 2000;

				}
				if (total >= 100000 & lasttotal < 100000) {
						chengjiugold = (GameObject)Instantiate (goldarr [4]);
						chengjiugold.transform.parent = chengjiufather.transform;
						chengjiugold.transform.position = chengjiubothpoint.position;
						chengjiugold.transform.localRotation = chengjiubothpoint.localRotation;
						chengjiugold.transform.localScale = new Vector3 (30, 34.1f, 1);
						PlayercarRun.golds += 5000;

				}
				if (total >= 200000 & lasttotal < 200000) {
						chengjiugold = (GameObject)Instantiate (goldarr [5]);
						chengjiugold.transform.parent = chengjiufather.transform;
						chengjiugold.transform.position = chengjiubothpoint.position;
						chengjiugold.transform.localRotation = chengjiubothpoint.localRotation;
						chengjiugold.transform.localScale = new Vector3 (30, 34.1f, 1);
						PlayercarRun.golds += 10000;

				}
				if (total >= 5000000 & lasttotal < 5000000) {
						chengjiugold = (GameObject)Instantiate (goldarr [6]);
						chengjiugold.transform.parent = chengjiufather.transform;
						chengjiugold.transform.position = chengjiubothpoint.position;
						chengjiugold.transform.localRotation = chengjiubothpoint.localRotation;
						chengjiugold.transform.localScale = new Vector3 (30, 34.1f, 1);
						PlayercarRun.golds += 200000;

				}
				

				//单局距离
				if (UIvalue.distancevalue >= 2000 & lastdistance < 2000) {
						chengjiugold = (GameObject)Instantiate (goldarr [7]);
						chengjiugold.transform.parent = chengjiufather.transform;
						chengjiugold.transform.position = chengjiubothpoint.position;
						chengjiugold.transform.localRotation = chengjiubothpoint.localRotation;
						chengjiugold.transform.localScale = new Vector3 (30, 34.1f, 1);
						PlayercarRun.golds += 1000;

				}
				if (UIvalue.distancevalue >= 5000 & lastdistance < 5000) {
						chengjiugold = (GameObject)Instantiate (goldarr [8]);
						chengjiugold.transform.parent = chengjiufather.transform;
						chengjiugold.transform.position = chengjiubothpoint.position;
						chengjiugold.transform.localRotation = chengjiubothpoint.localRotation;
						chengjiugold.transform.localScale = new Vector3 (30, 34.1f, 1);
						PlayercarRun.golds += 2000;

				}
				if (UIvalue.distancevalue >= 10000 & lastdistance < 10000) {
						chengjiugold = (GameObject)Instantiate (goldarr [9]);
						chengjiugold.transform.parent = chengjiufather.transform;
						chengjiugold.transform.position = chengjiubothpoint.position;
						chengjiugold.transform.localRotation = chengjiubothpoint.localRotation;
						chengjiugold.transform.localScale = new Vector3 (30, 34.1f, 1);
						PlayercarRun.golds += 5000;

				}
				if (UIvalue.distancevalue >= 30000 & lastdistance < 30000) {
						chengjiugold = (GameObject)Instantiate (goldarr [10]);
						chengjiugold.transform.parent = chengjiufather.transform;
						chengjiugold.transform.position = chengjiubothpoint.position;
						chengjiugold.transform.localRotation = chengjiubothpoint.localRotation;
						chengjiugold.transform.localScale = new Vector3 (30, 34.1f, 1);
						PlayercarRun.golds += 10000;

				}
				// Stored after every check so the next frame compares against this one.
				lastdistance = UIvalue.distancevalue;
		}

		void drive ()
		{
				// Startup wait: times accumulates until it exceeds 3 s; only then does the car
				// move or react.
				if (times <= 3) {
						times += Time.deltaTime;
			
				} else {
						istart = true;
						if (istart == true) {
								//开始状态下
								//开始前，npc太多，自动的力量减小
								if (UIvalue.npccars < 50) {
										// A forward push of 30 as acceleration, independent of
										// mass, applied only while npccars is below 50.
										transform.rigidbody.AddForce (masscenter.transform.forward * 30f, ForceMode.Acceleration);
				
				
				
										// Drag 1.5 above the forcedrag speed and 0 below it keeps
										// forward speed near forcedrag.
										if (transform.rigidbody.velocity.z > forcedrag) {
												rigidbody.drag = 1.5f;
										} else {
												rigidbody.drag = 0;
										}
								
				
								}
								// Order: npc side hits, one penalty step, then milestones for this
								// frame's distance.
								hitobj ();
			
								Goldmathf ();

								distancechengjiu ();
			
								wheelrpm = wheelRR.rpm;
			
			
			
			
								// keytest selects the keyboard Horizontal axis; otherwise the
								// device accelerometer's x tilt steers.
								if (keytest) {
										//转向			
										if (Changesence.ISpause == false) {
												// The car rolls -20 degrees per unit of axis and
												// shifts sideways in world space by
												// changelevel_control times the axis each frame.
												transform.localEulerAngles = Vector3.forward * -20 * Input.GetAxis ("Horizontal");
					
												transform.Translate (Vector3.right * changelevel_control * Input.GetAxis ("Horizontal"), Space.World);
					
										}

										// At |axis| >= 0.5 the brake sound plays and the trails on
										// the "players" object turn on. At <= 0.2 (including -0.5
										// to 0.2) the sound pauses and, if golds > 0, the trails
										// turn off. Between 0.2 and 0.5 nothing changes.
										if (Input.GetAxis ("Horizontal") >= 0.5f) {
												if (Soundctrl.breakcar.isPlaying == false) {
														Soundctrl.breakcar.Play ();
												}
												GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake1.enabled = true; 
												GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake2.enabled = true; 
										
										} else if (Input.GetAxis ("Horizontal") <= -0.5f) {
												if (Soundctrl.breakcar.isPlaying == false) {
														Soundctrl.breakcar.Play ();
												}
												GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake1.enabled = true; 
												GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake2.enabled = true; 
										
										} else if (Input.GetAxis ("Horizontal") <= 0.2f) {
						
												Soundctrl.breakcar.Pause ();
												if (PlayercarRun.golds > 0) {
														GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake1.enabled = false; 
														GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake2.enabled = false; 
												}
					
					
										}
								} else {

										if (Changesence.ISpause == false) {
												transform.localEulerAngles = Vector3.forward * -25 * Input.acceleration.x;
												transform.Translate (Vector3.right * changelevel_control * Input.acceleration.x, Space.World);
					
										}

					
										// Tilt uses thresholds 0.3 and 0.1; the low branch hides
										// the trails only while golds > 0 and does not pause the
										// sound.
										if (Input.acceleration.x >= 0.3f) {
						
												if (Soundctrl.breakcar.isPlaying == false) {
														Soundctrl.breakcar.Play ();
												}
												GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake1.enabled = true;
												GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake2.enabled = true;
										} else if (Input.acceleration.x <= -0.3f) {

												if (Soundctrl.breakcar.isPlaying == false) {
														Soundctrl.breakcar.Play ();
												}
												GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake1.enabled = true; 
												GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake2.enabled = true;
										} else if (Input.acceleration.x <= 0.1f & PlayercarRun.golds > 0) {
												GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake1.enabled = false; 
												GameObject.FindWithTag ("players").GetComponent<PlayercarRun> ().TRbrake2.enabled = false;
					
										}
								}

								if (istart == false) {
										wheelRR.brakeTorque = 500;
										wheelRL.brakeTorque = 500;
				
								}
			
								// Pitch follows speed relative to forcedrag and is capped at 1.3;
								// for example, 20 / 34.1 gives about 0.59.
								transform.GetComponent<AudioSource> ().pitch = transform.rigidbody.velocity.z / forcedrag;
								if (transform.GetComponent<AudioSource> ().pitch >= 1.3f) {
										transform.GetComponent<AudioSource> ().pitch = 1.3f;
								}
			
								// effect[6] is shown exactly while daojushiyong.jindengIS is true.
								if (daojushiyong.jindengIS == true) {
				
										effect [6].SetActive (true);
								} else {
										effect [6].SetActive (false);	
								}
				
		
						}

						// With a negative score the car gets drag 1.5 and a small forward force,
						// and the side rays run again.
						if (PlayercarRun.golds < 0) {
			
								transform.rigidbody.drag = 1.5f;
								transform.rigidbody.AddForce (masscenter.transform.forward * 10f, ForceMode.Force);
								hitobj ();
			
						}
				
						//碰撞时屏蔽音效
						if (Soundctrl.breakcar.isPlaying & istart == false) {
								Soundctrl.breakcar.Pause ();
						}
				

		
						//碰撞抖动效果
						if (IsCamerashake) {
			
								t1 += Time.deltaTime;
			
								//镜头移动效果
								// The shake starts from the projection saved in Start, so the view
								// does not drift from frame to frame.
								Matrix4x4 fov1 = originalProjection;
								// Both skew terms swing by up to ±0.1 at 25 rad/s of game time.
								fov1.m01 += Mathf.Sin (Time.time * 25f) * 0.1f;
								fov1.m10 += Mathf.Sin (Time.time * 25f) * 0.1f;
								firstcamera.projectionMatrix = fov1;
								// After more than one second the skew terms are zeroed, the
								// projection is applied and t1 is cleared for the next hit.
								if (t1 > 1) {
				
										fov1.m01 = 0;
										fov1.m10 = 0;
										firstcamera.projectionMatrix = fov1;
										t1 = 0;
										IsCamerashake = false;
								}
						}
						if (!wheelFL.isGrounded | !wheelFR.isGrounded) {
				
								// If either front wheel leaves the ground, the car's height is
								// snapped to y = 0.
								transform.position = new Vector3 (transform.position.x, 0, transform.position.z);
						} 
				}
		}

		int CollNpc ()
		{
				// Integer math: the distance is truncated, multiplied by the hit count and divided
				// by 50. For example, 1234 with colliderNum 1 gives 1234*2/50 = 49.
				return (int)UIvalue.distancevalue * (colliderNum + 1) / 50;
		}

}
