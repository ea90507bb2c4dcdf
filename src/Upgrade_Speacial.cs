/*
 * Runs four gem-priced upgrades whose panel slots 0 to 3 map to UpgradeLv entries 4 to 7 in the
 * saved game data. Start reads the shared level cap, then SetUI fetches each price for the same 4
 * to 7 index. SetUI also writes the level, effect and price labels, fades unaffordable buttons and
 * calls CheckButton. Each Upgrade_SU handler spends gems, raises one level, saves and calls SetUI
 * again, so prices and buttons follow the new level.
 */
using UnityEngine;

public class Upgrade_Speacial : MonoBehaviour {
	
	/// <summary>
	/// Level cap shared by all four upgrades, set in Start before the first SetUI.
	/// </summary>
	private 	int 	MaxLv_This;
	
	public 		UILabel[] 		Label_LV_TEXT = new UILabel[4];
	public 		UILabel[] 		Label_INFOR_TEXT = new UILabel[4];
	public 		UILabel[] 		Label_Price_Upgrade = new UILabel[4];
	
	public 		GameObject[]	BTN_UPGRADE = new GameObject[4];
	public 		GameObject[]	BTN_UPGRADE_MAX = new GameObject[4];
	public 		UISprite[]		SPRITE_BTN_UPGRADE = new UISprite[4];
	
	/// <summary>
	/// Gem cost of each panel slot's next level, refilled by every SetUI call.
	/// </summary>
	private 	int[] 			Price_Upgrade = new int[4];
	
	
	
	void Start () {
		
		MaxLv_This = DataBaseScript.instance.Speacial_UpgradeMaxLv;
		
		SetUI ();
	}
	
	/// <summary>
	/// Price_Upgrade must be filled first, because the alpha loop below reads it.
	/// </summary>
	void SetUI () {
		
		Price_Upgrade[0] = DataBaseScript.instance.DataGet_Upgrade_Price_Gem (4);
		Price_Upgrade[1] = DataBaseScript.instance.DataGet_Upgrade_Price_Gem (5);
		Price_Upgrade[2] = DataBaseScript.instance.DataGet_Upgrade_Price_Gem (6);
		Price_Upgrade[3] = DataBaseScript.instance.DataGet_Upgrade_Price_Gem (7);
		
		Label_LV_TEXT[0].text = "LV. " + Singleton< DataManager >.Instance.gameData.UpgradeLv[4];
		Label_LV_TEXT[1].text = "LV. " + Singleton< DataManager >.Instance.gameData.UpgradeLv[5];
		Label_LV_TEXT[2].text = "LV. " + Singleton< DataManager >.Instance.gameData.UpgradeLv[6];
		Label_LV_TEXT[3].text = "LV. " + Singleton< DataManager >.Instance.gameData.UpgradeLv[7];
	
		// Each info line is a heading, a newline, then a stat name with the current percentage
		// from DataGet_Upgrade_Data. The fourth line uses language keys 3 and 4 for its heading
		// and stat instead of 77.
		Label_INFOR_TEXT[0].text = DataTableManager.Instance.GetLanguageData(77)+"\n"+DataTableManager.Instance.GetLanguageData(20) + " +" + DataBaseScript.instance.DataGet_Upgrade_Data (4) + "%";
		
		Label_INFOR_TEXT[1].text = DataTableManager.Instance.GetLanguageData(77)+"\n"+DataTableManager.Instance.GetLanguageData(104) + " +" + DataBaseScript.instance.DataGet_Upgrade_Data (5) + "%";
		
		Label_INFOR_TEXT[2].text = DataTableManager.Instance.GetLanguageData(77)+"\n"+DataTableManager.Instance.GetLanguageData(22) + " +" + DataBaseScript.instance.DataGet_Upgrade_Data (6) + "%";
		
		Label_INFOR_TEXT[3].text = DataTableManager.Instance.GetLanguageData(3)+"\n"+DataTableManager.Instance.GetLanguageData(4) + " +" + DataBaseScript.instance.DataGet_Upgrade_Data (7) + "%";
		
		// Gem prices are formatted with the same helper used for gold prices.
		Label_Price_Upgrade[0].text = "" + DataBaseScript.instance.Get_String_Number_Gold (Price_Upgrade[0]);
		Label_Price_Upgrade[1].text = "" + DataBaseScript.instance.Get_String_Number_Gold (Price_Upgrade[1]);
		Label_Price_Upgrade[2].text = "" + DataBaseScript.instance.Get_String_Number_Gold (Price_Upgrade[2]);
		Label_Price_Upgrade[3].text = "" + DataBaseScript.instance.Get_String_Number_Gold (Price_Upgrade[3]);
		
		// A button is drawn at 0.3 alpha when gems fall short of its price; it stays clickable,
		// and the handlers check again.
		for ( int a = 0 ; a < Price_Upgrade.Length ; a++ ) {
			if ( Singleton< DataManager >.Instance.gameData.gem >= Price_Upgrade[a] ) {
				SPRITE_BTN_UPGRADE[a].alpha = 1;
			} else {
				SPRITE_BTN_UPGRADE[a].alpha = 0.3f;
			}
		}
		
		
		CheckButton ();
	}
	
	/// <summary>
	/// For each upgrade, shows the upgrade button below MaxLv_This and the max button at or above
	/// it. With a cap of 20, level 19 can upgrade and level 20 shows max.
	/// </summary>
	void CheckButton () {
		int mlv0 = Singleton< DataManager >.Instance.gameData.UpgradeLv[4];
		int mlv1 = Singleton< DataManager >.Instance.gameData.UpgradeLv[5];
		int mlv2 = Singleton< DataManager >.Instance.gameData.UpgradeLv[6];
		int mlv3 = Singleton< DataManager >.Instance.gameData.UpgradeLv[7];
		
		if ( mlv0 < MaxLv_This ) {
			BTN_UPGRADE[0].SetActive (true);
			BTN_UPGRADE_MAX[0].SetActive (false);
		} else {
			BTN_UPGRADE[0].SetActive (false);
			BTN_UPGRADE_MAX[0].SetActive (true);
		}
		
		if ( mlv1 < MaxLv_This ) {
			BTN_UPGRADE[1].SetActive (true);
			BTN_UPGRADE_MAX[1].SetActive (false);
		} else {
			BTN_UPGRADE[1].SetActive (false);
			BTN_UPGRADE_MAX[1].SetActive (true);
		}
		
		if ( mlv2 < MaxLv_This ) {
			BTN_UPGRADE[2].SetActive (true);
			BTN_UPGRADE_MAX[2].SetActive (false);
		} else {
			BTN_UPGRADE[2].SetActive (false);
			BTN_UPGRADE_MAX[2].SetActive (true);
		}
		
		if ( mlv3 < MaxLv_This ) {
			BTN_UPGRADE[3].SetActive (true);
			BTN_UPGRADE_MAX[3].SetActive (false);
		} else {
			BTN_UPGRADE[3].SetActive (false);
			BTN_UPGRADE_MAX[3].SetActive (true);
		}
	}
	
	/// <summary>
	/// Buys the UpgradeLv[4] step for Price_Upgrade[0] gems; Upgrade_SU_2 to 4 do the same for
	/// entries 5 to 7 with prices 1 to 3. Only gems are tested, and the cap is kept by CheckButton
	/// hiding the button at max. Short of gems, only sound 2 plays.
	/// </summary>
	void Upgrade_SU_1 () {
		if ( Singleton< DataManager >.Instance.gameData.gem >= Price_Upgrade[0] ) {
			Singleton< DataManager >.Instance.gameData.gem -= Price_Upgrade[0];
			Singleton< DataManager >.Instance.gameData.UpgradeLv[4]++;
			// Saved before SetUI, so the stored data already holds the spent gems and the new
			// level.
			Singleton< DataManager >.Instance.SaveData ();
			
			// Reloads the price for the new level and refreshes the buttons.
			SetUI ();
			
			EffectManager.instance.AudioPlay (4);
			
			EffectManager.instance.SystemMessage (DataTableManager.Instance.GetLanguageData(156), 1);
							
			UIEF_P_Script.instance.Make_EF_Box (0);
			
		} else {
			EffectManager.instance.AudioPlay (2);
		}
	}
	
	void Upgrade_SU_2 () {
		if ( Singleton< DataManager >.Instance.gameData.gem >= Price_Upgrade[1] ) {
			Singleton< DataManager >.Instance.gameData.gem -= Price_Upgrade[1];
			Singleton< DataManager >.Instance.gameData.UpgradeLv[5]++;
			Singleton< DataManager >.Instance.SaveData ();
			
			SetUI ();
			
			EffectManager.instance.AudioPlay (4);
			
			EffectManager.instance.SystemMessage (DataTableManager.Instance.GetLanguageData(156), 1);
							
			UIEF_P_Script.instance.Make_EF_Box (0);
			
		} else {
			EffectManager.instance.AudioPlay (2);
		}
	}
	
	void Upgrade_SU_3 () {
		if ( Singleton< DataManager >.Instance.gameData.gem >= Price_Upgrade[2] ) {
			Singleton< DataManager >.Instance.gameData.gem -= Price_Upgrade[2];
			Singleton< DataManager >.Instance.gameData.UpgradeLv[6]++;
			Singleton< DataManager >.Instance.SaveData ();
			
			SetUI ();
			
			EffectManager.instance.AudioPlay (4);
			
			EffectManager.instance.SystemMessage (DataTableManager.Instance.GetLanguageData(156), 1);
							
			UIEF_P_Script.instance.Make_EF_Box (0);
			
		} else {
			EffectManager.instance.AudioPlay (2);
		}
	}
	
	void Upgrade_SU_4 () {
		if ( Singleton< DataManager >.Instance.gameData.gem >= Price_Upgrade[3] ) {
			Singleton< DataManager >.Instance.gameData.gem -= Price_Upgrade[3];
			Singleton< DataManager >.Instance.gameData.UpgradeLv[7]++;
			Singleton< DataManager >.Instance.SaveData ();
			
			SetUI ();
			
			EffectManager.instance.AudioPlay (4);
			
			EffectManager.instance.SystemMessage (DataTableManager.Instance.GetLanguageData(156), 1);
							
			UIEF_P_Script.instance.Make_EF_Box (0);
			
		} else {
			EffectManager.instance.AudioPlay (2);
		}
	}
	
}
