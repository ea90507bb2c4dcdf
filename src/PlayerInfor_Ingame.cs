/*
 * Whenever the object is enabled, turns the saved player experience into a level through
 * LV_Manager, shows progress within that level on the label and bar, and writes the level back to
 * game data.
 */
using UnityEngine;

public class PlayerInfor_Ingame : MonoBehaviour 
{
	public UILabel PlayerExp;
	public UISlider ExpBar;

	public void SetUI_INFOR()
	{
		double exp = Singleton<DataManager>.Instance.gameData.playerExp;
		int lv = LV_Manager.instance.lv_Cal(exp);
		
		float exp_per = 0;
		// lv_Cal never returns more than 30, so the else branch handles exactly level 30 and shows
		// a full bar.
		if(lv < 30)
		{
			double now_exp_max = LV_Manager.instance.now_max_exp_cal(lv);
			double now_exp = LV_Manager.instance.now_exp_cal(exp, lv);

			exp_per = (float)now_exp / (float) now_exp_max;
			PlayerExp.text = string.Empty + now_exp +" / "+ now_exp_max;
		}
		else
		{
			exp_per = 1;
			PlayerExp.text = "(MAX LV)";
		}
		
		ExpBar.value = exp_per;
		
		Singleton<DataManager>.Instance.gameData.playerLevel = lv;
	}
	
	void OnEnable()
	{
		SetUI_INFOR();
	}

}
