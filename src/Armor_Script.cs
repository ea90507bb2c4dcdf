/*
 * Drives an equipment screen made of tabbed panels: an armour upgrade view for several slots, plus
 * four paged skin lists whose index fields pick the page shown. Awake reads the level cap and, on
 * a first run, grants item 0 of each owned-item list. Start then resets the tab, the selection and
 * the page indices before it builds each view. SetUI reads the selected slot's level from the
 * saved game data and asks DataBaseScript for its stats and price. It stores that price in
 * Price_Upgrade, which toupgrade and Check_Upgrade_Btn_Alpha compare with gold. Each handler
 * changes one index and rebuilds the matching view.
 */
using UnityEngine;
using System.Collections;

public class Armor_Script : MonoBehaviour {
	
	/// <summary>
	/// Highest level that has its own sprite, per armour slot. SetSprite clamps the level to this
	/// value, so levels past it reuse the last image.
	/// </summary>
	public 		int[] 		LimitImg; //장비 업글..
	
	/// <summary>
	/// Selected armour slot. It indexes ArmorLv, Sprite_Inven and EF_UPGRADE_ALL, so it must be
	/// valid for all of them.
	/// </summary>
	[HideInInspector] public 	int 		Armor_State;
	
	public 		GameObject[]	UI_INFORALL;
	
	public 		UILabel[]	Label_EndAbility;
	public 		UILabel[]	Label_ItemAbility;
	public 		UILabel 	Label_ItemName;
	public 		UILabel 	Label_Itemplus;
	
	public 		UILabel[] 	Label_ItemPlus_inven;
	public 		UISprite[] 	Sprite_Inven;
	public 		UILabel 	Label_UpgradePrice;
	
	public 		UISprite[]		Sprite_Armor_Inven;
	public 		UISprite 		Sprite_Armor_1;
	public 		UISprite 		Sprite_Armor_2;
	
	public 		GameObject 		Btn_Upgrade;
	public 		GameObject 		Btn_Upgrade_Max;
	/// <summary>
	/// Gold cost of the selected slot's next level, refreshed by every SetUI call.
	/// </summary>
	[HideInInspector] public 		int 			Price_Upgrade;
	[HideInInspector] public 		int 			Max_Upgrade;
	
	public 		UISprite 		Sprite_Btn_Upgrade_Armor;
	public 		ParticleSystem[] EF_UPGRADE_ALL;
	
	public 		UISprite[] 		Sprite_Button_Left;
	public 		GameObject[] 	UI_Inven;
	
	/// <summary>
	/// Index of the open tab. SetUI_Inven shows UI_Inven and UI_INFORALL at this index.
	/// </summary>
	[HideInInspector] public 	int 		Inven_State;
	
	public 		UILabel 		Label_Upsiede;
	
	public 		GameObject[] 	UI_Skin_Inven;
	public 		UILabel 		Label_Skin_Inven;
	/// <summary>
	/// Current page of UI_Skin_Inven. The Sd, Hel and Wing counterparts below work the same way.
	/// </summary>
	private 	int 			Skin_Inven_Num;
	
	public 		GameObject 		Skin_Btn_Right;
	public 		GameObject 		Skin_Btn_Left;
	
	public 		GameObject[] 	UI_Sd_Inven;
	public 		UILabel 		Label_Sd_Inven;
	private 	int 			Sd_Inven_Num;
	
	public 		GameObject 		Sd_Btn_Right;
	public 		GameObject 		Sd_Btn_Left;
	
	public 		GameObject[] 	UI_Hel_Inven;
	public 		UILabel 		Label_Hel_Inven;
	private 	int 			Hel_Inven_Num;
	
	public 		GameObject 		Hel_Btn_Right;
	public 		GameObject 		Hel_Btn_Left;
	
	public 		GameObject[] 	UI_Wing_Inven;
	public 		UILabel 		Label_Wing_Inven;
	private 	int 			Wing_Inven_Num;
	
	public 		GameObject 		Wing_Btn_Right;
	public 		GameObject 		Wing_Btn_Left;
	
	/// <summary>
	/// Hides every page of each of the four paged lists, shows only the page at its index and
	/// writes a one-based counter: index 2 of 5 pages reads 3/5. An index outside its array throws
	/// here.
	/// </summary>
	void SetUI_Inven_All () {
		for ( int a = 0 ; a < UI_Skin_Inven.Length ; a++ ) {
			UI_Skin_Inven[a].SetActive (false);
		}
		UI_Skin_Inven[Skin_Inven_Num].SetActive (true);
		Label_Skin_Inven.text = (Skin_Inven_Num + 1) + "/" + UI_Skin_Inven.Length;
			
		
		for ( int a = 0 ; a < UI_Sd_Inven.Length ; a++ ) {
			UI_Sd_Inven[a].SetActive (false);
		}
		UI_Sd_Inven[Sd_Inven_Num].SetActive (true);
		Label_Sd_Inven.text = (Sd_Inven_Num + 1) + "/" + UI_Sd_Inven.Length;
		
		
		for ( int a = 0 ; a < UI_Hel_Inven.Length ; a++ ) {
			UI_Hel_Inven[a].SetActive (false);
		}
		UI_Hel_Inven[Hel_Inven_Num].SetActive (true);
		Label_Hel_Inven.text = (Hel_Inven_Num + 1) + "/" + UI_Hel_Inven.Length;
		
		
		for ( int a = 0 ; a < UI_Wing_Inven.Length ; a++ ) {
			UI_Wing_Inven[a].SetActive (false);
		}
		UI_Wing_Inven[Wing_Inven_Num].SetActive (true);
		Label_Wing_Inven.text = (Wing_Inven_Num + 1) + "/" + UI_Wing_Inven.Length;
		
		
		// Arrow visibility depends on the indices just shown, so it runs last.
		Check_Skin_RL_Btn ();
	}
	
	/// <summary>
	/// Shows a left arrow only above page 0 and a right arrow only below the last page; with 4
	/// pages and index 3, only the left one shows. Hiding the arrow at each end is what keeps the
	/// step handlers below inside the arrays.
	/// </summary>
	void Check_Skin_RL_Btn () {
		if ( Skin_Inven_Num > 0 ) {
			Skin_Btn_Left.SetActive (true);
		} else {
			Skin_Btn_Left.SetActive (false);
		}
		if ( Skin_Inven_Num < UI_Skin_Inven.Length-1 ) {
			Skin_Btn_Right.SetActive (true);
		} else {
			Skin_Btn_Right.SetActive (false);
		}
		
		if ( Sd_Inven_Num > 0 ) {
			Sd_Btn_Left.SetActive (true);
		} else {
			Sd_Btn_Left.SetActive (false);
		}
		if ( Sd_Inven_Num < UI_Sd_Inven.Length-1 ) {
			Sd_Btn_Right.SetActive (true);
		} else {
			Sd_Btn_Right.SetActive (false);
		}
		
		if ( Hel_Inven_Num > 0 ) {
			Hel_Btn_Left.SetActive (true);
		} else {
			Hel_Btn_Left.SetActive (false);
		}
		if ( Hel_Inven_Num < UI_Hel_Inven.Length-1 ) {
			Hel_Btn_Right.SetActive (true);
		} else {
			Hel_Btn_Right.SetActive (false);
		}
		
		if ( Wing_Inven_Num > 0 ) {
			Wing_Btn_Left.SetActive (true);
		} else {
			Wing_Btn_Left.SetActive (false);
		}
		if ( Wing_Inven_Num < UI_Wing_Inven.Length-1 ) {
			Wing_Btn_Right.SetActive (true);
		} else {
			Wing_Btn_Right.SetActive (false);
		}
	}
	
	/// <summary>
	/// Each step handler plays sound 0, moves one index by one and redraws all four lists, not only
	/// the one that changed.
	/// </summary>
	void toright_skin () {
		EffectManager.instance.AudioPlay (0);
		
		Skin_Inven_Num++;
		SetUI_Inven_All ();
	}
	
	void toleft_skin () {
		EffectManager.instance.AudioPlay (0);
		
		Skin_Inven_Num--;
		SetUI_Inven_All ();
	}
	
	void toright_sd () {
		EffectManager.instance.AudioPlay (0);
		
		Sd_Inven_Num++;
		SetUI_Inven_All ();
	}
	
	void toleft_sd () {
		EffectManager.instance.AudioPlay (0);
		
		Sd_Inven_Num--;
		SetUI_Inven_All ();
	}
	
	void toright_hel () {
		EffectManager.instance.AudioPlay (0);
		
		Hel_Inven_Num++;
		SetUI_Inven_All ();
	}
	
	void toleft_hel () {
		EffectManager.instance.AudioPlay (0);
		
		Hel_Inven_Num--;
		SetUI_Inven_All ();
	}
	
	void toright_wing () {
		EffectManager.instance.AudioPlay (0);
		
		Wing_Inven_Num++;
		SetUI_Inven_All ();
	}
	
	void toleft_wing () {
		EffectManager.instance.AudioPlay (0);
		
		Wing_Inven_Num--;
		SetUI_Inven_All ();
	}
	
	/// <summary>
	/// Max_Upgrade must be set before Start, because SetUI calls CheckUpgradeBtn, which compares
	/// against it.
	/// </summary>
	void Awake () {
		Max_Upgrade = DataBaseScript.instance.Equipment_UpgradeMaxLv;
		
		CheckFIRSTINVEN();
	}
	
	/// <summary>
	/// Resets tab, slot and page to 0, so the screen opens on the first tab, slot and page.
	/// </summary>
	void Start () {
		FrameManager.instance.SetFrame ();
		
		Inven_State = 0;
		
		Price_Upgrade = 0;
		
		Armor_State = 0;
		SetUI ();
		
		SetUI_Inven ();
		
		Skin_Inven_Num = 0;
		Sd_Inven_Num = 0;
		Hel_Inven_Num = 0;
		Wing_Inven_Num = 0;
		// Page indices are zeroed before this call, because it indexes every list with them.
		SetUI_Inven_All ();
	}
	
	/// <summary>
	/// On a save where helmet 0 isn't owned, marks item 0 of the skin, helmet, shield and wing
	/// lists as owned; helmet 0 is the only thing tested. The save is written on every call,
	/// whether anything was granted or not.
	/// </summary>
	void CheckFIRSTINVEN() {
		if(!Singleton< DataManager >.Instance.gameData.HelmetHave[0]) {
			Singleton< DataManager >.Instance.gameData.SkinHave[0] = true;
			Singleton< DataManager >.Instance.gameData.HelmetHave[0] = true;
			Singleton< DataManager >.Instance.gameData.ShieldHave[0] = true;
			Singleton< DataManager >.Instance.gameData.WingHave[0] = true;
		}
		
		Singleton< DataManager >.Instance.SaveData ();
	}
	
	
	/// <summary>
	/// Hides every tab and info panel and resets every tab button to white, then shows the panels
	/// for Inven_State and tints its button green. UI_INFORALL and Sprite_Button_Left are indexed
	/// over UI_Inven's range, so they must be at least as long. A state outside 0 to 4 keeps the
	/// previous header text.
	/// </summary>
	void SetUI_Inven () {
		for ( int a = 0 ; a < UI_Inven.Length ; a++ ) {
			UI_Inven[a].SetActive (false);
			UI_INFORALL[a].SetActive (false);
			Sprite_Button_Left[a].color = Color.white;
		}
		UI_Inven[Inven_State].SetActive (true);
		UI_INFORALL[Inven_State].SetActive (true);
		Sprite_Button_Left[Inven_State].color = Color.green;
		switch ( Inven_State ) {
		case 0:
			Label_Upsiede.text = DataTableManager.Instance.GetLanguageData(3);
			break;
		case 1:
			Label_Upsiede.text = DataTableManager.Instance.GetLanguageData(2);
			break;
		case 2:
			Label_Upsiede.text = DataTableManager.Instance.GetLanguageData(161);
			break;
		case 3:
			Label_Upsiede.text = DataTableManager.Instance.GetLanguageData(162);
			break;
		case 4:
			Label_Upsiede.text = DataTableManager.Instance.GetLanguageData(163);
			break;
		}
	}
	
	/// <summary>
	/// getint_ is the index of the tab to open.
	/// </summary>
	void toinven (int getint_) {
		EffectManager.instance.AudioPlay (0);
		Inven_State = getint_;
		SetUI_Inven ();
	}
	
	void SelectArmor (int i) {
		Armor_State = i;
		
		SetUI ();
		EffectManager.instance.AudioPlay (0);
	}
	
	/// <summary>
	/// Returns the sprite name for armour slot invennum and its level, capped at LimitImg[invennum].
	/// PLUS_1 selects the next level. A slot outside 0 to 7 gets an empty base name. ArmorLv[invennum]
	/// is read, so the slot must be a valid ArmorLv index.
	/// </summary>
	string SetSprite (int invennum ,bool PLUS_1) {
		string LB_SpriteName = string.Empty;
		int LB_ArmorLevel = 0;
		
		switch (invennum) {
			
		case 0:
			LB_SpriteName = "AC_2";
			break;
		case 1:
			LB_SpriteName = "HD_3";
			break;
		case 2:
			LB_SpriteName = "NE_1";
			break;
		case 3:
			LB_SpriteName = "GL_1";
			break;
		case 4:
			LB_SpriteName = "AM_1";
			break;
		case 5:
			LB_SpriteName = "SD_1";
			break;
		case 6:
			LB_SpriteName = "BT_1";
			break;
			
		case 7:
			LB_SpriteName = "SS_2";
			break;
		}
		
		// The level comes from save data; with PLUS_1 it is one higher, which gives the preview of
		// the next upgrade.
		int level_ = 0;
		
		if (! PLUS_1 ) {
			level_ = Singleton< DataManager >.Instance.gameData.ArmorLv[invennum];
		} else {
			level_ = Singleton< DataManager >.Instance.gameData.ArmorLv[invennum] + 1;
		}
		
		// Clamps to LimitImg: with LimitImg[2] = 5, level 7 gives NE_1_5, while level 3 gives
		// NE_1_3.
		if ( LimitImg[invennum] >= level_ ) {
			LB_ArmorLevel = level_;
		} else {
			LB_ArmorLevel = LimitImg[invennum];
		}

		return LB_SpriteName + "_" + LB_ArmorLevel;
	}
	
	/// <summary>
	/// Rebuilds the armour view for Armor_State: every slot's +level label and sprite, the current
	/// and next-level sprites, total and per-item stats, price, name and both upgrade button
	/// states. Label_ItemPlus_inven and Sprite_Armor_Inven are indexed over Sprite_Inven's length.
	/// </summary>
	void SetUI () {
		for ( int a = 0 ; a < Sprite_Inven.Length ; a++ ) {
			// All highlight sprites are hidden here, and only the selected one is turned back on
			// below.
			Sprite_Inven[a].gameObject.SetActive (false);
			Label_ItemPlus_inven[a].text = "+" + Singleton< DataManager >.Instance.gameData.ArmorLv[a];
			
			Sprite_Armor_Inven[a].spriteName = SetSprite (a , false);
		}
		
		Sprite_Armor_1.spriteName = SetSprite (Armor_State , false);
		Sprite_Armor_2.spriteName = SetSprite (Armor_State , true);
		
		Label_Itemplus.text = "+" + Singleton< DataManager >.Instance.gameData.ArmorLv[Armor_State];
		Sprite_Inven[Armor_State].gameObject.SetActive (true);
		
		float[]	EquipmentData = DataBaseScript.instance.DataGet_Armor_InforData ();
		float 	SpartaBaseAtk = DataBaseScript.instance.DataGet_Weapon (1,0)[5]; //스파르타의 기본공겨력..
		
		// [99ff00] is an NGUI colour tag, so the equipment bonus after the base attack is drawn in
		// that colour.
		Label_EndAbility[0].text =  (int)SpartaBaseAtk + "+[99ff00]" + (int)EquipmentData[0];
		Label_EndAbility[1].text =  "" + (int)EquipmentData[1];
		Label_EndAbility[2].text =  "+" + (int)EquipmentData[2] + "%";
		Label_EndAbility[3].text =  "+" + (int)EquipmentData[3] + "%";
		
		// Layout used below: element 0 is the upgrade price, and elements 1 to 4 are the four stat
		// bonuses.
		float[]	ArmorData = DataBaseScript.instance.DataGet_Armor (Armor_State , Singleton< DataManager >.Instance.gameData.ArmorLv[Armor_State]);
		Label_ItemAbility[0].text =  "+" + ArmorData[1];
		Label_ItemAbility[1].text =  "+" + ArmorData[2];
		Label_ItemAbility[2].text =  "+" + ArmorData[3] + "%";
		Label_ItemAbility[3].text =  "+" + ArmorData[4] + "%";
		
		for ( int a = 0 ; a < 4 ; a++ ) {
			// A zero bonus is drawn grey, and any other value green.
			if ( ArmorData[a+1] == 0 ) {
				Label_ItemAbility[a].color = Color.gray;
			} else {
				Label_ItemAbility[a].color = Color.green;
			}
		}
		
		// The price is truncated to int; toupgrade and the button fade compare gold with this
		// value.
		Price_Upgrade = (int)ArmorData[0];
		Label_UpgradePrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold (Price_Upgrade);
		
		Label_ItemName.text = "" + DataBaseScript.instance.DataGet_Armor_Name (Armor_State);
		
		// Both button checks need the new Price_Upgrade and level, so they run after the data
		// reads.
		CheckUpgradeBtn ();
		Check_Upgrade_Btn_Alpha ();
	}
	
	/// <summary>
	/// Fades the upgrade sprite to 0.3 alpha when gold is below the price. The button stays active,
	/// and toupgrade repeats the check.
	/// </summary>
	public void Check_Upgrade_Btn_Alpha () {
		if ( Singleton< DataManager >.Instance.gameData.gold >= Price_Upgrade ) {
			Sprite_Btn_Upgrade_Armor.alpha = 1;
		} else {
			Sprite_Btn_Upgrade_Armor.alpha = 0.3f;
		}
	}
	
	/// <summary>
	/// Swaps the upgrade button for the max-level button once the slot's level reaches Max_Upgrade.
	/// With a cap of 10, level 9 shows upgrade and level 10 shows max.
	/// </summary>
	void CheckUpgradeBtn () {
		if ( Singleton< DataManager >.Instance.gameData.ArmorLv[Armor_State] < Max_Upgrade ) {
			Btn_Upgrade.SetActive (true);
			Btn_Upgrade_Max.SetActive (false);
		} else {
			Btn_Upgrade.SetActive (false);
			Btn_Upgrade_Max.SetActive (true);
		}
	}
	
	/// <summary>
	/// Spends Price_Upgrade gold and raises the selected slot's level by one, then saves and
	/// redraws; SetUI then loads the next level's price. Only gold is tested here, and the level
	/// cap is kept by CheckUpgradeBtn hiding this button. Short of gold, only sound 2 plays.
	/// </summary>
	void toupgrade () {
		if ( Singleton< DataManager >.Instance.gameData.gold >= Price_Upgrade ) {
			Singleton< DataManager >.Instance.gameData.gold -= Price_Upgrade;
			Singleton< DataManager >.Instance.gameData.ArmorLv[Armor_State]++;
			
			EF_UPGRADE_ALL[Armor_State].Play ();
			
			Singleton< DataManager >.Instance.SaveData ();
			
			SetUI ();
			
			// Started by name, so the string must match WaitMsg_Upgrade.
			StartCoroutine("WaitMsg_Upgrade");
			
			UIEF_A_Script.instance.Make_EF_Box (0);
			
		} else {
			EffectManager.instance.AudioPlay (2);
		}
	}
	
	/// <summary>
	/// Plays sound 4 half a second after an upgrade, following the effects started in toupgrade.
	/// </summary>
	IEnumerator WaitMsg_Upgrade () {
		yield return new WaitForSeconds(0.5f);
			
		EffectManager.instance.AudioPlay (4);
		
	}
}
