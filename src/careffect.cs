/*
 * Drives an on-screen boost or brake button for the player car, chosen by PDU. Start hides the
 * jiasu effect and finds the sound controller, the camera's MotionBlur and the global data object.
 * During a started run, Update counts elapsed time, finds the player car if needed and, for the
 * boost button, eases the blur and recomputes the static ISjiasu from the car's forward speed.
 * OnPress ignores input for the first 3 seconds, then applies boost on press and undoes it on
 * release, or holds the rear brakes while the button is down.
 */
using UnityEngine;

public class careffect : MonoBehaviour {
	#region 枚举 能力道具按钮类型
	/// <summary>
	/// PDU selects the branch taken in both Update and OnPress: UP is the boost, Down the brake,
	/// and jump has no action.
	/// </summary>
	public enum powerdownup{ UP,Down,jump}
	public powerdownup PDU;
	#endregion
	#region 道具引用
	public GameObject jiasu;
	#endregion
	#region 静态变量
	public static bool ISjiasu=false;
	#endregion
	public globalvalue glv;
	public GameObject playCars;
	public MotionBlur Dymohu;
	/// <summary>
	/// Set only when a boost press was applied, so a release undoes the boost at most once per
	/// press.
	/// </summary>
	public bool ISpeedJia;
	public PlayercarRun pcr;
	public soundcontrol Soundctrl;
	void Awake () 
	{
				
	}
	// Use this for initialization
	void Start () {
		// Counts seconds since Start; OnPress does nothing until it reaches 3.
		time=0;
		if(jiasu!=null)
		{
			jiasu.SetActive(false);}
		Soundctrl=GameObject.FindWithTag("audio1").GetComponent<soundcontrol>();
		Dymohu=GameObject.FindWithTag("MainCamera").GetComponent<MotionBlur>();
		// "globalData(Clone)" is the name Unity gives an instantiated copy of the globalData
		// prefab.
		glv=GameObject.Find("globalData(Clone)").GetComponent<globalvalue>();
	}
	private float time;
	//时间
	// Update is called once per frame
	void Update ()
	{

		time +=Time.deltaTime;
		// golds below 0 marks the run as over, so all per-frame work here stops then.
		if(PlayercarRun.golds>-1)
		{
					
		// The car is looked up only while playCars is null, and pcr is cached from it for OnPress.
		if(playCars==null)
		{
					playCars=GameObject.FindWithTag("players");
					pcr=playCars.GetComponent<PlayercarRun>();
			}
			if(PlayercarRun.istart&PDU==powerdownup.UP)
			{
				// ISjiasu is static and the blur is shared, so only the boost button drives them.
				// Blur rises 0.1 per second while it is set and falls 0.2 per second otherwise,
				// clamped to the range 0.1 to 0.6.
				switch(ISjiasu)
				{
				case false:
				
					Dymohu.blurAmount-=0.2f*Time.deltaTime;
					if(Dymohu.blurAmount<=0.1f)
					{
						Dymohu.blurAmount=0.1f;}
					break;
				case true:
				
					Dymohu.blurAmount+=0.1f*Time.deltaTime;
					if(Dymohu.blurAmount>=0.6f)
					{
						Dymohu.blurAmount=0.6f;}
					break;
				}
				// Worked example: with forcedrag at 60, ISjiasu turns true once forward z velocity
				// reaches 55. A held boost raises forcedrag to 80, which moves the threshold to
				// 75.
				if(GameObject.FindWithTag("players").rigidbody.velocity.z>=PlayercarRun.forcedrag-5)
				{
					ISjiasu=true;}
				else{
					ISjiasu=false;}
			}
		}
	}
	private void OnPress(bool ISpress)
	{
		// Besides blocking early input, the 3-second wait gives Update time to fill playCars and
		// pcr, which the boost branch uses.
		if(time>=3)
		{
		switch(PDU)
		{
		case powerdownup.UP:
				// OnPress receives true when the button goes down and false when it is released.
				switch (ISpress) {
				case true:
						ISpeedJia=true;
						jiasu.SetActive(true);
						// On the legacy ParticleEmitter, energy is particle lifetime in seconds.
						// Effects 0 and 2 get 1 to 1.5 while boosting, and release sets them back
						// to 0.2.
						pcr.effect[0].GetComponent<ParticleEmitter> ().minEnergy = 1f;
						pcr.effect[0].GetComponent<ParticleEmitter> ().maxEnergy = 1.5f;
						pcr.effect[2].GetComponent<ParticleEmitter> ().minEnergy = 1f;
						pcr.effect[2].GetComponent<ParticleEmitter> ().maxEnergy = 1.5f;
					
						// VelocityChange adds 10 units per second along world forward at once,
						// ignoring the car's mass.
						playCars.rigidbody.AddForce (Vector3.forward * 10,ForceMode.VelocityChange);
					
						// The release case subtracts exactly these amounts (20 and 10), and only
						// after a press that got here, so the statics keep their base values.
						PlayercarRun.forcedrag += 20;
					PlayercarRun.forcepwoer+=10;
				break;		

				case false:
						// A release whose press came before the 3-second gate finds ISpeedJia
						// false and stops here.
						if(!ISpeedJia)
							break;
						ISpeedJia=false;
						jiasu.SetActive(false);
						pcr.effect[0].GetComponent<ParticleEmitter> ().minEnergy = 0.2f;
						pcr.effect[0].GetComponent<ParticleEmitter> ().maxEnergy = 0.2f;
						pcr.effect[2].GetComponent<ParticleEmitter> ().minEnergy = 0.2f;
						pcr.effect[2].GetComponent<ParticleEmitter> ().maxEnergy = 0.2f;	
					
						PlayercarRun.forcedrag -= 20;
					PlayercarRun.forcepwoer-=10;
						break;}
				break;	
		case powerdownup.Down:
				switch (ISpress) {
				case true:
					// While the brake is held, both rear wheels get a brake torque of 100 and
					// TRbrake1 and TRbrake2 are enabled. Release sets the torque to 0 and disables
					// them again.
					GameObject.FindWithTag("players").GetComponent<PlayercarRun> ().wheelRR.brakeTorque = 100;
					GameObject.FindWithTag("players").GetComponent<PlayercarRun> ().wheelRL.brakeTorque = 100;
					GameObject.FindWithTag("players").GetComponent<PlayercarRun> ().TRbrake1.enabled=true;
					GameObject.FindWithTag("players").GetComponent<PlayercarRun> ().TRbrake2.enabled=true;

						Soundctrl.breakcar.Play();
							break;		
					
				case false:
					GameObject.FindWithTag("players").GetComponent<PlayercarRun> ().wheelRR.brakeTorque = 0;
					GameObject.FindWithTag("players").GetComponent<PlayercarRun> ().wheelRL.brakeTorque = 0;
					GameObject.FindWithTag("players").GetComponent<PlayercarRun> ().TRbrake1.enabled=false;
					GameObject.FindWithTag("players").GetComponent<PlayercarRun> ().TRbrake2.enabled=false;
						Soundctrl.breakcar.Pause();

						
						break;}
				break;	
		// The jump button has no action.
		case powerdownup.jump:

			break;
		}
		}
	}
}
