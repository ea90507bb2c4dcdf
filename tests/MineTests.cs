/*
 * Runs the gem mine screen: starting the mine, the timed gem stream, taps that speed it up, and
 * collecting. MineManager's singleton state (Mine_Active, GetGem, MaxGetGem and StreamInterval)
 * outlives a level load, so tests set it before Open to begin in a given state. Mined gems are
 * also kept in PlayerPrefs under MineGem.
 */
using UnityEngine;
using Xunit;

public class MineTests : GameTest
{
	[Fact]
	public void StartingMakesTheMineActive()
	{
		Mine_Script mine = Open<Mine_Script>("Mine", "Mine");
		Assert.True(mine.BTN_START.activeSelf);
		Send("Mine", "tostart");
		Assert.True(MineManager.Instance.Mine_Active);
		Assert.Equal("Start_Mine", mine.MinerAni.lastTrigger);
		Assert.Equal(1, Played(0));
		Assert.False(mine.BTN_START.activeSelf);
		Assert.True(mine.BTN_GETGEM.activeSelf);
	}

	[Fact]
	public void GemsAreMinedOnePerIntervalUpToTheCap()
	{
		MineManager.Instance.MaxGetGem = 2;
		Mine_Script mine = Open<Mine_Script>("Mine", "Mine");
		// Forty seconds before starting yield nothing, since the mine only counts while it is
		// active.
		Wait(40);
		Assert.Equal(0, MineManager.Instance.GetGem);
		Send("Mine", "tostart");
		// At 29.5 seconds the label still reads 29 of 30, and the next quarter second brings the
		// first gem, so one gem arrives every 30 seconds.
		Wait(29.5f);
		Assert.Equal(0, MineManager.Instance.GetGem);
		Assert.Equal("29 / 30", mine.LABEL_REGENGEM.text);
		Wait(0.25f);
		Assert.Equal(1, PlayerPrefs.GetInt("MineGem"));
		Assert.Equal("1", mine.LABEL_GETGEM.text);
		Assert.Equal(Color.white, mine.LABEL_GETGEM.color);
		// A hundred more seconds would be worth three gems, but the cap of 2 holds: the label
		// shows Max(2), the count turns red, and tapping adds nothing.
		Wait(100);
		Assert.Equal(2, MineManager.Instance.GetGem);
		Assert.Equal("Max(2)", mine.LABEL_MAXGEM.text);
		Assert.Equal(Color.red, mine.LABEL_GETGEM.color);
		Send("Mine", "touch_mine");
		Assert.Equal(2, MineManager.Instance.GetGem);
	}

	[Fact]
	public void TappingBringsTheNextGemCloserOnAnActiveMine()
	{
		Open<Mine_Script>("Mine", "Mine");
		Send("Mine", "touch_mine");
		Assert.Equal(0, Played(6));
		Assert.Null(GameObject.Find("EF_HIT(Clone)"));
		Send("Mine", "tostart");
		float before = MineManager.Instance.StreamInterval;
		// Sent without the trailing frame so the interval is read before the next update changes
		// it; one tap adds exactly 1.
		GameObject.Find("Mine").SendMessage("touch_mine");
		Assert.Equal(before + 1, MineManager.Instance.StreamInterval);
		Assert.Equal(1, Played(6));
		Assert.NotNull(GameObject.Find("EF_HIT(Clone)"));
	}

	[Fact]
	public void CollectingAddsTheSavedGemsAndEndsTheMine()
	{
		Data.gem = 5;
		Singleton<DataManager>.Instance.SaveData();
		Data.gem = 1000;
		// Starting active with 3 gems opens on the Start_Mine trigger. Collecting adds them to the
		// saved 5 gems rather than the unsaved 1000, and to potions as well.
		MineManager.Instance.Mine_Active = true;
		MineManager.Instance.GetGem = 3;
		Mine_Script mine = Open<Mine_Script>("Mine", "Mine");
		Assert.Equal("Start_Mine", mine.MinerAni.lastTrigger);
		Send("Mine", "GetGem");
		Singleton<DataManager>.Instance.LoadData();
		Assert.Equal(8, Data.gem);
		Assert.Equal(3, Data.PotionHave);
		Assert.Equal(0, PlayerPrefs.GetInt("MineGem"));
		Assert.Equal(1, PlayerPrefs.GetInt("FirstMineGet"));
		Assert.False(MineManager.Instance.Mine_Active);
		Assert.Equal("End_Mine", mine.MinerAni.lastTrigger);
		Assert.Equal(1, Played(1));
		// A second collect on the ended mine plays no sound.
		Send("Mine", "GetGem");
		Assert.Equal(1, Played(1));
	}

	[Fact]
	public void CollectingAHundredGemsOrMoreAddsThemToPotionsAlone()
	{
		// A stock of 100 gems goes to potions alone, so the gem count stays 0.
		MineManager.Instance.Mine_Active = true;
		MineManager.Instance.GetGem = 100;
		Open<Mine_Script>("Mine", "Mine");
		Send("Mine", "GetGem");
		Assert.Equal(0, Data.gem);
		Assert.Equal(100, Data.PotionHave);
		Send("Mine", "tolobby");
		Assert.Equal("Lobby", Application.requestedLevel);
	}
}
