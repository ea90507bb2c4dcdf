/*
 * Drives the crafting screen through the messages its buttons send, then reads back the page
 * counter, tab highlights, recipe preview, material rows and craft outcome. Each test starts from
 * the empty save GameTest prepares. Material counts go into the shared game data before the Craft
 * level opens, so the screen sees them when it first builds its display. Crafting results are
 * checked after LoadData, so they must have been saved and not only changed in memory.
 */
using UnityEngine;
using Xunit;

public class CraftTests : GameTest
{
	[Fact]
	public void BrowsingMovesPagesAndATabOpensOnItsFirst()
	{
		// Opening starts on page 1 of 2, and the left arrow is hidden because there is no earlier
		// page.
		Craft_Script craft = Open<Craft_Script>("Craft", "Craft");
		Assert.Equal("1/2", craft.Label_rl.text);
		Assert.False(craft.btn_left.activeSelf);
		Send("Craft", "toright");
		Assert.Equal("2/2", craft.Label_rl.text);
		Assert.True(craft.INVEN_SKIN[1].activeSelf);
		Assert.False(craft.INVEN_SKIN[0].activeSelf);
		Assert.False(craft.btn_right.activeSelf);
		Assert.True(craft.btn_left.activeSelf);
		// Switching to tab 1 resets the counter to 1/2, shows that tab's panel and tints its tab
		// sprite green.
		Send("Craft", "toinven", 1);
		Assert.Equal("1/2", craft.Label_rl.text);
		Assert.True(craft.UI_INVEN[1].activeSelf);
		Assert.False(craft.UI_INVEN[0].activeSelf);
		Assert.Equal(Color.green, craft.Sprite_Tap[1].color);
		// Tab 4 is expected to hold a single page, so neither arrow shows.
		Send("Craft", "toinven", 4);
		Assert.False(craft.btn_left.activeSelf || craft.btn_right.activeSelf);
	}

	[Fact]
	public void PickingARecipeShowsItsItemAndMaterialsOfItsCategory()
	{
		// Six of material 2 meets the shield recipe's first need exactly, so that row reads "6 /
		// 6" in green. The second row, with none owned, reads "0 / 4" in red.
		Data.material[2] = 6;
		Craft_Script craft = Open<Craft_Script>("Craft", "Craft");
		Assert.Equal("PS2", craft.Sprite_Item.spriteName);
		Send("Craft", "toinven", 1);
		Send("Craft", "toselect", 2);
		Assert.Equal("s2", craft.Sprite_Item.spriteName);
		Assert.Equal("Golden Shield", craft.Label_Name.text);
		Assert.Equal("m_2", craft.Sprite_Material[0].spriteName);
		Assert.Equal("6 / 6", craft.Label_Material_Numb[0].text);
		Assert.Equal(Color.green, craft.Label_Material_Numb[0].color);
		Assert.Equal("0 / 4", craft.Label_Material_Numb[1].text);
		Assert.Equal(Color.red, craft.Label_Material_Numb[1].color);
		Assert.True(craft.BTN_CRAFT.activeSelf);
		// While a material is short, the craft button stays visible but is dimmed to 0.35 alpha.
		// It shows 1 when every material is covered, as in the next test.
		Assert.Equal(0.35f, craft.Sprite_CraftSp.alpha);
		Send("Craft", "toinven", 2);
		Send("Craft", "toselect", 1);
		Assert.Equal("c1", craft.Sprite_Item.spriteName);
		Assert.Equal("Iron Helmet", craft.Label_Name.text);
		Send("Craft", "toinven", 3);
		Send("Craft", "toselect", 2);
		Assert.Equal("Angel Wings", craft.Label_Name.text);
	}

	[Fact]
	public void CraftingSpendsMaterialsAndOwnsTheItem()
	{
		// Six, three and one of materials 1 to 3 leave 1, 0 and 0 after crafting on tab 2, so that
		// recipe takes 5, 3 and 1.
		Data.material[1] = 6;
		Data.material[2] = 3;
		Data.material[3] = 1;
		Craft_Script craft = Open<Craft_Script>("Craft", "Craft");
		Assert.Equal(1f, craft.Sprite_CraftSp.alpha);
		Send("Craft", "toinven", 2);
		Send("Craft", "tocraft");
		Singleton<DataManager>.Instance.LoadData();
		Assert.Equal(new int[] { 1, 0, 0 }, new int[] { Data.material[1], Data.material[2], Data.material[3] });
		Assert.True(Data.SkinHave[1]);
		Assert.True(craft.UI_INVEN[0].activeSelf);
		Assert.True(craft.BTN_HAVE.activeSelf);
		Assert.False(craft.BTN_CRAFT.activeSelf);
		// Sound 1 marks a successful craft. The short case below plays sound 2 instead and leaves
		// both the materials and ownership untouched.
		Assert.Equal(1, Played(1));
		Assert.Equal("Crafting complete!", EffectManager.instance.Label_SystemMessage.text);
	}

	[Fact]
	public void CraftingShortOfMaterialsChangesNothing()
	{
		Data.material[1] = 9;
		Open<Craft_Script>("Craft", "Craft");
		Send("Craft", "toselect", 2);
		Send("Craft", "tocraft");
		Assert.Equal(9, Data.material[1]);
		Assert.False(Data.SkinHave[2]);
		Assert.Equal(1, Played(2));
		Assert.Equal(0, Played(1));
	}
}
