/*
 * Drives a stage button that has only an unlocked or a locked look. On every enable it writes
 * Stage_Num into its label and compares it with the highest cleared stage for the current
 * difficulty. The NGUI input callbacks lead to Send, which passes Stage_Num to the configured
 * method by SendMessage. Clicks on a locked stage only play a sound.
 */
using UnityEngine;
/// <summary>
/// NGUI Custom Stage Button 
/// </summary>
[AddComponentMenu("NGUI/Interaction/Button Message")]
public class UIButtonMessageStage : MonoBehaviour
{
    public int Stage_Num;
    public UISprite Sprite_Btn;
    public UISprite[] Sprite_Star;
    public UILabel Label_Stage;
    /// <summary>
    /// Written by SetButtonStage; OnClick sends only while it is true.
    /// </summary>
    private bool ActiveStage;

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
        // The number is shown as is, without adding one.
        Label_Stage.text = string.Empty + Stage_Num;
        int value = 0;
        // Difficulty is read from SelectMap_New, as the other stage buttons do.
        switch (SelectMap_New.Difficult_Int)
        {
            case 0:
                value = Singleton<DataManager>.Instance.gameData.Maxstageclear;
                break;
            case 1:
                value = Singleton<DataManager>.Instance.gameData.Maxstageclear_normal;
                break;
            case 2:
                value = Singleton<DataManager>.Instance.gameData.Maxstageclear_hard;
                break;
            case 3:
                value = Singleton<DataManager>.Instance.gameData.Maxstageclear_hell;
                break;
            case 4:
                value = Singleton<DataManager>.Instance.gameData.Maxstageclear_firehell;
                break;
        }
        // A stage stays playable up to one past the cleared count: with value 7, stages up to 8
        // use Btn_SS and stage 9 onward is gray.
        if (value >= Stage_Num - 1)
        {
            Sprite_Btn.spriteName = "Btn_SS";
            ActiveStage = true;
        }
        else
        {
            Sprite_Btn.spriteName = "Btn_SS_Gray";
            ActiveStage = false;
        }
    }

    void Start()
    {
        // No refresh is needed here, because OnEnable runs before Start on the first activation
        // and refreshes on every enable.
        mStarted = true;
    }

    void OnEnable()
    {
        // Skipped on the first activation, since Start has not run yet.
        if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));

        SetButtonStage();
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
        // Deselection always counts as a hover-out; selection counts only under the controller
        // scheme.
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

        // The fallback is stored, so later sends reuse this object.
        if (target == null) target = gameObject;

        if (includeChildren)
        {
            // Includes the target's own Transform, so the target receives the message too.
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
