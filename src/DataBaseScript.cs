using UnityEngine;

/// <summary>
/// The game's balance numbers, set on its scene object, and the values that the screens read
/// from them and from the tables.
/// </summary>
public class DataBaseScript : MonoBehaviour {

	public static DataBaseScript instance;

	public int Equipment_UpgradeMaxLv = 20;
	public int Speacial_UpgradeMaxLv = 10;

	[System.Serializable]
	public class ArmorData {
		public string NAME;
		public int PRICE;			// gold for level 1; each next level costs as much more
		public float ATK;			// bonuses per level
		public float HP;
		public float CRI;			// %
		public float GOLD;			// %
	}

	/// <summary>
	/// One per armour slot, in Armor_Script's order.
	/// </summary>
	public ArmorData[] ArmorData_Manager = {
		new ArmorData { NAME = "Ring", PRICE = 300, CRI = 0.5f },
		new ArmorData { NAME = "Helm", PRICE = 200, HP = 10 },
		new ArmorData { NAME = "Necklace", PRICE = 300, GOLD = 1 },
		new ArmorData { NAME = "Gloves", PRICE = 200, ATK = 2, CRI = 0.2f },
		new ArmorData { NAME = "Armor", PRICE = 250, HP = 20 },
		new ArmorData { NAME = "Shield", PRICE = 250, HP = 15 },
		new ArmorData { NAME = "Boots", PRICE = 200, HP = 5, GOLD = 0.5f },
		new ArmorData { NAME = "Shoulder", PRICE = 400, ATK = 3 },
	};

	/// <summary>
	/// Gem price of each upgrade's first level (each next level costs as much more) and its bonus
	/// in % per level. 4 to 7 are the special upgrades.
	/// </summary>
	public int[] Upgrade_PriceGem = { 0, 0, 0, 0, 5, 5, 5, 10 };
	public float[] Upgrade_Percent = { 0, 0, 0, 0, 2, 1, 3, 1 };

	/// <summary>
	/// refLanguage id of map 0's name; the next maps follow it.
	/// </summary>
	public int MapName_Text = 200;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// [0] the gold price of the next level, [1] to [4] the slot's attack, HP, critical % and gold %
	/// at lv.
	/// </summary>
	public float[] DataGet_Armor (int slot, int lv) {
		ArmorData data = ArmorData_Manager[slot];
		return new float[] { data.PRICE * (lv + 1), data.ATK * lv, data.HP * lv, data.CRI * lv, data.GOLD * lv };
	}

	/// <summary>
	/// The four bonuses summed over the slots at their saved levels.
	/// </summary>
	public float[] DataGet_Armor_InforData () {
		float[] sum = new float[4];
		for ( int a = 0 ; a < ArmorData_Manager.Length ; a++ ) {
			float[] data = DataGet_Armor (a, Singleton< DataManager >.Instance.gameData.ArmorLv[a]);
			for ( int b = 0 ; b < 4 ; b++ ) {
				sum[b] += data[b + 1];
			}
		}
		return sum;
	}

	public string DataGet_Armor_Name (int slot) {
		return ArmorData_Manager[slot].NAME;
	}

	/// <summary>
	/// Weapon num at lv: its rarity, type, special skill and its value, attack speed, and attack at [5].
	/// </summary>
	public float[] DataGet_Weapon (int num, int lv) {
		RefWeapon weapon = DataTableManager.Instance.refWeapon[num];
		float[] data = DataTableManager.Instance.GetWeaponData (num, lv);
		return new float[] { weapon.ITEM_RARITY, weapon.ITEM_TYPE, weapon.ITEM_SP_NUM, weapon.ITEM_SP_VALUE, data[1], data[0] };
	}

	public int DataGet_Upgrade_Price_Gem (int i) {
		return Upgrade_PriceGem[i] * (Singleton< DataManager >.Instance.gameData.UpgradeLv[i] + 1);
	}

	public float DataGet_Upgrade_Data (int i) {
		return Upgrade_Percent[i] * Singleton< DataManager >.Instance.gameData.UpgradeLv[i];
	}

	/// <summary>
	/// An amount as a price label shows it: 12500 reads "12,500".
	/// </summary>
	public string Get_String_Number_Gold (int n) {
		return n.ToString ("#,0");
	}

	public string DataGet_Text_MapName (int num) {
		return DataTableManager.Instance.GetLanguageData (MapName_Text + num);
	}
}
