using UnityEngine;

/// <summary>
/// 设置抗锯齿效果
/// </summary>
public class Qualitysetup : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			// Checks run in order, so if several boxes are checked the lowest setting wins; with
			// none checked the setting stays unchanged.
			if (X2.isChecked == true) {
			
				QualitySettings.antiAliasing = 2;
			
			} else if (X4.isChecked == true) {
			
				QualitySettings.antiAliasing = 4;
			
			} else if (X8.isChecked == true) {
			
				QualitySettings.antiAliasing = 8;
			
			}
		}

	public UICheckbox X2;
	public UICheckbox X4;
	public UICheckbox X8;
}
