/*
 * Swaps the displayed car when a left or right button is clicked, moving the shared index in
 * motoArr one step, destroying the old car, spawning the new prefab at a fixed spot with an
 * AutoRota component and switching the active UIshow panel. Each swap raises Isnoise, and Update
 * then runs a fading grain burst on the camera's NoiseEffect.
 */
using UnityEngine;

public class ButtonTOchangecar : MonoBehaviour {

    public    enum selectIocn
    { rightseclect,
    leftseclect
    }
    public selectIocn si;
    public motoarr motoArr;
    public NoiseEffect NE;
    private bool Isnoise;

    private void Awake()
    {
    }
    void Start () {
        // Spawning only while Currentcar is null keeps a later Start on the same motoarr from
        // creating a second car.
        if (motoArr.Currentcar==null)
        {
            motoArr.Currentcar = (GameObject)Instantiate(motoArr.cars[0],new Vector3(8.371864f, -1.831941f, 2.659999f),Quaternion.identity);
            motoArr.Currentcar.AddComponent<AutoRota>();
        }
        if(NE==null){
            NE=GameObject.FindWithTag("MainCamera").GetComponent<NoiseEffect>();
        }
	}
	void Update () {
        Noiseshow();
	}

    void OnClick()
    {
        switch (si)
        {
            case selectIocn.rightseclect:          
               // Index 0 to 3 may step right, ending at most at 4, so cars and UIshow need at
               // least five entries.
               if (motoArr.CarsNum >= 0 & motoArr.CarsNum < 4)
               {
                   Destroy(motoArr.Currentcar);
                   Isnoise = true;
                   motoArr.UIshow[motoArr.CarsNum].SetActive(false);
                   motoArr.CarsNum++;
                   motoArr.Currentcar = (GameObject)Instantiate(motoArr.cars[motoArr.CarsNum], new Vector3(8.371864f, -1.831941f, 2.659999f), Quaternion.identity);
                   motoArr.Currentcar.AddComponent<AutoRota>();
                   motoArr.UIshow[motoArr.CarsNum].SetActive(true);
               }  break;
            case selectIocn.leftseclect:
                // Mirror of the right case: index 1 to 4 may step left, ending at least at 0.
                if (motoArr.CarsNum > 0&motoArr.CarsNum <= 4)
               {
                   Destroy(motoArr.Currentcar);
                   Isnoise = true;
                   // Mathf.Lerp(5, 0, 1) is 0, so Noiseshow sees a value under 0.1 and restarts
                   // the burst from 3.
                   NE.grainIntensityMax = Mathf.Lerp(5, 0, 1);
                   motoArr.UIshow[motoArr.CarsNum].SetActive(false);
                   motoArr.CarsNum--;
                   motoArr.Currentcar = (GameObject)Instantiate(motoArr.cars[motoArr.CarsNum], new Vector3(8.371864f, -1.831941f, 2.659999f), Quaternion.identity);
                   motoArr.Currentcar.AddComponent<AutoRota>();
                   motoArr.UIshow[motoArr.CarsNum].SetActive(true);
               }
                break;
        }
    }
    private void Noiseshow()
    {
        switch (Isnoise)
        {
            case true:

                // A spent or zeroed intensity restarts at 3, while a burst in progress keeps its
                // value. From 3, subtracting deltaTime drops under 0.15 after about 2.85 seconds
                // of scaled time, when the grain is zeroed and the burst ends.
                if (NE.grainIntensityMax < 0.1f)
                { NE.grainIntensityMax = 3f; }
                NE.grainIntensityMax -= Time.deltaTime;
                if (NE.grainIntensityMax < 0.15f) { NE.grainIntensityMax = 0f; Isnoise = false; }
                break;
        }
    }

}
