/*
 * Credits offerwall rewards through the plugin's pending-reward queue and RewardManager, and shows
 * the screen listing reward lines. Each reward carries its keys, so one already credited is
 * refused when it comes again.
 */
using IgaworksUnityAOS;
using UnityEngine;
using Xunit;

public class RewardTests : GameTest
{
	[Fact]
	public void APendingOfferwallRewardIsCreditedOnce()
	{
		IgaworksUnityPluginAOS.AddPendingReward("c1", "Install", "300", "cv1", "key1");
		string log = Logged(IgaworksUnityPluginAOS.CloseOfferwall);
		Singleton<DataManager>.Instance.LoadData();
		Assert.Equal(300, Data.gold);
		Assert.Equal("Gold +300", RewardManager.instance.DebugText[0]);
		Assert.True(RewardManager.instance.ShowText);
		Assert.Contains("isSuccess >>>>> True", log);

		// The repeated key1 reward is skipped and only the new 50 is added, giving 350. DebugText
		// lists the newest line first.
		IgaworksUnityPluginAOS.AddPendingReward("c1", "Install", "300", "cv1", "key1");
		IgaworksUnityPluginAOS.AddPendingReward("c2", "Play", "50", "cv2", "key2");
		Logged(IgaworksUnityPluginAOS.CloseOfferwall);
		Assert.Equal(350, Data.gold);
		Assert.Equal("Gold +50", RewardManager.instance.DebugText[0]);
		Assert.Equal("Gold +300", RewardManager.instance.DebugText[1]);
		Assert.Contains("isSuccess >>>>> False", Logged(() => IgaworksUnityPluginAOS.Common.didGiveRewardItem("cv1", "key1")));

		GameObject.Find("Offerwall").GetComponent<Adpopcon_Listener>().TestMode = true;
		Engine.Frame(0.25f);
		Assert.Equal(new string[] { "650" }, GUI.labels);
	}

	[Fact]
	public void RewardScreenShowsTheLinesAndGoesBack()
	{
		for (int gold = 1; gold <= 11; gold++) GameObject.Find("RewardManager").SendMessage("GetGold", gold);
		RewardScene reward = Open<RewardScene>("Reward", "Reward");
		Assert.Equal("Gold +11", reward.Label_Reard[0].text);
		Assert.Equal("Gold +2", reward.Label_Reard[9].text);
		Assert.Equal(66, Data.gold);
		// Toback clears ShowText without requesting a level; only Escape on the following frame
		// asks for the Lobby.
		Send("Reward", "Toback");
		Assert.False(RewardManager.instance.ShowText);
		Assert.Null(Application.requestedLevel);
		Input.keyDown = KeyCode.Escape;
		Engine.Frame(0.25f);
		Assert.Equal("Lobby", Application.requestedLevel);
	}
}
