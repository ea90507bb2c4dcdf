/*
 * Tests for the stage-select map that open the "StageMap" scene through the shared GameTest
 * helpers, set the cleared-stage counters, then check the castle and stage buttons' sprites,
 * labels and flags and what a click changes. Receiver is attached beside a button or map object to
 * catch the stage or star count sent to it by message. Each test sets its Data fields before
 * calling Open, since the buttons read them when shown.
 */
using UnityEngine;
using Xunit;

public class StageMapTests : GameTest
{
	// Takes what the buttons send.
	class Receiver : MonoBehaviour
	{
		/// <summary>
		/// Stays -1 when nothing is sent, which the locked-stage click checks.
		/// </summary>
		public int received = -1;

		void SetStar(int stars)
		{
			received = stars;
		}

		void SelectStage(int stage)
		{
			received = stage;
		}
	}

	[Fact]
	public void CastleAreasOpenByStagesClearedAndAClickPicksAnOpenOne()
	{
		// With 15 stages cleared, Castle0 is cleared, Castle1 is the open boss castle labelled
		// "2", and Castle2 is locked.
		Data.Maxstageclear = 15;
		SelectMap_New map = Open<SelectMap_New>("StageMap", "SelectMap");
		BTN_MS_Castle cleared = Get<BTN_MS_Castle>("Castle0");
		BTN_MS_Castle open = Get<BTN_MS_Castle>("Castle1");
		BTN_MS_Castle locked = Get<BTN_MS_Castle>("Castle2");
		Assert.True(cleared.OB_CLEAR.activeSelf);
		Assert.True(cleared.OB_PORTAL.activeSelf);
		Assert.Equal("2", open.Label_Stage.text);
		Assert.True(open.OB_BOSS.activeSelf);
		Assert.False(open.OB_PORTAL.activeSelf);
		Assert.True(locked.OB_LOCK.activeSelf);
		Assert.False(locked.this_btn.activeSelf);
		Assert.False(locked.Label_Stage.gameObject.activeSelf);
		// Added before the click so the star counts sent on the click land here: 3 for the cleared
		// castle and 2 for the open one.
		Receiver stars0 = cleared.StarOb.AddComponent<Receiver>();
		Receiver stars1 = open.StarOb.AddComponent<Receiver>();

		Send("Castle1", "OnClick");
		Assert.Equal(1, map.MAPNUM);
		Assert.True(open.OB_PORTAL.activeSelf);
		Assert.False(cleared.OB_PORTAL.activeSelf);
		Assert.Equal(3, stars0.received);
		Assert.Equal(2, stars1.received);
		// A locked castle leaves MAPNUM at 1, and Played(2) reports 1.
		Send("Castle2", "OnClick");
		Assert.Equal(1, map.MAPNUM);
		Assert.Equal(1, Played(2));
	}

	[Fact]
	public void CastlesReadTheMapsDifficultyAndItsStarThresholds()
	{
		Data.Maxstageclear = 40;
		Data.Maxstageclear_hard = 11;
		// On difficulty 2, Castle1 reads Maxstageclear_hard instead of Maxstageclear.
		SelectMap_New.Difficult_Int = 2;
		Open<SelectMap_New>("StageMap", "SelectMap");
		BTN_MS_Castle castle = Get<BTN_MS_Castle>("Castle1");
		Assert.False(Get<BTN_MS_Castle>("Castle2").this_btn.activeSelf);
		Assert.False(Get<BTN_MS_Castle>("Castle0").OB_PORTAL.activeSelf);
		Receiver stars = castle.StarOb.AddComponent<Receiver>();
		// Paired by index: with 11 hard stages cleared Castle1 gets 0 stars, with 12 or 14 it gets
		// 1, with 15 or 18 it gets 2, and with 19 it gets 3.
		int[] cleared = { 11, 12, 14, 15, 18, 19 };
		int[] expected = { 0, 1, 1, 2, 2, 3 };
		for (int i = 0; i < cleared.Length; i++)
		{
			Data.Maxstageclear_hard = cleared[i];
			// Turning the castle off and on makes it send its star count again.
			castle.gameObject.SetActive(false);
			castle.gameObject.SetActive(true);
			Assert.Equal(expected[i], stars.received);
		}
		PlayerPrefs.SetInt("DIFFICULT", 2);
		Send("Castle1", "OnClick");
		Assert.True(castle.OB_PORTAL.activeSelf);
	}

	[Fact]
	public void StageButtonsShowTheNextStageClearedAndLocked()
	{
		// With 3 cleared, Stage3 is green, Stage4 is the blue next stage, and Stage5 is locked.
		Data.Maxstageclear = 3;
		Receiver map = Open<SelectMap_New>("StageMap", "SelectMap").gameObject.AddComponent<Receiver>();
		BTN_STAGE_N cleared = Get<BTN_STAGE_N>("Stage3");
		BTN_STAGE_N next = Get<BTN_STAGE_N>("Stage4");
		BTN_STAGE_N locked = Get<BTN_STAGE_N>("Stage5");
		Assert.Equal("1-3", cleared.Label_Stage.text);
		Assert.Equal("BOSS", Get<BTN_STAGE_N>("Stage10").Label_Stage.text);
		Assert.Equal("ButtonPressed_Green", cleared.Sprite_Btn.spriteName);
		Assert.True(cleared.OB_CLEAR.activeSelf);
		Assert.Equal("ButtonPressed_Blue", next.Sprite_Btn.spriteName);
		Assert.True(next.OB_FIGHT.activeSelf);
		Assert.Equal("ButtonDefault", locked.Sprite_Btn.spriteName);
		Assert.True(locked.OB_LOCK.activeSelf);
		Send("Stage5", "OnClick");
		Assert.Equal(-1, map.received);
		Assert.Equal(1, Played(2));
		Send("Stage4", "OnClick");
		Assert.Equal(4, map.received);
	}

	[Fact]
	public void OlderStageButtonsOpenThroughTheStageAfterTheHighestCleared()
	{
		Data.Maxstageclear = 9;
		// With 1 normal stage cleared on difficulty 1, old stages open up to 2, so OldStage3 is
		// grey.
		Data.Maxstageclear_normal = 1;
		SelectMap_New.Difficult_Int = 1;
		Receiver map = Open<SelectMap_New>("StageMap", "SelectMap").gameObject.AddComponent<Receiver>();
		Assert.Equal("Btn_SS", Get<UIButtonMessageStage>("OldStage2").Sprite_Btn.spriteName);
		Assert.Equal("Btn_SS_Gray", Get<UIButtonMessageStage>("OldStage3").Sprite_Btn.spriteName);
		Assert.Equal("3", Get<UIButtonMessageStage>("OldStage3").Label_Stage.text);
		Send("OldStage3", "OnClick");
		Assert.Equal(1, Played(2));
		Send("OldStage2", "OnClick");
		Assert.Equal(2, map.received);
	}
}
