/*
 * On Start, copies ten RewardManager DebugText strings into ten labels; pressing Escape loads the
 * BackScene scene.
 */
using UnityEngine;

public class RewardScene : MonoBehaviour {

    public string BackScene;

	private string[] REWARDSTRING = new string[10];

	public UILabel [] Label_Reard = new UILabel[10];

	void Start () 
	{
		SetUI();
	}

	void SetUI()
	{
		// The count is fixed at ten, so DebugText and Label_Reard must each hold ten entries, with
		// no null label.
		for (int i = 0; i < 10; i++) {
			REWARDSTRING[i] = RewardManager.instance.DebugText[i];
			Label_Reard[i].text = "" + REWARDSTRING[i];

		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Application.LoadLevel(BackScene);
		}		

	}

    void Toback()
    {
        RewardManager.instance.ShowText = false;
    }
}
