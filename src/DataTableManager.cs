using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game's tables, read from the CSV files in Resources and keyed by their id column.
/// </summary>
public class DataTableManager {

	public static DataTableManager Instance {
		get { return Singleton< DataTableManager >.Instance; }
	}

	/// <summary>
	/// Every table is keyed by the integer in its first column. Rows whose first column is empty
	/// never reach these dictionaries.
	/// </summary>
	public Dictionary<int, RefWeapon> refWeapon = new Dictionary<int, RefWeapon> ();
	public Dictionary<int, RefLanguage> refLanguage = new Dictionary<int, RefLanguage> ();
	public Dictionary<int, RefSkin> refSkin = new Dictionary<int, RefSkin> ();
	public Dictionary<int, RefShield> refShield = new Dictionary<int, RefShield> ();
	public Dictionary<int, RefHelmet> refHelmet = new Dictionary<int, RefHelmet> ();
	public Dictionary<int, RefWing> refWing = new Dictionary<int, RefWing> ();
	public Dictionary<int, RefCraft> refCraft = new Dictionary<int, RefCraft> ();

	/// <summary>
	/// Every table is loaded here, in one pass. A malformed number or a repeated id throws out of
	/// the constructor, and the manager is left without that table.
	/// </summary>
	public DataTableManager () {
		Load ("refWeapon", AddWeapon);
		Load ("refLanguage", AddLanguage);
		Load ("refSkin", AddSkin);
		Load ("refShield", AddShield);
		Load ("refHelmet", AddHelmet);
		Load ("refWing", AddWing);
		Load ("refCraft", AddCraft);
	}

	void Load (string file, AddDictionary addDictionary) {
		// The empty record that a trailing newline leaves is passed over.
		MADUtils.CSVLoad (Resources.Load (file) as TextAsset, delegate (string[] fields) {
			if ( fields[0] != string.Empty ) {
				addDictionary (fields);
			}
		});
	}

	void AddWeapon (string[] fields) {
		RefWeapon row = new RefWeapon ();
		row.ITEM_NAME = fields[1];
		row.ITEM_NAME_INT = int.Parse (fields[2]);
		// byte.Parse throws OverflowException for anything outside 0 to 255. The same applies to
		// the other byte columns.
		row.ITEM_RARITY = byte.Parse (fields[3]);
		row.ITEM_DAMAGE = int.Parse (fields[4]);
		row.ITEM_ATSPEED = float.Parse (fields[5]);
		row.ITEM_DPS = int.Parse (fields[6]);
		row.ITEM_SP_NUM = byte.Parse (fields[7]);
		row.ITEM_SP_VALUE = byte.Parse (fields[8]);
		row.ITEM_TYPE = byte.Parse (fields[9]);
		row.ITEM_EF_TYPE = int.Parse (fields[10]);
		row.ITEM_GLOW_TYPE = int.Parse (fields[11]);
		row.ITEM_PRICE = int.Parse (fields[12]);
		row.ITEM_ETC = fields[13];
		// The id is parsed and added last, so a row that fails on any earlier column adds nothing.
		// Dictionary.Add throws on a duplicate id rather than overwriting it.
		refWeapon.Add (int.Parse (fields[0]), row);
	}

	void AddLanguage (string[] fields) {
		RefLanguage row = new RefLanguage ();
		row.EN = fields[1];
		row.KO = fields[2];
		row.JP = fields[3];
		row.CN = fields[4];
		row.TI = fields[5];
		row.IN = fields[6];
		row.RU = fields[7];
		row.VI = fields[8];
		row.PO = fields[9];
		row.GE = fields[10];
		refLanguage.Add (int.Parse (fields[0]), row);
	}

	void AddSkin (string[] fields) {
		RefSkin row = new RefSkin ();
		row.SKIN_NAME = fields[1];
		row.SKIN_RARE = int.Parse (fields[2]);
		row.SKIN_TYPE = int.Parse (fields[3]);
		row.SKIN_MSPEED = int.Parse (fields[4]);
		row.SKIN_SPNUM = int.Parse (fields[5]);
		row.SKIN_SPVAL = int.Parse (fields[6]);
		row.SKIN_BUYTYPE = int.Parse (fields[7]);
		row.SKIN_PRICE = int.Parse (fields[8]);
		row.SKIN_ETC = fields[9];
		row.NAME_INT = int.Parse (fields[10]);
		refSkin.Add (int.Parse (fields[0]), row);
	}

	void AddShield (string[] fields) {
		RefShield row = new RefShield ();
		row.NAME_INT = int.Parse (fields[1]);
		refShield.Add (int.Parse (fields[0]), row);
	}

	void AddHelmet (string[] fields) {
		RefHelmet row = new RefHelmet ();
		row.NAME_INT = int.Parse (fields[1]);
		refHelmet.Add (int.Parse (fields[0]), row);
	}

	void AddWing (string[] fields) {
		RefWing row = new RefWing ();
		row.NAME_INT = int.Parse (fields[1]);
		refWing.Add (int.Parse (fields[0]), row);
	}

	void AddCraft (string[] fields) {
		RefCraft row = new RefCraft ();
		row.C_GETITEMNUM = int.Parse (fields[1]);
		row.C_M1 = int.Parse (fields[2]);
		row.C_M2 = int.Parse (fields[3]);
		row.C_M3 = int.Parse (fields[4]);
		row.C_M1_N = int.Parse (fields[5]);
		row.C_M2_N = int.Parse (fields[6]);
		row.C_M3_N = int.Parse (fields[7]);
		refCraft.Add (int.Parse (fields[0]), row);
	}

	/// <summary>
	/// The row's English text.
	/// </summary>
	public string GetLanguageData (int id) {
		// An id with no row throws KeyNotFoundException.
		return refLanguage[id].EN;
	}

	/// <summary>
	/// A NAME_INT indexes refLanguage.
	/// </summary>
	public string GetNameData (int nameInt) {
		return GetLanguageData (nameInt);
	}

	/// <summary>
	/// [0] the damage and [1] the attack speed of weapon num at level lv; each level adds a tenth
	/// of the base damage.
	/// </summary>
	public float[] GetWeaponData (int num, int lv) {
		RefWeapon weapon = refWeapon[num];
		// Level 0 gives the base damage. A weapon with base damage 150 at level 3 gives 150 * 1.3
		// = 195. The attack speed does not scale with level.
		return new float[] { weapon.ITEM_DAMAGE * (1 + 0.1f * lv), weapon.ITEM_ATSPEED };
	}
}
