/*
 * Holds data shared across scenes on the one globalData copy that chushi creates when none exists.
 * Awake sets up ads on Android unless Isyidongjifei is set. Start loads the score, car states,
 * distances and the billing flag from PlayerPrefs, and gives a new player a score. Every frame
 * Update keeps the object alive through level loads. It also switches audio on or off for the
 * player car, the five camera sources, NPCs and "audio"-tagged objects, according to the static
 * ISmusic.
 */
using UnityEngine;
using System.Collections.Generic;
public class globalvalue : MonoBehaviour {
	/// <summary>
	/// carshuxing reads this object's name, car1 to car5, to set lifes.
	/// </summary>
	public GameObject Selectcarend;
	public static GameObject[] Playerobjs;
	public float Maxdistance;
	public int defen;
	/// <summary>
	/// chengjiuUImanger sums the five zhuangtai fields to unlock its car achievements.
	/// </summary>
	public int zhuangtai1;
	public int zhuangtai3;
	public int zhuangtai4;
	public int zhuangtai5;
	public int zhuangtai2;
	public string times;
	public static int Asyloading; 
	public float leijidistance;
	public AndroidJavaClass ADmob;
	/// <summary>
	/// Static copy of isyidongjifei, made in Start, so other scripts can read it without a
	/// reference to this object.
	/// </summary>
	public static bool Isyidongjifei;
	public bool isyidongjifei;
	public List<AudioListener> audiolistener;
	void Awake ()
	{
		// Awake runs before Start copies isyidongjifei into the static, so on the first copy this
		// test sees the static's default of false.
		if(!globalvalue.Isyidongjifei&&Application.platform==RuntimePlatform.Android)
		{
			ADmob=new AndroidJavaClass("com.th.speedracing.FastMoto.MainActivity");
			//创建admob广告对象
			ADmob.CallStatic("setupAds1");
			//调用admob首次广告设定方法
		}}
	// Use this for initialization
	void Start () {
		// Each Start resets ISmusic to true, so sound comes back on whenever a globalvalue starts.
		ISmusic=true;
		Isyidongjifei=isyidongjifei;
		defen=PlayerPrefs.GetInt("sorce");
		zhuangtai1=PlayerPrefs.GetInt("zhuangtai1");
		zhuangtai2=PlayerPrefs.GetInt("zhuangtai2");
		zhuangtai3=PlayerPrefs.GetInt("zhuangtai3");
		zhuangtai4=PlayerPrefs.GetInt("zhuangtai4");
		zhuangtai5=PlayerPrefs.GetInt("zhuangtai5");
		leijidistance=PlayerPrefs.GetFloat("leijijuli");
		Maxdistance=PlayerPrefs.GetFloat("maxdistance");
		// A score of 0 gives a new player 5000, saved and spendable in this session.
		if(defen==0)
		{
			defen=5000;
			PlayerPrefs.SetInt("sorce",defen);
		}
	}
	
	// Update is called once per frame
	void Update () {
		print(PlayercarRun.istart.ToString());
		if(Application.isLoadingLevel)
		{
			// Calling this while a level loads keeps this object alive into the next scene, and
			// chushi then finds "globalData(Clone)" and creates no second copy.
			DontDestroyOnLoad(gameObject);}
		if(ISmusic)
		{
			GameObject[] Players=GameObject.FindGameObjectsWithTag("players");
			foreach(GameObject Playersonly in Players)
			{
					AudioSource openAudio=Playersonly.GetComponent<AudioSource>();
					if(openAudio!=null)
					{
						if(!openAudio.enabled)
							openAudio.enabled=true;}
					// The break ends the loop after the first object tagged "players", so only
					// that car's AudioSource is touched.
					break;}
			GameObject camaudio=GameObject.Find("Camera/audio");
			if(camaudio!=null)
			{	Component[] camsources=camaudio.GetComponents(typeof(AudioSource));
				AudioSource c1=(AudioSource)camsources[0];
				AudioSource c2=(AudioSource)camsources[1];
				AudioSource c3=(AudioSource)camsources[2];
				AudioSource c4=(AudioSource)camsources[3];
				AudioSource c5=(AudioSource)camsources[4];
				
				if(!c1.enabled)
				{c1.enabled=true;}
				if(!c2.enabled)
				{c2.enabled=true;}
				if(!c3.enabled)
				{c3.enabled=true;}
				if(!c4.enabled)
				{c4.enabled=true;}
				if(!c5.enabled)
				{c5.enabled=true;}}
			GameObject[] Npcs=GameObject.FindGameObjectsWithTag("npc");
			foreach(GameObject npc in Npcs)
			{
				AudioSource npcaud=npc.GetComponent<AudioSource>();
				
				if(npcaud!=null)
				{
					
					if(!npcaud.enabled)
					{
						npcaud.enabled=true;}}}
			
			GameObject[] audios=GameObject.FindGameObjectsWithTag("audio");
			foreach (GameObject ac1 in audios)
			{AudioSource au=ac1.GetComponent<AudioSource>();
				// Only sources that are not playing are started, so tracks already running are not
				// restarted each frame.
				if(au!=null&&!au.isPlaying)
				{au.Play();}}
		}
		else
		{
			GameObject[] Players=GameObject.FindGameObjectsWithTag("players");
			foreach(GameObject Playersonly in Players)
			{
					AudioSource openAudio=Playersonly.GetComponent<AudioSource>();
					if(openAudio!=null)
					{
					if(openAudio.enabled)
							openAudio.enabled=false;}
					break;}
			
			GameObject camaudio=GameObject.Find("Camera/audio");
			if(camaudio!=null)
			{	Component[] camsources=camaudio.GetComponents(typeof(AudioSource));
				AudioSource c1=(AudioSource)camsources[0];
				AudioSource c2=(AudioSource)camsources[1];
				AudioSource c3=(AudioSource)camsources[2];
				AudioSource c4=(AudioSource)camsources[3];
				AudioSource c5=(AudioSource)camsources[4];
				
				if(c1.enabled)
				{c1.enabled=false;}
				if(c2.enabled)
				{c2.enabled=false;}
				if(c3.enabled)
				{c3.enabled=false;}
				if(c4.enabled)
				{c4.enabled=false;}
				if(c5.enabled)
				{c5.enabled=false;}}
			GameObject[] Npcs=GameObject.FindGameObjectsWithTag("npc");
			foreach(GameObject npc in Npcs)
			{
				AudioSource npcaud=npc.GetComponent<AudioSource>();
				
				if(npcaud!=null)
				{
					
					if(npcaud.enabled)
					{
						npcaud.enabled=false;
						
					}}}
			
			GameObject[] audios=GameObject.FindGameObjectsWithTag("audio");
			foreach (GameObject ac1 in audios)
			{AudioSource au=ac1.GetComponent<AudioSource>();
				// Pause keeps each track's position for the next Play in the music-on branch.
				if(au!=null)
				{au.Pause();}}
		}
	}
	
	/// <summary>
	/// One static flag picks which branch Update takes for every object it touches.
	/// </summary>
	public static bool ISmusic=true;
}
