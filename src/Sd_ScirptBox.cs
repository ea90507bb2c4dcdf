using UnityEngine;

/// <summary>
/// The box of BTN_SHD buttons on the equipment screen, and the shield picked in it.
/// </summary>
public class Sd_ScirptBox : MonoBehaviour {

	public static Sd_ScirptBox instance;

	[HideInInspector] public int State_Shd;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// The buttons' message. Turning the box off and on has its buttons redraw in their OnEnable.
	/// </summary>
	void toselect (int num) {
		State_Shd = num;
		gameObject.SetActive (false);
		gameObject.SetActive (true);
	}
}
