using UnityEngine;

/// <summary>
/// The rewards given to the player, and the lines that the reward screen shows of them.
/// </summary>
public class RewardManager : MonoBehaviour {

	public static RewardManager instance;

	[HideInInspector] public string[] DebugText = new string[10];
	[HideInInspector] public bool ShowText;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// The offerwall's message: the newest line comes first, and ten are kept.
	/// </summary>
	void GetGold (int gold) {
		Singleton< DataManager >.Instance.gameData.gold += gold;
		Singleton< DataManager >.Instance.SaveData ();

		for ( int a = DebugText.Length - 1 ; a > 0 ; a-- ) {
			DebugText[a] = DebugText[a - 1];
		}
		DebugText[0] = "Gold +" + gold;
		ShowText = true;
	}
}
