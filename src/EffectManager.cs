using UnityEngine;

/// <summary>
/// The effect sounds and the system message of every screen.
/// </summary>
public class EffectManager : MonoBehaviour {

	public static EffectManager instance;

	public AudioSource[] Audio_Effect;			// 0 click, 1 success, 2 refused, 4 upgrade, 6 mine hit
	public UILabel Label_SystemMessage;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Muted while "effectoff" is set, as EFFECT_GAME does.
	/// </summary>
	public void AudioPlay (int num) {
		Audio_Effect[num].mute = PlayerPrefs.GetInt ("effectoff") != 0;
		Audio_Effect[num].Play ();
	}

	public void SystemMessage (string text, int type) {
		Label_SystemMessage.text = text;
	}
}
