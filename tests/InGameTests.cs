/*
 * Checks the in-game level panel, the experience-to-level thresholds, the music and effect mute
 * settings, the damage label and the lobby notice. Each reads its input from the shared game data
 * or from PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class InGameTests : GameTest
{
	[Fact]
	public void LevelPanelShowsTheExpInTheLevel()
	{
		// 450 exp falls in level 2, which runs from 300 to 800, so 150 of 500 fills the bar to
		// 0.3.
		Data.playerExp = 450;
		PlayerInfor_Ingame info = Open<PlayerInfor_Ingame>("InGame", "PlayerInfor");
		Assert.Equal("150 / 500", info.PlayerExp.text);
		Assert.Equal(0.3f, info.ExpBar.value);
		Assert.Equal(2, Data.playerLevel);
		// From 89900 up, level 30 is the cap, so the panel shows the max marker and a full bar.
		Data.playerExp = 89900;
		info.SetUI_INFOR();
		Assert.Equal("(MAX LV)", info.PlayerExp.text);
		Assert.Equal(1f, info.ExpBar.value);
		Assert.Equal(30, Data.playerLevel);
	}

	[Fact]
	public void LevelsStartAtTheirThresholdsUpToTheCap()
	{
		Open<LV_Manager>("InGame", "LV_Manager");
		// Each level begins exactly at its threshold: 299 is still level 1, 300 is level 2, 800 is
		// level 3, 89899 is level 29, and anything higher stays at 30.
		double[] exp = { 0, 299, 300, 799, 800, 89899, 1e9 };
		int[] level = { 1, 1, 2, 2, 3, 29, 30 };
		for (int i = 0; i < exp.Length; i++) Assert.Equal(level[i], LV_Manager.instance.lv_Cal(exp[i]));
	}

	[Fact]
	public void MusicAndEffectsFollowTheirSettings()
	{
		InGameBgm bgm = Open<InGameBgm>("InGame", "Bgm");
		Assert.Equal(1, bgm.thisaudio.playCount);
		Assert.False(bgm.thisaudio.mute);
		Assert.False(Get<AudioSource>("EffectSound").mute);
		Send("Bgm", "OFFBGM");
		Assert.True(bgm.thisaudio.mute);

		// With both settings stored, reopening still starts the music once but muted, and mutes
		// the effect source along with effect 0 when it plays.
		PlayerPrefs.SetInt("bgmoff", 1);
		PlayerPrefs.SetInt("effectoff", 1);
		bgm = Open<InGameBgm>("InGame", "Bgm");
		Assert.Equal(1, bgm.thisaudio.playCount);
		Assert.True(bgm.thisaudio.mute);
		Assert.True(Get<AudioSource>("EffectSound").mute);
		EffectManager.instance.AudioPlay(0);
		Assert.True(EffectManager.instance.Audio_Effect[0].mute);
	}

	[Fact]
	public void DamageNumberShowsOnItsTextMesh()
	{
		DamageText_Script damage = Open<DamageText_Script>("InGame", "DamageText");
		Send("DamageText", "SetDamageText", 123);
		Assert.Equal("123", damage.Label_DamageTextLabel.text);
	}

	[Fact]
	public void LobbyShowsTheSavedNotice()
	{
		PlayerPrefs.SetString("NOTICE1", "Double gold weekend");
		Assert.Equal("Double gold weekend", Open<Lobby_Event>("Lobby", "Notice").Label_Event.text);
	}
}
