using UnityEngine;

/// <summary>
/// The stage map: the difficulty that it shows, and its current area.
/// </summary>
public class SelectMap_New : MonoBehaviour {

	public static SelectMap_New instance;

	public static int Difficult_Int;			// 0 to 4, each with its Maxstageclear field

	public int MAPNUM;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// The castles' message. Turning the map off and on has its castles redraw in their OnEnable.
	/// </summary>
	void SelectCastle (int num) {
		MAPNUM = num;
		gameObject.SetActive (false);
		gameObject.SetActive (true);
	}
}
