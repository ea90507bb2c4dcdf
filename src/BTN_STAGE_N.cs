/*
 * Drives one stage button. It builds a grouped label or "BOSS" from Stage_Num, then compares
 * Stage_Num with the highest cleared stage for the current difficulty to pick one of three looks:
 * next to fight, cleared or locked. Start and OnEnable run that refresh, and the NGUI input
 * callbacks lead to Send, which passes Stage_Num to the configured method by SendMessage. A click
 * on a locked stage only plays a sound.
 */
using UnityEngine;
/// <summary>
/// NGUI Custom Stage Button 
/// </summary>
// Stage_Num == paramter
[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_STAGE_N : MonoBehaviour
{
    public int Stage_Num;
    public UISprite Sprite_Btn;
    public UILabel Label_Stage;
    public GameObject OB_CLEAR;
    public GameObject OB_LOCK;
    public GameObject OB_FIGHT;
    /// <summary>
    /// True for the next stage and for cleared stages; OnClick sends only while it is true.
    /// </summary>
    private bool ActiveStage;
    /// <summary>
    /// Stays false until Start has run, so the first activation is refreshed by Start rather than
    /// by OnEnable.
    /// </summary>
    private bool FirstRun;

    public GameObject target;
    public string functionName;
    public Trigger trigger = Trigger.OnClick;
    public bool includeChildren = false;

    public enum Trigger
    {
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
        // Adding 10 makes the first group read 1: Stage_Num 13 gives Num1 2 and Num2 3, so the
        // label reads "2-3", and Stage_Num 5 reads "1-5".
        string Num1 = ((Stage_Num + 10) / 10) + string.Empty;
        string Num2 = ((Stage_Num + 10) % 10) + string.Empty;
        // Every multiple of ten, such as 20, is labelled BOSS instead of a number.
        if (Stage_Num % 10 == 0)
        {
            Num1 = string.Empty;
            Num2 = string.Empty;
            Label_Stage.text = "BOSS";
        }
        else
        {
            Label_Stage.text = Num1 + "-" + Num2;
        }

        // Remains 0 for a difficulty outside 0 to 4.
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

        // With MaxStage 12, stage 13 is the one to fight and turns blue, stages up to 12 are
        // cleared and green, and 14 onward stay locked.
        if (MaxStage == Stage_Num - 1)
        {
            Sprite_Btn.spriteName = "ButtonPressed_Blue";
            ActiveStage = true;
            OB_CLEAR.SetActive(false);
            OB_LOCK.SetActive(false);
            OB_FIGHT.SetActive(true);
        }
        else if (MaxStage > Stage_Num - 1)
        {
            Sprite_Btn.spriteName = "ButtonPressed_Green";
            ActiveStage = true;
            OB_CLEAR.SetActive(true);
            OB_LOCK.SetActive(false);
            OB_FIGHT.SetActive(false);
        }
        else
        {
            Sprite_Btn.spriteName = "ButtonDefault";
            ActiveStage = false;
            OB_CLEAR.SetActive(false);
            OB_LOCK.SetActive(true);
            OB_FIGHT.SetActive(false); 
        }
    }

    void Start()
    {
        mStarted = true;
        SetButtonStage();
        FirstRun = true;
    }

    void OnEnable()
    {
        // Hover state is reported only after Start has run.
        if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));
        if (FirstRun) SetButtonStage();

    }

    void OnHover(bool isOver)
    {
        if (enabled)
        {
            if ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut))
            {
                Send();
            }
        }
    }

    void OnPress(bool isPressed)
    {
        if (enabled)
        {
            if ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))
            {
                Send();
            }
        }
    }

    void OnSelect(bool isSelected)
    {
        // Deselecting always counts as a hover-out; selecting counts as hover only under the
        // controller scheme.
        if (enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
            OnHover(isSelected);
    }

    void OnClick()
    {
        if (enabled && trigger == Trigger.OnClick)
        {
            if (ActiveStage)
            {
                Send();
            }
            else
            {
                // A locked stage plays a sound in place of sending.
                EffectManager.instance.AudioPlay(2);
            }
        }
    }

    void OnDoubleClick() { if (enabled && trigger == Trigger.OnDoubleClick) Send(); }

    void Send()
    {
        if (string.IsNullOrEmpty(functionName)) return;

        // The fallback stays in target for later sends.
        if (target == null) target = gameObject;

        if (includeChildren)
        {
            // The array includes the target itself, so it gets the message as well as its
            // children.
            Transform[] transforms = target.GetComponentsInChildren<Transform>();
            for (int i = 0, imax = transforms.Length; i < imax; ++i)
            {
                Transform t = transforms[i];
                t.gameObject.SendMessage(functionName, Stage_Num, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            target.SendMessage(functionName, Stage_Num, SendMessageOptions.DontRequireReceiver);
        }
    }
}
