/*
 * Checks the save round trip, the defaults of a fresh game, the tables read from the game files,
 * the balance formulas and two small screens that read them. Saves go through the DataManager
 * singleton into PlayerPrefs. LoadData after SaveData shows what was stored, and LoadData alone
 * restores the last save, discarding unsaved edits.
 */
using UnityEngine;
using Xunit;

public class DataTests : GameTest
{
	[Fact]
	public void SavedDataIsReadBackAndUnsavedChangesAreNot()
	{
		Data.gold = 77;
		Data.ArmorLv[2] = 3;
		Data.WingHave[1] = true;
		Data.playerExp = 12.5;
		Singleton<DataManager>.Instance.SaveData();
		// Gold changed after saving must be lost on load, which shows LoadData replaces the
		// in-memory values.
		Data.gold = 1;
		Singleton<DataManager>.Instance.LoadData();
		Assert.Equal(77, Data.gold);
		Assert.Equal(3, Data.ArmorLv[2]);
		Assert.True(Data.WingHave[1]);
		Assert.Equal(12.5, Data.playerExp);
	}

	[Fact]
	public void NothingSavedGivesAFreshGameSizedToTheTables()
	{
		// GameTest already cleared PlayerPrefs, so loading resets gold to 0 and sizes each
		// ownership and level array to its table, three entries here.
		Data.gold = 5;
		Singleton<DataManager>.Instance.LoadData();
		Assert.Equal(0, Data.gold);
		Assert.Equal(3, Data.SkinHave.Length);
		Assert.Equal(3, Data.ShieldLv.Length);
		Assert.False(Data.HelmetHave[0]);
	}

	[Fact]
	public void TablesLoadFromTheGameFiles()
	{
		DataTableManager tables = DataTableManager.Instance;
		Assert.Equal(8, tables.refCraft.Count);
		Assert.Equal(3, tables.refCraft[202].C_GETITEMNUM);
		Assert.Equal(7, tables.refCraft[202].C_M3);
		Assert.Equal(3, tables.refCraft[202].C_M2_N);
		Assert.Equal("Dragon Blade", tables.refWeapon[10].ITEM_NAME);
		Assert.Equal(50000, tables.refWeapon[10].ITEM_PRICE);
		Assert.Equal("Crafting complete!", tables.GetLanguageData(199));
		Assert.Equal("Iron Shield", tables.GetNameData(tables.refShield[2].NAME_INT));
		Assert.Equal("Samurai", tables.GetNameData(tables.refSkin[3].NAME_INT));
		// Weapon 10 at level 3 is expected to give damage 195 and attack speed 1.5.
		Assert.Equal(new float[] { 195, 1.5f }, tables.GetWeaponData(10, 3));
	}

	[Fact]
	public void TestButtonsLogWhatTheTablesHold()
	{
		Levels.Load("Test");
		string log = Logged(() =>
		{
			foreach (string button in new string[] { "ITEM NAME", "result", "Language" })
			{
				GUI.click = button;
				Engine.Frame(0.25f);
			}
		});
		// The three button presses together must print, in order, a weapon name with its damage
		// and attack speed, the name again with its localized form, and then empty lines.
		Assert.Equal("Spartan Sword\ndam = 195\nat_spped = 1.5\nSpartan Sword\n스파르타의 검\n\n\n", log);
	}

	[Fact]
	public void BalanceNumbersFollowTheSavedLevels()
	{
		DataBaseScript data = DataBaseScript.instance;
		Assert.Equal(new float[] { 600, 4, 0, 0.4f, 0 }, data.DataGet_Armor(3, 2));
		Data.ArmorLv[3] = 2;
		Data.ArmorLv[1] = 1;
		Assert.Equal(new float[] { 4, 10, 0.4f, 0 }, data.DataGet_Armor_InforData());
		Assert.Equal(20, data.DataGet_Weapon(1, 0)[5]);
		Data.UpgradeLv[7] = 2;
		Assert.Equal(30, data.DataGet_Upgrade_Price_Gem(7));
		Assert.Equal(2, data.DataGet_Upgrade_Data(7));
		// Gold amounts are formatted with thousands separators, so 12500 becomes "12,500".
		Assert.Equal("12,500", data.Get_String_Number_Gold(12500));
	}

	[Fact]
	public void MapNameLabelShowsItsMapName()
	{
		Label_MapName label = Open<Label_MapName>("StageMap", "MapName");
		Assert.Equal("Green Field", label.Label_Mapname.text);
		// Turning the object off and on makes the label read its map number again, so map 3 shows
		// "Snow Mountain".
		label.NumMap = 3;
		label.gameObject.SetActive(false);
		label.gameObject.SetActive(true);
		Assert.Equal("Snow Mountain", label.Label_Mapname.text);
	}
}
