/*
 * Runs a crafting screen. Tabs pick an item category (Inven_State), left and right buttons page
 * through inventory panels (Inven_Number), and picking an entry (Inven_Num) looks up a recipe in
 * DataTableManager.refCraft. The screen shows the resulting item's sprite and name, plus three
 * material costs against the stock in DataManager's gameData. CheckCraft caches the recipe's
 * material ids and counts in the need_ fields, which CheckCraft_Btn and tocraft then read, so
 * CheckCraft must run first. tocraft spends the materials, marks the item owned, saves and
 * redraws.
 */
using UnityEngine;

public class Craft_Script : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake, so other scripts reach the screen through this once it has woken.
    /// </summary>
    public static Craft_Script instance;
    /// <summary>
    /// SetUI uses each tab index to index UI_INVEN as well, so UI_INVEN needs at least as many
    /// elements as Sprite_Tap.
    /// </summary>
    public UISprite[] Sprite_Tap;
    [HideInInspector]
    public int Inven_State = 0;
    [HideInInspector]
    public int Inven_State_Selected = 0;
    public UISprite[] Sprite_Material;
    public UILabel[] Label_Material_Numb;
    public UISprite Sprite_Item;
    public UILabel Label_Name;
    public GameObject[] UI_INVEN;
    public GameObject BTN_CRAFT;
    public GameObject BTN_LOCK;
    public GameObject BTN_HAVE;
    public UISprite Sprite_CraftSp;
    /// <summary>
    /// Material ids from the current recipe; each indexes gameData.material.
    /// </summary>
    private int need_m1_ = 0;
    private int need_m2_ = 0;
    private int need_m3_ = 0;
    /// <summary>
    /// Required amount for the matching material id, cached beside it by CheckCraft.
    /// </summary>
    private int need_m1_numb = 0;
    private int need_m2_numb = 0;
    private int need_m3_numb = 0;
    /// <summary>
    /// Zero-based page index into all four INVEN_ arrays; the page label shows it one-based.
    /// </summary>
    public int Inven_Number = 0;
    [HideInInspector]
    public int Inven_Num = 1;
    public GameObject btn_right;
    public GameObject btn_left;
    public UILabel Label_rl;

    /// <summary>
    /// SetUI walks all four arrays using INVEN_SKIN.Length, so the other three need at least that
    /// many elements.
    /// </summary>
    public GameObject[] INVEN_SKIN;
    public GameObject[] INVEN_SHIELD;
    public GameObject[] INVEN_HELMET;
    public GameObject[] INVEN_WING;
    void Awake() {
        instance = this;
    }
    void Start () {
        Inven_State = 0;
        Inven_Number = 0;
        Inven_State_Selected = Inven_State;
        SetUI();
        CheckCraft();
	}
    void SetUI()
    {
        for(int i=0; i<Sprite_Tap.Length; i++)
        {
            Sprite_Tap[i].color = Color.white;
            UI_INVEN[i].SetActive(false);
        }
        // Tabs are first all reset to white and hidden, so exactly the current one ends up green
        // and active.
        Sprite_Tap[Inven_State].color = Color.green;
        UI_INVEN[Inven_State].SetActive(true);

        for(int i=0; i<INVEN_SKIN.Length; i++)
        {
            INVEN_SKIN[i].SetActive(false);
            INVEN_SHIELD[i].SetActive(false);
            INVEN_HELMET[i].SetActive(false);
            INVEN_WING[i].SetActive(false);
        }
        INVEN_SKIN[Inven_Number].SetActive(true);
        INVEN_SHIELD[Inven_Number].SetActive(true);
        INVEN_HELMET[Inven_Number].SetActive(true);
        INVEN_WING[Inven_Number].SetActive(true);
        // With page 0 of three pages this reads "1/3".
        Label_rl.text = (Inven_Number + 1) + "/" + INVEN_SKIN.Length;
        CheckRLBTN();
    }
    /// <summary>
    /// Left shows only past the first page and right only before the last; with three pages, page 0
    /// shows just right and page 2 just left.
    /// </summary>
    void CheckRLBTN()
    {
        if(Inven_Number > 0)
        {
            btn_left.SetActive(true);
        }
        else
        {
            btn_left.SetActive(false);
        }

        if (Inven_Number < INVEN_SKIN.Length-1)
        {
            btn_right.SetActive(true);
        }
        else
        {
            btn_right.SetActive(false);
        }
        if(Inven_State == 4)
        {
            btn_left.SetActive(false);
            btn_right.SetActive(false);
        }
    }
    /// <summary>
    /// The recipe key is Inven_Num plus 100 per category. For example, the shield tab with
    /// Inven_Num 3 reads refCraft[103], whose C_GETITEMNUM picks the refShield row for the name. A
    /// state outside 0 to 3 matches no case and leaves craft_s at 0.
    /// </summary>
    void CheckCraft()
    {
        Inven_State_Selected = Inven_State;
        int craft_s = 0;
        string sprite_s = string.Empty;
        int name_s = 1;
        int sprite_offset = 0;
        switch(Inven_State_Selected)
        {
            case 0:
                sprite_s = "PS";
                craft_s = Inven_Num;
                name_s = DataTableManager.Instance.refSkin[DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM].NAME_INT;
                sprite_offset = 0;
                break;
            case 1:
                sprite_s = "s";
                craft_s = Inven_Num + 100;
                name_s = DataTableManager.Instance.refShield[DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM].NAME_INT;
                sprite_offset = -1;
                break;
            case 2:
                sprite_s = "c";
                craft_s = Inven_Num + 200;
                name_s = DataTableManager.Instance.refHelmet[DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM].NAME_INT;
                sprite_offset = -1;
                break;
            case 3:
                sprite_s = "w";
                craft_s = Inven_Num + 300;
                name_s = DataTableManager.Instance.refWing[DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM].NAME_INT;
                sprite_offset = -1;
                break;
        }
        

        // Skins use the item number as is, other categories subtract one: item 5 gives "PS5" as a
        // skin but "w4" as a wing.
        Sprite_Item.spriteName = sprite_s + (DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM
            + sprite_offset);
        Label_Name.text = string.Empty + DataTableManager.Instance.GetNameData(name_s);

        //mate 0,1,2 numb
        need_m1_ = DataTableManager.Instance.refCraft[craft_s].C_M1;
        need_m2_ = DataTableManager.Instance.refCraft[craft_s].C_M2;
        need_m3_ = DataTableManager.Instance.refCraft[craft_s].C_M3;
        need_m1_numb = DataTableManager.Instance.refCraft[craft_s].C_M1_N;
        need_m2_numb = DataTableManager.Instance.refCraft[craft_s].C_M2_N;
        need_m3_numb = DataTableManager.Instance.refCraft[craft_s].C_M3_N;
        //material sprite set
        Sprite_Material[0].spriteName = "m_" + need_m1_;
        // Each label reads stock then requirement, for example "2 / 5".
        Label_Material_Numb[0].text = Singleton<DataManager>.Instance.gameData.material[need_m1_] + " / " + need_m1_numb;
        Sprite_Material[1].spriteName = "m_" + need_m2_;
        Label_Material_Numb[1].text = Singleton<DataManager>.Instance.gameData.material[need_m2_] + " / " + need_m2_numb;
        Sprite_Material[2].spriteName = "m_" + need_m3_;
        Label_Material_Numb[2].text = Singleton<DataManager>.Instance.gameData.material[need_m3_] + " / " + need_m3_numb;

        // Green when stock meets or exceeds the requirement, red when it falls short.
        if(Singleton<DataManager>.Instance.gameData.material[need_m1_] >= need_m1_numb)
        {
            Label_Material_Numb[0].color = Color.green;
        }
        else
        {
            Label_Material_Numb[0].color = Color.red;
        }
        if (Singleton<DataManager>.Instance.gameData.material[need_m2_] >= need_m2_numb)
        {
            Label_Material_Numb[1].color = Color.green;
        }
        else
        {
            Label_Material_Numb[1].color = Color.red;
        }
        if (Singleton<DataManager>.Instance.gameData.material[need_m3_] >= need_m3_numb)
        {
            Label_Material_Numb[2].color = Color.green;
        }
        else
        {
            Label_Material_Numb[2].color = Color.red;
        }

        //craft btn
        CheckCraft_Btn();
    }
    /// <summary>
    /// Ownership flags are indexed by item number minus one, so item 1 is element 0. An owned item
    /// shows only the HAVE button. Otherwise CRAFT shows, dimmed to 0.35 alpha if any material is
    /// short; BTN_LOCK is hidden in both branches.
    /// </summary>
    void CheckCraft_Btn()
    {
        bool have_c = false;
        int craft_s = 0;
        int craft_Num = 0;
        switch(Inven_State_Selected)
        {
            case 0:
                craft_s = Inven_Num;
                craft_Num = DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM;

                if(Singleton<DataManager>.Instance.gameData.SkinHave[craft_Num-1])
                {
                    have_c = true;
                }
                else
                {
                    have_c = false;
                }
                break;
            case 1:
                craft_s = Inven_Num + 100;
                craft_Num = DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM;
                if (Singleton<DataManager>.Instance.gameData.ShieldHave[craft_Num-1])
                {
                    have_c = true;
                }
                else
                {
                    have_c = false;
                }
                break;
            case 2:
                craft_s = Inven_Num + 200;
                craft_Num = DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM;
                if (Singleton<DataManager>.Instance.gameData.HelmetHave[craft_Num-1])
                {
                    have_c = true;
                }
                else
                {
                    have_c = false;
                }
                break;
            case 3:
                craft_s = Inven_Num + 300;
                craft_Num = DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM;
                if (Singleton<DataManager>.Instance.gameData.WingHave[craft_Num-1])
                {
                    have_c = true;
                }
                else
                {
                    have_c = false;
                }
                break;
        }

        if (have_c)
        {
            BTN_CRAFT.SetActive(false);
            BTN_LOCK.SetActive(false);
            BTN_HAVE.SetActive(true);
        }
        else
        {
            BTN_CRAFT.SetActive(true);
            BTN_LOCK.SetActive(false);
            BTN_HAVE.SetActive(false);

            // This uses the need_ values cached by the last CheckCraft, so it must follow that
            // call.
            if (Singleton<DataManager>.Instance.gameData.material[need_m1_] >= need_m1_numb
                && Singleton<DataManager>.Instance.gameData.material[need_m2_] >= need_m2_numb
                && Singleton<DataManager>.Instance.gameData.material[need_m3_] >= need_m3_numb)
            {
                Sprite_CraftSp.alpha = 1;
            }
            else
            {
                Sprite_CraftSp.alpha = 0.35f;
            }
        }
    }
    /// <summary>
    /// Switches tab and returns to the first page but does not call CheckCraft, so the recipe panel
    /// keeps the previous selection until toselect runs.
    /// </summary>
    void toinven(int is_)
    {
        Inven_Number = 0;
        Inven_State = is_;
        SetUI();
    }
    /// <summary>
    /// Ties the chosen entry to the tab on show, then redraws the page and the recipe.
    /// </summary>
    void toselect(int numb)
    {
        Inven_State_Selected = Inven_State;
        Inven_Num = numb;
        SetUI();
        CheckCraft();
    }
    /// <summary>
    /// The check repeats here because a dimmed CRAFT button stays active; on a shortfall only sound
    /// 2 plays and nothing changes.
    /// </summary>
    void tocraft()
    {
        if (Singleton<DataManager>.Instance.gameData.material[need_m1_] >= need_m1_numb
                && Singleton<DataManager>.Instance.gameData.material[need_m2_] >= need_m2_numb
                && Singleton<DataManager>.Instance.gameData.material[need_m3_] >= need_m3_numb)
        {
            // Materials are deducted before the item is granted, and both happen before SaveData,
            // so the save holds both changes.
            Singleton<DataManager>.Instance.gameData.material[need_m1_] -= need_m1_numb;
            Singleton<DataManager>.Instance.gameData.material[need_m2_] -= need_m2_numb;
            Singleton<DataManager>.Instance.gameData.material[need_m3_] -= need_m3_numb;
            int craft_s = 0;
            int craft_Num = 0;
            switch (Inven_State_Selected)
            {
                case 0:
                    craft_s = Inven_Num;
                    craft_Num = DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM;
                    Singleton<DataManager>.Instance.gameData.SkinHave[craft_Num-1] = true;
                    break;
                case 1:
                    craft_s = Inven_Num + 100;
                    craft_Num = DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM;
                    Singleton<DataManager>.Instance.gameData.ShieldHave[craft_Num-1] = true;
                    break;
                case 2:
                    craft_s = Inven_Num + 200;
                    craft_Num = DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM;
                    Singleton<DataManager>.Instance.gameData.HelmetHave[craft_Num-1] = true;
                    break;
                case 3:
                    craft_s = Inven_Num + 300;
                    craft_Num = DataTableManager.Instance.refCraft[craft_s].C_GETITEMNUM;
                    Singleton<DataManager>.Instance.gameData.WingHave[craft_Num-1] = true;
                    break;
            }
            Singleton<DataManager>.Instance.SaveData();

            // Returns to the crafted item's tab, which may differ from Inven_State if tabs changed
            // after selection. The redraw that follows then shows the HAVE button.
            Inven_State = Inven_State_Selected;
            SetUI();
            CheckCraft();
            EffectManager.instance.AudioPlay(1);
            EffectManager.instance.SystemMessage(DataTableManager.Instance.GetLanguageData(199), 1);
        }
        else
        {
            EffectManager.instance.AudioPlay(2);
        }
    }
    /// <summary>
    /// No bounds check: this relies on CheckRLBTN hiding the right button on the last page.
    /// </summary>
    void toright()
    {
        Inven_Number++;
        SetUI();
    }
    /// <summary>
    /// Likewise relies on the left button being hidden on page 0, which keeps Inven_Number from
    /// going negative.
    /// </summary>
    void toleft()
    {
        Inven_Number--;
        SetUI();
    }
}
