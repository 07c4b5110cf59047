// Small replacement of the NGUI plug-in's widgets: only the members the game's scripts call.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
	public float fillAmount = 1;
}

/// <summary>A touch on the box flips it.</summary>
public class UICheckbox : MonoBehaviour
{
	public bool isChecked;
	void OnClick() { isChecked = !isChecked; }
}

public class UISpriteAnimation : MonoBehaviour { }
