using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// The player's save data. Kept in PlayerPrefs, so that LoadData gives back what SaveData kept.
/// </summary>
public class DataManager {

	public GameData gameData;

	private static XmlSerializer serializer = new XmlSerializer (typeof(GameData));

	public DataManager () {
		LoadData ();
	}

	public void SaveData () {
		StringWriter writer = new StringWriter ();
		serializer.Serialize (writer, gameData);
		PlayerPrefs.SetString ("GameData", writer.ToString ());
	}

	/// <summary>
	/// With nothing saved, a fresh game.
	/// </summary>
	public void LoadData () {
		string data = PlayerPrefs.GetString ("GameData");
		if ( data == string.Empty ) {
			gameData = new GameData ();
		} else {
			gameData = (GameData)serializer.Deserialize (new StringReader (data));
		}
	}
}

public class GameData {

	public int gold;
	public int gem;
	public int PotionHave;
	public int playerLevel;
	public double playerExp;

	// The highest stage cleared at each difficulty, from 0 to 4.
	public int Maxstageclear;
	public int Maxstageclear_normal;
	public int Maxstageclear_hard;
	public int Maxstageclear_hell;
	public int Maxstageclear_firehell;

	public int[] ArmorLv = new int[8];
	public int[] UpgradeLv = new int[8];
	public int[] material = new int[10];

	// Index n is item n+1 of its table.
	public int[] ShieldLv = new int[DataTableManager.Instance.refShield.Count];
	public int[] HelmetLv = new int[DataTableManager.Instance.refHelmet.Count];
	public bool[] SkinHave = new bool[DataTableManager.Instance.refSkin.Count];
	public bool[] ShieldHave = new bool[DataTableManager.Instance.refShield.Count];
	public bool[] HelmetHave = new bool[DataTableManager.Instance.refHelmet.Count];
	public bool[] WingHave = new bool[DataTableManager.Instance.refWing.Count];
}
