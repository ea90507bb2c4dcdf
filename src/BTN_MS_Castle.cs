/*
 * Drives one castle button on the map selection screen, where each castle spans ten stages. It
 * reads the highest cleared stage for the current difficulty from the saved game data, then
 * toggles the lock, star, portal, boss and clear markers and decides whether the button responds.
 * Start and OnEnable run that refresh. The NGUI input callbacks lead to Send, which passes
 * Stage_Num to the configured method by SendMessage.
 */
using UnityEngine;
/// <summary>
/// Button event listener. Will send the specified notification when the button gets clicked.
/// </summary>
// Stage_Num == paramter
[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_MS_Castle : MonoBehaviour{
    public int Stage_Num;
    public GameObject StarOb;

    public GameObject OB_BOSS;
    public GameObject OB_CLEAR;
    public GameObject OB_PORTAL;
    public GameObject OB_LOCK;
    public UISprite Sprite_Btn;
    public GameObject this_btn;
    public UILabel Label_Stage;
    /// <summary>
    /// Set by SetButtonStage; OnClick forwards a click only while this is true.
    /// </summary>
    private bool ActiveStage;
    /// <summary>
    /// Unity calls OnEnable before Start on the first activation, so this stays false until Start
    /// has done the first refresh, and later re-enables refresh from OnEnable.
    /// </summary>
    private bool FirstRun;

    public GameObject target;
    public string functionName;
    public Trigger trigger = Trigger.OnClick;
    public bool includeChildren = false;

    public enum Trigger{
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
        OnDoubleClick,
    }
    private bool mStarted = false;

    private void SetButtonStage()
    {
        // Stays 0 when Difficult_Int is outside 0 to 4, which leaves only castles with Stage_Num
        // of 0 or less unlocked.
        int MaxStage = 0;
        switch (SelectMap_New.Difficult_Int)
        {
            case 0:
                MaxStage = Singleton<DataManager>.Instance.gameData.Maxstageclear;
                break;
            case 1:
                MaxStage = Singleton<DataManager>.Instance.gameData.Maxstageclear_normal;
                break;
            case 2:
                MaxStage = Singleton<DataManager>.Instance.gameData.Maxstageclear_hard;
                break;
            case 3:
                MaxStage = Singleton<DataManager>.Instance.gameData.Maxstageclear_hell;
                break;
            case 4:
                MaxStage = Singleton<DataManager>.Instance.gameData.Maxstageclear_firehell;
                break;
        }
        // The castle unlocks once the cleared count reaches its first stage, so Stage_Num 2 needs
        // MaxStage of at least 20.
        if (Stage_Num * 10 <= MaxStage)
        {
            this_btn.SetActive(true);
			OB_LOCK.SetActive(false);
            ActiveStage = true;
            Label_Stage.gameObject.SetActive(true);
            StarOb.SetActive(true);

            // Star Render
            int ClearNum = MaxStage - (Stage_Num * 10);
            int StarNum = 0;
            if (ClearNum < 2) {
                StarNum = 0; 
            }
            else if (ClearNum >= 2 && ClearNum < 5) {
                StarNum = 1;
            }
            else if (ClearNum >= 5 && ClearNum < 9) {
                StarNum = 2;
            }
            else {
                StarNum = 3;
            }
            StarOb.SendMessage("SetStar", StarNum, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            this_btn.SetActive(false);
            OB_LOCK.SetActive(true);
            ActiveStage = false;
            Label_Stage.gameObject.SetActive(false);
            StarOb.SetActive(false);
        }
        // Portal Open Condition
        if (SelectMap_New.instance.MAPNUM == Stage_Num && PlayerPrefs.GetInt("DIFFICULT") == SelectMap_New.Difficult_Int)
        {
            OB_PORTAL.SetActive(true);
        }
        else
        {
            OB_PORTAL.SetActive(false);
        }
        // The castle counts as cleared once the next castle's first stage is reached, so Stage_Num
        // 2 needs MaxStage of 30; until then the boss marker shows.
        if ((Stage_Num + 1) * 10 <= MaxStage)
        {
            OB_BOSS.SetActive(false);
            OB_CLEAR.SetActive(true);
        }
        else
        {
            OB_BOSS.SetActive(true);
            OB_CLEAR.SetActive(false);
        }

        // The shown number is one higher than Stage_Num, so castle 0 reads 1.
        Label_Stage.text = string.Empty + (Stage_Num + 1) ;
    }
										
	void Start () 
	{
		mStarted = true;
        SetButtonStage();
        FirstRun = true;
	}

	void OnEnable () 
	{
		if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));
        if (FirstRun) SetButtonStage();
	}

	void OnHover (bool isOver)
	{
		if (enabled)
		{
            if ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut))
            {
                Send();
            }
		}
	}

	private void OnPress (bool isPressed)
	{
		if (enabled)
		{
            if ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))
            {
                Send();
            }
		}
	}

	void OnSelect (bool isSelected)
	{
		// Deselection always passes through as a hover-out, while selection counts as hover only
		// under the controller scheme.
		if (enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
			OnHover(isSelected);
	}

	private void OnClick ()
	{
		if (enabled && trigger == Trigger.OnClick)
        {
            if (ActiveStage)
            {
                Send();
            }
            else
            {
                // A locked castle plays this sound instead of sending its message.
                EffectManager.instance.AudioPlay(2);
            }
        }
	}

	void OnDoubleClick () { if (enabled && trigger == Trigger.OnDoubleClick) Send(); }

	void Send(){
		if (string.IsNullOrEmpty(functionName)) return;
	   
	    // The fallback is written into target, so later sends keep using this object.
	    if (target == null) target = gameObject;

	    if (includeChildren){
		   // The returned array includes the target's own Transform, so the target receives the
		   // message along with its children.
		   Transform[] transforms = target.GetComponentsInChildren<Transform>();
		   for (int i = 0, imax = transforms.Length; i < imax; ++i){
			  Transform t = transforms[i];
			  t.gameObject.SendMessage(functionName, Stage_Num , SendMessageOptions.DontRequireReceiver);
		   }
	    }else{
		   target.SendMessage(functionName, Stage_Num , SendMessageOptions.DontRequireReceiver);
	    }
	}
}
