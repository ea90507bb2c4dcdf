using UnityEngine;

/// <summary>
/// The mine, kept across screens: while active, a gem is mined every GetInterval seconds, up to
/// MaxGetGem.
/// </summary>
public class MineManager : MonoBehaviour {

	public static MineManager Instance;

	public int MaxGetGem = 10;
	public float GetInterval = 30;
	public float TouchInterval = 1;			// seconds that a tap brings the next gem closer
	[HideInInspector] public float StreamInterval;

	/// <summary>
	/// Saved, so that a screen opened later finds the mine as it was left.
	/// </summary>
	public bool Mine_Active {
		get { return PlayerPrefs.GetInt ("MineActive") == 1; }
		set { PlayerPrefs.SetInt ("MineActive", value ? 1 : 0); }
	}

	public int GetGem {
		get { return PlayerPrefs.GetInt ("MineGem"); }
		set { PlayerPrefs.SetInt ("MineGem", value); }
	}

	void Awake () {
		Instance = this;
	}

	void Update () {
		if ( Mine_Active ) {
			Mine (Time.deltaTime);
		}
	}

	public void TouchMine () {
		Mine (TouchInterval);
	}

	void Mine (float seconds) {
		if ( GetGem >= MaxGetGem ) {
			return;
		}
		StreamInterval += seconds;
		if ( StreamInterval >= GetInterval ) {
			StreamInterval = 0;
			GetGem++;
		}
	}
}
