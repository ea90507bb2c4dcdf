/*
 * Runs the mining screen from the shared MineManager state. Each frame, SetUI mirrors that state
 * into the labels and shows either the start button or the collect button. Starting sets
 * Mine_Active and plays the mining animation. While mining, taps call TouchMine and spawn a hit
 * effect. Collecting saves the pending amount through DataManager and then clears it.
 */
using UnityEngine;

public class Mine_Script : MonoBehaviour {
	public GameObject BTN_START;
	public GameObject BTN_GETGEM;
	
	public UILabel LABEL_GETGEM;
	public UILabel LABEL_REGENGEM;
	public UILabel LABEL_MAXGEM;

	public Animator MinerAni;

	public GameObject[] POS_EF;
	public GameObject EF_HIT;


	void Start() {
		// If mining was already active when the scene loads, the animation is triggered again so
		// the miner resumes working.
		FrameManager.instance.SetFrame ();

		if (MineManager.Instance.Mine_Active) {
			MinerAni.SetTrigger("Start_Mine");
		}
	}

	void Update() {
		SetUI ();
	}

	void tostart() {
		EffectManager.instance.AudioPlay (0);
		MineManager.Instance.Mine_Active = true;

		// start animation
		MinerAni.SetTrigger("Start_Mine");
	}

	void GetGem() {
		// A zero pending amount makes collecting do nothing.
		if (MineManager.Instance.GetGem != 0) {

			// Loading before adding means the save writes onto the stored values.
			Singleton<DataManager>.Instance.LoadData ();
			MineManager.Instance.Mine_Active = false;
			if(MineManager.Instance.GetGem < 100)
				Singleton<DataManager>.Instance.gameData.gem += MineManager.Instance.GetGem;
			
			Singleton<DataManager>.Instance.gameData.PotionHave += MineManager.Instance.GetGem;
			Singleton<DataManager>.Instance.SaveData ();
			
			// Clears both the in-memory count and the stored "MineGem" key so the next round
			// starts from zero.
			MineManager.Instance.GetGem = 0;
			
			PlayerPrefs.SetInt ("MineGem", 0);
			if (PlayerPrefs.GetInt ("FirstMineGet") == 0)
				PlayerPrefs.SetInt ("FirstMineGet", 1);
			
			// end animation
			MinerAni.SetTrigger("End_Mine");
			EffectManager.instance.AudioPlay (1);
		}
	}

	void SetUI() {

		// Red means the cap is reached, e.g. 20 collected with Max(20).
		if (MineManager.Instance.MaxGetGem == MineManager.Instance.GetGem) {
			LABEL_GETGEM.color = Color.red;
		} else {
			LABEL_GETGEM.color = Color.white;
		}

		// The casts drop fractions, so 12.7 seconds shows as 12.
		LABEL_REGENGEM.text = (int)MineManager.Instance.StreamInterval + " / " + (int)MineManager.Instance.GetInterval;
		LABEL_MAXGEM.text = "Max(" + MineManager.Instance.MaxGetGem + ")";

		if (MineManager.Instance.Mine_Active) {
			this.BTN_START.SetActive (false);
			this.BTN_GETGEM.SetActive (true);
			LABEL_GETGEM.text = "" + MineManager.Instance.GetGem;
		} else {
			this.BTN_START.SetActive (true);
			this.BTN_GETGEM.SetActive (false);
		}
	}

	void tolobby()
	{
		Application.LoadLevel ("Lobby");
	}

	void touch_mine() {
		if (MineManager.Instance.Mine_Active) {

			EffectManager.instance.AudioPlay(6);

			MineManager.Instance.TouchMine();

			// The int overload excludes the upper bound, giving an index from 0 to Length-1.
			int ran_pos = Random.Range (0, POS_EF.Length);
			Instantiate(EF_HIT, POS_EF[ran_pos].transform.position, transform.rotation);
		}
	}
}
