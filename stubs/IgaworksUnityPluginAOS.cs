// Stand-in for the offerwall ad SDK's Android plug-in: no ad service is reached. It keeps the
// service's pending rewards, none unless a test adds one, and answers through the delegates that
// the game sets.
using System.Collections.Generic;

namespace IgaworksUnityAOS
{
	public static class IgaworksUnityPluginAOS
	{
		public delegate void onClosedOfferwallPage();
		public delegate void onGetRewardInfo(string campaignkey, string campaignname, string quantity, string cv, string rewardkey);
		public delegate void onDidGiveRewardItemRequestResult(bool isSuccess, string rewardkey);

		public static onClosedOfferwallPage OnClosedOfferwallPage;
		public static onGetRewardInfo OnGetRewardInfo;
		public static onDidGiveRewardItemRequestResult OnDidGiveRewardItemRequestResult;

		// Each: campaignkey, campaignname, quantity, cv, rewardkey.
		static readonly List<string[]> pendingRewards = new List<string[]>();

		public static void InitPlugin()
		{
		}

		// A test's own call: the service holds a reward for the player.
		public static void AddPendingReward(string campaignkey, string campaignname, string quantity, string cv, string rewardkey)
		{
			pendingRewards.Add(new string[] { campaignkey, campaignname, quantity, cv, rewardkey });
		}

		// The player closes the offerwall page.
		public static void CloseOfferwall()
		{
			OnClosedOfferwallPage();
		}

		public static class Common
		{
			public static void startApplication()
			{
			}

			public static void setClientRewardEventListener()
			{
			}

			public static void getClientPendingRewardItems()
			{
				foreach (string[] reward in pendingRewards.ToArray())
					OnGetRewardInfo(reward[0], reward[1], reward[2], reward[3], reward[4]);
			}

			// Settles a pending reward: true when there was one to settle.
			public static void didGiveRewardItem(string cv, string rewardkey)
			{
				int settled = pendingRewards.RemoveAll(reward => reward[3] == cv && reward[4] == rewardkey);
				OnDidGiveRewardItemRequestResult(settled > 0, rewardkey);
			}
		}

		public static class Adpopcorn
		{
			public static void setAdpopcornOfferwallEventListener()
			{
			}
		}
	}
}
