/*
 * Button for one helmet skin. It shows whether the skin is chosen, framed and owned, and at what
 * level, and it forwards Skin_Num to a named method on a target. SetButtonSkin reads the chosen
 * skin from the PlayerPrefs key Skin_2 and the framed one from
 * Helmet_ScirptBox.instance.State_Shd. It reads ownership and level from the saved HelmetHave and
 * HelmetLv at Skin_Num. It runs from Start and again on each later enable, so a reopened panel
 * shows current data.
 */
using UnityEngine;

/// <summary>
/// Attaching this script to a button will make it call the specified function on the target object.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_HELMET : MonoBehaviour
{
	/// <summary>
	/// Indexes HelmetHave and HelmetLv, and is the argument every Send passes.
	/// </summary>
	public int		Skin_Num;
	
	public UISprite Sprite_Flame;
	public GameObject Ob_Select;
	public UISprite Sprite_Skin;
	public UILabel 	Label_Lv;
	public GameObject Ob_Lock;
	
	/// <summary>
	/// Gates clicks and the lock icon. When false, OnClick sends nothing and the lock stays hidden
	/// even for unowned skins.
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
	/// Stays true until SetButtonSkin has run once, so the OnEnable that comes before Start does no
	/// refresh.
	/// </summary>
	private 	bool First = true;
	
	public GameObject 	target;
	public string 		functionName;
	public Trigger 		trigger = Trigger.OnClick;
	public bool 		includeChildren = false;
	
	bool mStarted = false;
	
	void SetButtonSkin () {
		First = false;
		
		if ( Skin_Num == PlayerPrefs.GetInt ("Skin_2") ) {
			Ob_Select.SetActive (true);
		} else {
			Ob_Select.SetActive (false);
		}
		if ( Helmet_ScirptBox.instance.State_Shd == Skin_Num ) {
			Sprite_Flame.gameObject.SetActive (true);
		} else {
			Sprite_Flame.gameObject.SetActive (false);
		}
		
		if ( Singleton< DataManager >.Instance.gameData.HelmetHave[Skin_Num] ) {
			Ob_Lock.SetActive (false);
			Label_Lv.gameObject.SetActive (true);
			Label_Lv.text = "+" + Singleton< DataManager >.Instance.gameData.HelmetLv[Skin_Num];
			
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
		// With no target set, the message goes to this button's own object.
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
