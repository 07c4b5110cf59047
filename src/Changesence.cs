/*
 * Handles menu and in-race buttons: each instance holds one senceIn action, and a click loads a
 * scene by build index, opens or closes an exit dialog, or switches the pause, help and option
 * views. Update keeps Time.timeScale and the static ISpause in step with stopUI, so stopshow and
 * fanhuiyouxi mostly toggle that panel and the race flag. Scene 5 is entered with
 * globalvalue.Asyloading set to 1 from the main menu and 2 for a race start or restart, the latter
 * also copying the chosen car into the shared globalvalue.
 */
using UnityEngine;
using System.Collections;

public class Changesence : MonoBehaviour
{
    public enum senceIn
     {
        main,
        help,
        about,
        exitUI,
        appquitenter,
        appquitquxiao,
        carseclectsfanhui,
        carseclectsNext,
        stopfanhuimain,
        stopshow,
        fanhuiyouxi,
        restart,
        Unlock,
        gammingAPPquit,
        chengjiu,
        playinghelp,
        playingcense,
        moregames,
        option
    }
    /// <summary>
    /// Static, so other scripts can read the pause state that Update derives from stopUI.
    /// </summary>
    public static bool ISpause = false;
    public senceIn sencein = senceIn.carseclectsfanhui;
    public GameObject stopUI;
    private globalvalue glv;
    public bool ISclick;
    public GameObject[] UIarr;
    public Transform[] UIbothpoint;
    public AndroidJavaClass admobclass;
    public float mobtimequit;
    public GameObject[] effect;
    public GameObject pausehelpCamera;
    public GameObject playingCamera;
    private bool isexit;
    public GameObject OptionSetting;
    private bool IsOption;
    void Start()
    {     
        
	}
	
	void Update ()
    {

        // Only scenes with a stopUI assigned set the time scale here; while one is assigned, any
        // timeScale set in OnClick that disagrees with stopUI is replaced on the next frame.
        if (stopUI != null)
        {
            if (stopUI.activeSelf)
            {
                Time.timeScale = 0;
                ISpause = true;
            }
            else
            {
                Time.timeScale = 1;
                ISpause = false;
            }
        }
        // On Android without the Isyidongjifei flag, each frame creates the Java class handle and
        // sets isexit, which appquitenter needs before it quits in that mode.
        if (!globalvalue.Isyidongjifei)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                admobclass = new AndroidJavaClass("com.th.speedracing.FastMoto.MainActivity");
                isexit = true;              
            }
        }
	}
    IEnumerator  OnClick()
    {
        switch (sencein)
        {
            case senceIn.stopfanhuimain:
                Application.LoadLevel(0);              
                break;
            case senceIn.carseclectsNext:

                // WaitForSeconds counts scaled time, so the scale is restored to 1 first or the
                // 1.5-second wait for the effect would never end.
                Time.timeScale = 1;
                if (effect.Length != 0)
                {

                    Instantiate(effect[0]);
                    yield return new WaitForSeconds(1.5f);
                }
                Application.LoadLevel(5);

                // The selected car comes from the static motoarr.currentCar, and the global audio
                // is muted before the race.
                GameObject.Find("globalData(Clone)").GetComponent<globalvalue>().Selectcarend = motoarr.currentCar;
                GameObject.Find("globalData(Clone)").GetComponent<AudioSource>().volume = 0;
                globalvalue.Asyloading = 2;
                break;
            case senceIn.exitUI:
                if (Application.platform == RuntimePlatform.Android)
                {
                     admobclass = new AndroidJavaClass("com.th.speedracing.FastMoto.MainActivity");

                }
                // Instantiate names the copy after the prefab plus (Clone), so this lookup keeps
                // repeated clicks from stacking exit dialogs.
                GameObject s = GameObject.Find("exit(Clone)");
                if (s == null)
                {
                    GameObject ui = (GameObject)Instantiate(UIarr[0]);
                    ui.transform.parent = GameObject.Find("UI Root (3D)/Panel1").transform;
                    ui.transform.position = UIbothpoint[0].position;
                }
                break;
            case senceIn.gammingAPPquit:
                // Same guard under the in-race panel; it finds the dialog only when UIarr[0] here
                // is a prefab named exit2.
                GameObject s2 = GameObject.Find("exit2(Clone)");
                if (s2 == null)
                {
                    GameObject ui = (GameObject)Instantiate(UIarr[0]);
                    ui.transform.parent = GameObject.Find("UI Root (3D)/Camera/Panel").transform;
                    ui.transform.position = UIbothpoint[0].position;
                }
                break;
            case senceIn.main:
                Application.LoadLevel(5);
                globalvalue.Asyloading = 1;

                break;
            case senceIn.carseclectsfanhui:           
                Application.LoadLevel(0);
                break;
            case senceIn.help:          
                Application.LoadLevel(3);
                break;
            case senceIn.restart:              
                Application.LoadLevel(5);
                PlayercarRun.istart = false;
                GameObject.Find("globalData(Clone)").GetComponent<globalvalue>().Selectcarend = motoarr.currentCar;
                GameObject.Find("globalData(Clone)").GetComponent<AudioSource>().volume = 0;
                globalvalue.Asyloading = 2;   
                break;
            case senceIn.appquitenter:
                if (globalvalue.Isyidongjifei)
                {
                    Application.Quit();
                }
                else
                {
                    // Without Isyidongjifei, quitting needs isexit, which only Update on Android
                    // sets, so on other platforms this branch does nothing.
                    if (isexit)
                    {
                        Application.Quit();
                    }
                }
                break;
            case senceIn.appquitquxiao:
                // Both dialog names are destroyed so one handler closes whichever exit dialog is
                // open.
                Destroy(GameObject.Find("exit(Clone)"));
                Destroy(GameObject.Find("exit2(Clone)"));
                break;
            case senceIn.stopshow:
                stopUI.SetActive(true);

                PlayercarRun.istart = false;
                Time.timeScale = 0;
                if (!globalvalue.Isyidongjifei && Application.platform == RuntimePlatform.Android)
                {
                    
                    admobclass = new AndroidJavaClass("com.th.speedracing.FastMoto.MainActivity");
                    
                }
                break;
            case senceIn.fanhuiyouxi:
                stopUI.SetActive(false);
                PlayercarRun.istart = true;               
                break;
            case senceIn.chengjiu:
                Application.LoadLevel(6);
                break;
            case senceIn.playinghelp:
                // This holds only while stopUI is active or unassigned, since otherwise Update
                // sets the scale back to 1 on the next frame.
                Time.timeScale = 0;
                playingCamera.SetActive (false);
                pausehelpCamera.SetActive (true);
                break;
            case senceIn.playingcense:
                Time.timeScale = 1;
                playingCamera.SetActive (true);
                pausehelpCamera.SetActive (false);
                break;
            case senceIn.moregames:
                if (!globalvalue.Isyidongjifei && Application.platform == RuntimePlatform.Android)
                {
                    
                    admobclass = new AndroidJavaClass("com.th.speedracing.FastMoto.MainActivity");
                    
                }
                break;
            case senceIn.option:
                // Each click flips the option panel, starting from hidden because IsOption
                // defaults to false.
                IsOption = !IsOption;
                if (IsOption)
                {
                    OptionSetting.SetActive(true);
                }
                else
                {
                    OptionSetting.SetActive(false);
                }               
                break;
        }
    }

}
