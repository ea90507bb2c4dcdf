using UnityEngine;

/// <summary>
/// The effect boxes of the equipment screen's armour upgrades.
/// </summary>
public class UIEF_A_Script : MonoBehaviour {

	public static UIEF_A_Script instance;

	public GameObject[] EF_Box;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Shows a copy of effect box num on this object.
	/// </summary>
	public void Make_EF_Box (int num) {
		GameObject box = (GameObject)Instantiate (EF_Box[num], transform.position, transform.rotation);
		box.transform.parent = transform;
	}
}
