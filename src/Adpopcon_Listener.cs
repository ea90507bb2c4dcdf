using UnityEngine;

public class Adpopcon_Listener : MonoBehaviour
{

    public GameObject SENDGETGOLDOB;

    /// <summary>
    /// Totals the quantity of every notification, repeats included; shown on screen only when
    /// TestMode is on.
    /// </summary>
    int GetGoldTest;
    public bool TestMode;

    void OnGUI()
    {
        if (TestMode)
            GUI.Label(new Rect(100, 200, 100, 100), GetGoldTest.ToString());
    }

    void Awake()
    {
        GetGoldTest = 0;
        Debug.Log (":::::: AWAKE ::::::");
        
        
        IgaworksUnityAOS.IgaworksUnityPluginAOS.InitPlugin (); // SDK 초기화
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startApplication (); // 애플리케이션 시작 시 호출
        
        // 애드팝콘 결과값 리턴 방법
        // (A) " 오퍼월//인터렉티브 &&  보상형Resource"의 경우 - 적립완료 후 백방식
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.setClientRewardEventListener ();
        // (B) "오퍼월"의 경우 - 클라이언트 Return 방식 (오퍼월일 때는 (A)Event 정보도 함께 전송받을 수 있습니다. 두개를 같이 쓰실 필요는 없습니다.
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.setAdpopcornOfferwallEventListener ();

        
        //Aos Delegate
        //AOS : 오퍼월 닫음 Call Back
        IgaworksUnityAOS.IgaworksUnityPluginAOS.OnClosedOfferwallPage = new IgaworksUnityAOS.IgaworksUnityPluginAOS.onClosedOfferwallPage (mOnClosedOfferwallPage);
        
        //AOS : Plugin으로부터 리워드 정보 받음 (Client Return 방식인 오퍼월을 경우에만 호출됨)
        IgaworksUnityAOS.IgaworksUnityPluginAOS.OnGetRewardInfo = new IgaworksUnityAOS.IgaworksUnityPluginAOS.onGetRewardInfo (mOnGetRewardInfo);
        
        //AOS : Plugin으로부터 givereward 요청에 대한 결과 받음
        IgaworksUnityAOS.IgaworksUnityPluginAOS.OnDidGiveRewardItemRequestResult = new IgaworksUnityAOS.IgaworksUnityPluginAOS.onDidGiveRewardItemRequestResult (mOnDidGiveRewardItemRequestResult);
    }

    /// <summary>
    /// 오퍼월을 닫은 후 호출되는 메소드
    /// </summary>
    private void mOnClosedOfferwallPage ()
    {
        // [A] 적립내역 서버 호출방식(Server to Server)을 통해 리워드를 제공하므로 불필요한 코드
        // [B] 적립내역 클라이언트 리턴 방식(Client Return)을 통해 리워드를 제공하므로 필수로 호출해야하는 코드
        //   → OnGetRewardInfo() 델리게이트 메소드를 통해 리워드 정보를 받아 리워드 지급 (리워드 가능 수량의 조회 필요)
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.getClientPendingRewardItems ();
    }


    /// <summary>
    /// 리워드 받아 지급했음을 서버에 보고하여 리워드 성공/실패에 대한 여부를 받아오는 메소드
    /// </summary>
    private void mOnGetRewardInfo (string campaignkey, string campaignname, string quantity, string cv, string rewardkey)
    {	
        Debug.Log (":::::: mOnGetRewardInfo :::::: RewardInfo >>>>> " + campaignname + " // " + quantity);
        // int.Parse throws on a non-numeric quantity, ending this callback before the reward is
        // reported or credited.
        GetGoldTest += int.Parse (quantity);


        #region 보상코인지급
        int getgold = int.Parse(quantity);
        // Reported as given before the local key check, so a repeated notification is still
        // reported but credited only once.
        IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.didGiveRewardItem (cv, rewardkey);
        // 게임에게 받아온 리워드지급 함수
       if(PlayerPrefs.GetInt(rewardkey)==0)
        {
            // Coins go out only while PlayerPrefs holds 0 or nothing for this rewardkey; storing 1
            // blocks any later credit for it.
            SENDGETGOLDOB.SendMessage("GetGold", getgold);
            PlayerPrefs.SetInt(rewardkey, 1);
        }
        #endregion

    }
	
    /// <summary>
    /// Only logs the result; a failed report does not take back coins already credited.
    /// </summary>
    private void mOnDidGiveRewardItemRequestResult(bool isSuccess, string rewardkey)
    {
        Debug.Log(":::::: mOnDidGiveRewardItemRequestResult :::::: ");
        Debug.Log(":::::: isSuccess >>>>> " + isSuccess);
        Debug.Log(":::::: rewardkey >>>>> " + rewardkey);
    }
}
