/*
 * Button for one shield skin. It marks the skin chosen when Skin_Num equals the PlayerPrefs key
 * Skin_1, and framed when it equals Sd_ScirptBox.instance.State_Shd. Its lock, level label and
 * sprite tint come from the saved ShieldHave and ShieldLv at Skin_Num. The display is built in
 * Start and rebuilt on each later enable. Clicks and the other triggers forward Skin_Num to
 * functionName on the target.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to a button will make it call the specified function on the target object.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_SHD : MonoBehaviour
{
	/// <summary>
	/// Indexes ShieldHave and ShieldLv, and is the value passed with every message.
	/// </summary>
	public int		Skin_Num;
	
	public UISprite Sprite_Flame;
	public GameObject Ob_Select;
	public UISprite Sprite_Skin;
	public UILabel 	Label_Lv;
	public GameObject Ob_Lock;
	
	/// <summary>
	/// When false, clicks send nothing and the lock icon is forced hidden, whatever the ownership.
	/// </summary>
	public bool ActiveSkin = false;

	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnDoubleClick,
	}
	
	/// <summary>
	/// Cleared by the first SetButtonSkin call, so OnEnable refreshes only on enables after Start.
	/// </summary>
	private 	bool First = true;

	public GameObject 	target;
	public string 		functionName;
	public Trigger 		trigger = Trigger.OnClick;
	public bool 		includeChildren = false;

	bool mStarted = false;
	
	void SetButtonSkin () {
		First = false;
		
		if ( Skin_Num == PlayerPrefs.GetInt ("Skin_1") ) {
			Ob_Select.SetActive (true);
		} else {
			Ob_Select.SetActive (false);
		}
		
		if ( Sd_ScirptBox.instance.State_Shd == Skin_Num ) {
			Sprite_Flame.gameObject.SetActive (true);
		} else {
			Sprite_Flame.gameObject.SetActive (false);
		}
		
		if ( Singleton< DataManager >.Instance.gameData.ShieldHave[Skin_Num] ) {
			Ob_Lock.SetActive (false);
			Label_Lv.gameObject.SetActive (true);
			Label_Lv.text = "+" + Singleton< DataManager >.Instance.gameData.ShieldLv[Skin_Num];
			
			Sprite_Skin.color = Color.white;
			Sprite_Skin.alpha = 1;
		} else {
			Ob_Lock.SetActive (true);
			Label_Lv.gameObject.SetActive (false);
			Sprite_Skin.color = Color.gray;
			Sprite_Skin.alpha = 0.4f;
		}
		
		if (! ActiveSkin ) {
			Ob_Lock.SetActive (false);
		}
	}
	
	void Start () { 
		mStarted = true; 
			SetButtonSkin ();
	}
	
	void OnEnable () { 
		if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));
		
		if ( !First ) {
			SetButtonSkin ();
		}
	}

	void OnHover (bool isOver)
	{
		if (enabled)
		{
			if ( ( isOver && trigger == Trigger.OnMouseOver ) || ( !isOver && trigger == Trigger.OnMouseOut ) ) Send();
		}
	}

	void OnPress (bool isPressed)
	{
		if (enabled)
		{
			if ( ( isPressed && trigger == Trigger.OnPress ) || ( !isPressed && trigger == Trigger.OnRelease ) ) Send();
		}
	}

	void OnSelect (bool isSelected)
	{
		if (enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
			OnHover(isSelected);
	}

	void OnClick ()
	{
		if ( enabled && trigger == Trigger.OnClick && ActiveSkin ) Send();
	}

	void OnDoubleClick ()
	{
		if (enabled && trigger == Trigger.OnDoubleClick) Send();
	}
	
	void Send()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		// A null target falls back to this button's own object.
		if (target == null) target = gameObject;

		if (includeChildren)
		{
			Transform[] transforms = target.GetComponentsInChildren<Transform>();

			for (int i = 0, imax = transforms.Length; i < imax; ++i)
			{
				Transform t = transforms[i];
				t.gameObject.SendMessage(functionName, Skin_Num, SendMessageOptions.DontRequireReceiver);
			}
		}
		else
		{
			target.SendMessage(functionName, Skin_Num, SendMessageOptions.DontRequireReceiver);
		}
	}
}
