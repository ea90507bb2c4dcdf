/*
 * Exercises the equipment screen, the shield and helmet item buttons and the gem-paid special
 * upgrades by sending the messages their buttons send. Opening the Equipment level is expected to
 * grant item 0 of each kind and save it, which the reload in the first test confirms. An upgrade
 * takes gold or gems from the shared game data, raises and saves the level, and refreshes the
 * labels. When the currency falls short, the tests expect only sound 2 and no change to the data.
 * Any level already at its maximum swaps the upgrade button for the max marker.
 */
using UnityEngine;
using Xunit;

public class EquipmentTests : GameTest
{
	[Fact]
	public void OpeningGrantsTheFirstItemsAndShowsArmourSlot0()
	{
		Armor_Script armor = Open<Armor_Script>("Equipment", "Armor");
		// The reload shows the starting items were written to the save, not only set in memory.
		Singleton<DataManager>.Instance.LoadData();
		Assert.True(Data.SkinHave[0] && Data.ShieldHave[0] && Data.HelmetHave[0] && Data.WingHave[0]);
		Assert.False(Data.SkinHave[1]);
		Assert.Equal("+0", armor.Label_Itemplus.text);
		Assert.Equal("AC_2_0", armor.Sprite_Armor_1.spriteName);
		Assert.Equal("AC_2_1", armor.Sprite_Armor_2.spriteName);
		Assert.Equal("HD_3_0", armor.Sprite_Armor_Inven[1].spriteName);
		// End ability reads the base value followed by the bonus inside a green colour tag: 20 and
		// 0 for an item not yet upgraded.
		Assert.Equal("20+[99ff00]0", armor.Label_EndAbility[0].text);
		Assert.Equal("+0%", armor.Label_ItemAbility[2].text);
		Assert.Equal("300", armor.Label_UpgradePrice.text);
		Assert.Equal("Ring", armor.Label_ItemName.text);
		Assert.Equal("Equipment", armor.Label_Upsiede.text);
		Assert.Equal("1/2", armor.Label_Wing_Inven.text);
		Assert.False(armor.Wing_Btn_Left.activeSelf);
		Assert.True(armor.Wing_Btn_Right.activeSelf);
	}

	[Fact]
	public void ArmourUpgradeWithGoldPaysRaisesAndSaves()
	{
		Data.gold = 1000;
		Armor_Script armor = Open<Armor_Script>("Equipment", "Armor");
		// Armour 3 costs 200 gold at level 0, so 1000 drops to 800, and the price then shown for
		// the next level is 400.
		Send("Armor", "SelectArmor", 3);
		Send("Armor", "toupgrade");
		Assert.Equal(800, Data.gold);
		Singleton<DataManager>.Instance.LoadData();
		Assert.Equal(1, Data.ArmorLv[3]);
		// The upgrade effect and a cloned EF_Box0 appear at once, while sound 4 is expected only
		// after half a second of frames.
		Assert.True(armor.EF_UPGRADE_ALL[3].isPlaying);
		Assert.NotNull(GameObject.Find("EF_Box0(Clone)"));
		Assert.Equal("+1", armor.Label_Itemplus.text);
		Assert.Equal("GL_1_1", armor.Sprite_Armor_Inven[3].spriteName);
		Assert.Equal("GL_1_2", armor.Sprite_Armor_2.spriteName);
		// The first ability label shows the new bonus as "+2" in green, while the second turns
		// gray.
		Assert.Equal("+2", armor.Label_ItemAbility[0].text);
		Assert.Equal(Color.green, armor.Label_ItemAbility[0].color);
		Assert.Equal(Color.gray, armor.Label_ItemAbility[1].color);
		Assert.Equal("20+[99ff00]2", armor.Label_EndAbility[0].text);
		Assert.Equal("400", armor.Label_UpgradePrice.text);
		Assert.Equal(0, Played(4));
		Wait(0.5f);
		Assert.Equal(1, Played(4));
	}

	[Fact]
	public void ArmourUpgradeShortOfGoldOnlyRefusesAndMaxLevelShowsTheMarker()
	{
		// 199 is one gold short of armour 3's price of 200. Armour 0 starts at the maximum level,
		// so the screen opens on the max marker.
		Data.gold = 199;
		Data.ArmorLv[0] = DataBaseScript.instance.Equipment_UpgradeMaxLv;
		Armor_Script armor = Open<Armor_Script>("Equipment", "Armor");
		Assert.False(armor.Btn_Upgrade.activeSelf);
		Assert.True(armor.Btn_Upgrade_Max.activeSelf);
		Send("Armor", "SelectArmor", 3);
		Assert.True(armor.Btn_Upgrade.activeSelf);
		// Armour 3 is below the level cap but unaffordable, so its upgrade button shows dimmed to
		// 0.3.
		Assert.Equal(0.3f, armor.Sprite_Btn_Upgrade_Armor.alpha);
		Send("Armor", "toupgrade");
		// A full second of frames confirms that no delayed sound or effect follows a refused
		// upgrade.
		Wait(1);
		Assert.Equal(199, Data.gold);
		Assert.Equal(0, Data.ArmorLv[3]);
		Assert.Equal(1, Played(2));
		Assert.Equal(0, Played(4));
		Assert.False(armor.EF_UPGRADE_ALL[3].isPlaying);
	}

	[Fact]
	public void TabsAndPagesMoveWithTheirCounterAndArrows()
	{
		Armor_Script armor = Open<Armor_Script>("Equipment", "Armor");
		// Tab 3 is the helmet tab: the heading reads "Helmet", its tab sprite turns green and tab
		// 0's returns to white.
		Send("Armor", "toinven", 3);
		Assert.True(armor.UI_Inven[3].activeSelf);
		Assert.False(armor.UI_Inven[0].activeSelf);
		Assert.Equal("Helmet", armor.Label_Upsiede.text);
		Assert.Equal(Color.green, armor.Sprite_Button_Left[3].color);
		Assert.Equal(Color.white, armor.Sprite_Button_Left[0].color);
		Send("Armor", "toright_hel");
		Assert.Equal("2/2", armor.Label_Hel_Inven.text);
		Assert.True(armor.UI_Hel_Inven[1].activeSelf);
		Assert.False(armor.UI_Hel_Inven[0].activeSelf);
		Assert.False(armor.Hel_Btn_Right.activeSelf);
		Assert.True(armor.Hel_Btn_Left.activeSelf);
		// Paging through helmets leaves the shield pager at its own 1/2, so each kind keeps a
		// separate page.
		Assert.Equal("1/2", armor.Label_Sd_Inven.text);
		Send("Armor", "toleft_hel");
		Assert.Equal("1/2", armor.Label_Hel_Inven.text);
		Assert.False(armor.Hel_Btn_Left.activeSelf);
	}

	[Fact]
	public void ShieldAndHelmetButtonsShowOwnedOrLockedAndAClickPicks()
	{
		PlayerPrefs.SetInt("Skin_2", 1);
		Open<Armor_Script>("Equipment", "Armor");
		// The shield level is set after opening but before the tab switch, and the buttons shown
		// on that switch are expected to read "+3".
		Data.ShieldLv[0] = 3;
		Send("Armor", "toinven", 2);
		BTN_SHD owned = Get<BTN_SHD>("Shield0");
		BTN_SHD locked = Get<BTN_SHD>("Shield1");
		Assert.False(owned.Ob_Lock.activeSelf);
		Assert.Equal("+3", owned.Label_Lv.text);
		Assert.True(owned.Ob_Select.activeSelf);
		Assert.True(owned.Sprite_Flame.gameObject.activeSelf);
		// A shield that is not owned shows its lock, hides its level and fades its skin to 0.4
		// alpha.
		Assert.True(locked.Ob_Lock.activeSelf);
		Assert.False(locked.Label_Lv.gameObject.activeSelf);
		Assert.Equal(0.4f, locked.Sprite_Skin.alpha);
		// Clicking even a locked shield selects it: the shield state becomes 1 and the frame moves
		// from shield 0 to shield 1.
		Send("Shield1", "OnClick");
		Assert.Equal(1, Sd_ScirptBox.instance.State_Shd);
		Assert.True(locked.Sprite_Flame.gameObject.activeSelf);
		Assert.False(owned.Sprite_Flame.gameObject.activeSelf);
		Assert.False(locked.Ob_Select.activeSelf);

		Send("Armor", "toinven", 3);
		BTN_HELMET helmet = Get<BTN_HELMET>("Helmet1");
		Assert.True(helmet.Ob_Select.activeSelf);
		Assert.False(helmet.Sprite_Flame.gameObject.activeSelf);
		// The helmet click sets the helmet state to 1 and leaves the shield state where the
		// earlier click put it.
		Send("Helmet1", "OnClick");
		Assert.Equal(1, Helmet_ScirptBox.instance.State_Shd);
		Assert.Equal(1, Sd_ScirptBox.instance.State_Shd);
		Assert.True(helmet.Sprite_Flame.gameObject.activeSelf);
		// With ActiveSkin cleared, helmet 1's click is expected to leave the helmet state at 0,
		// the value helmet 0's click set.
		helmet.ActiveSkin = false;
		Send("Helmet0", "OnClick");
		Send("Helmet1", "OnClick");
		Assert.Equal(0, Helmet_ScirptBox.instance.State_Shd);
		Assert.False(helmet.Ob_Lock.activeSelf);
	}

	[Fact]
	public void SpecialUpgradesPayGemsUntilShortOrAtMax()
	{
		// 12 gems pay the 5-gem first special upgrade and leave 7. That is below the 10 shown for
		// the next level, so the second click is refused.
		Data.gem = 12;
		// Slot 7 at the maximum level puts the max marker on button 3 in place of its upgrade
		// button.
		Data.UpgradeLv[7] = DataBaseScript.instance.Speacial_UpgradeMaxLv;
		Upgrade_Speacial special = Open<Upgrade_Speacial>("Equipment", "Special");
		Assert.False(special.BTN_UPGRADE[3].activeSelf);
		Assert.True(special.BTN_UPGRADE_MAX[3].activeSelf);
		Send("Special", "Upgrade_SU_1");
		Assert.Equal(7, Data.gem);
		Singleton<DataManager>.Instance.LoadData();
		Assert.Equal(1, Data.UpgradeLv[4]);
		Assert.Equal("LV. 1", special.Label_LV_TEXT[0].text);
		Assert.Equal("Special\nAttack +2%", special.Label_INFOR_TEXT[0].text);
		Assert.Equal("10", special.Label_Price_Upgrade[0].text);
		// Button 0 dims to 0.3 because 7 gems no longer cover its price of 10, while button 1
		// stays at full alpha.
		Assert.Equal(0.3f, special.SPRITE_BTN_UPGRADE[0].alpha);
		Assert.Equal(1f, special.SPRITE_BTN_UPGRADE[1].alpha);
		Assert.Equal(1, Played(4));
		Assert.Equal("Upgrade complete!", EffectManager.instance.Label_SystemMessage.text);
		Assert.NotNull(GameObject.Find("EF_Box0(Clone)"));
		Send("Special", "Upgrade_SU_1");
		Assert.Equal(7, Data.gem);
		Assert.Equal(1, Data.UpgradeLv[4]);
		Assert.Equal(1, Played(2));
	}
}
