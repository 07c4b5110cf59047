/*
 * Runs the car purchase screen: a click spends carvalue points from the shared globalvalue score
 * to unlock one car, and every frame the unlock flags are mapped onto each car's button, text and
 * lock objects. Purchase results go to glv and to PlayerPrefs together, so the unlock and the
 * lowered score persist under the keys zhuangtai2 to zhuangtai5 and sorce. The flag numbers run
 * one ahead of the object names: zhuangtai2 drives the car1 objects and zhuangtai5 the car4
 * objects.
 */
using UnityEngine;

public class Buycar : MonoBehaviour
{
    public enum button
    {
        car2button,
        car3button,
        car4button,
        car5button
    }
    public GameObject car1bt;
    public GameObject car1tex;
    public GameObject car1Unclock;
    public GameObject car2bt;
    public GameObject car2tex;
    public GameObject car2Unclock;
    public GameObject car3bt;
    public GameObject car3tex;
    public GameObject car3Unclock;
    public GameObject car4bt;
    public GameObject car4tex;
    public GameObject car4Unclock;
    /// <summary>
    /// Replaced in Start by the globalvalue on the object named globalData(Clone), so any value set
    /// in the inspector is discarded.
    /// </summary>
    public globalvalue glv;
    public button bT;
    public int carvalue = 100;
    void Start()
    {
       
        // The name carries the (Clone) suffix Unity adds to instantiated objects, so the global
        // data object must already have been spawned from a prefab named globalData when this
        // runs.
        glv = GameObject.Find("globalData(Clone)").GetComponent<globalvalue>();

	}
	
	void Awake () {
	}

	// Update is called once per frame
	void Update () {
        carzhuangtai();
	}
    /// <summary>
    /// Each case needs the score to cover the price: with defen 250 and carvalue 100 the score
    /// drops to 150 and the flag becomes 1, while with defen 50 nothing changes and nothing is
    /// saved.
    /// </summary>
    void OnClick()
    {
        switch(bT){
            case button.car2button:
                if (glv.defen - carvalue >= 0)
                {
                    glv.defen = glv.defen - carvalue;
                    glv.zhuangtai2 = 1;
                    // Both keys are written right after the in-memory values change, so the saved
                    // flag and the saved score stay in step.
                    PlayerPrefs.SetInt("zhuangtai2", glv.zhuangtai2);
                    PlayerPrefs.SetInt("sorce", glv.defen);
                }               
                break;
            case button.car3button:

                if (glv.defen - carvalue >= 0)
                {
                    glv.defen = glv.defen - carvalue;
                    glv.zhuangtai3 = 1;
                    PlayerPrefs.SetInt("zhuangtai3", glv.zhuangtai3);
                    PlayerPrefs.SetInt("sorce", glv.defen);
                } 
                break;
            case button.car4button:
                if (glv.defen - carvalue >= 0)
                {
                    glv.defen = glv.defen - carvalue;
                    glv.zhuangtai4 = 1;
                    PlayerPrefs.SetInt("zhuangtai4", glv.zhuangtai4);
                    PlayerPrefs.SetInt("sorce", glv.defen);
                } 
                break;
            case button.car5button:
                if (glv.defen - carvalue >= 0)
                {
                    glv.defen = glv.defen - carvalue;
                    glv.zhuangtai5 = 1;
                    PlayerPrefs.SetInt("zhuangtai5", glv.zhuangtai5);
                    PlayerPrefs.SetInt("sorce", glv.defen);
                } 
                break;
        }
    }
    /// <summary>
    /// Runs every frame, so a purchase appears on the next Update without further calls. Flag 1
    /// shows the button and hides the text and lock; flag 0 does the reverse; any other value
    /// leaves the objects as they are. Each object is null-checked, so a screen may leave some
    /// slots unassigned.
    /// </summary>
    private void carzhuangtai()
    {
        if (glv.zhuangtai2 == 1)
        {
            if (car1bt != null)
            {
                car1bt.SetActive(true);
            }
            if (car1tex != null)
            {
                car1tex.SetActive(false);
            }
            if (car1Unclock != null)
            {
                car1Unclock.SetActive(false);
            }
        }
        else if (glv.zhuangtai2 == 0)
        {
            if (car1bt != null)
            {
                car1bt.SetActive(false);
            }
            if (car1tex != null)
            {
                car1tex.SetActive(true);
            }
            if (car1Unclock != null)
            {
                car1Unclock.SetActive(true);
            }
        }
        if (glv.zhuangtai3 == 1)
        { if (car2bt != null)
            {
                car2bt.SetActive(true);
            }
            if (car2tex != null)
            {
                car2tex.SetActive(false);
            }
            if (car2Unclock != null)
            {
                car2Unclock.SetActive(false);
            }
        }
        else if (glv.zhuangtai3 == 0)
        {
            if (car2bt != null)
            {
                car2bt.SetActive(false);
            }
            if (car2tex != null)
            {
                car2tex.SetActive(true);
            }
            if (car2Unclock != null)
            {
                car2Unclock.SetActive(true);
            }
        }
        if (glv.zhuangtai4 == 1)
        { if (car3bt != null)
            {
                car3bt.SetActive(true);
            }
            if (car3tex != null)
            {
                car3tex.SetActive(false);
            }
            if (car3Unclock != null)
            {
                car3Unclock.SetActive(false);
            }
        }
        else if (glv.zhuangtai4 == 0)
        {
            if (car3bt != null)
            {
                car3bt.SetActive(false);
            }
            if (car3tex != null)
            {
                car3tex.SetActive(true);
            }
            if (car3Unclock != null)
            {
                car3Unclock.SetActive(true);
            }
        }
        if (glv.zhuangtai5 == 1)
        { if (car4bt != null)
            {
                car4bt.SetActive(true);
            }
            if (car4tex != null)
            {
                car4tex.SetActive(false);
            }
            if (car4Unclock != null)
            {
                car4Unclock.SetActive(false);
            }
        }
        else if (glv.zhuangtai5 == 0)
        {
            if (car4bt != null)
            {
                car4bt.SetActive(false);
            }
            if (car4tex != null)
            {
                car4tex.SetActive(true);
            }
            if (car4Unclock != null)
            {
                car4Unclock.SetActive(true);
            }
        }
    }
}
