// The host's part of a scene: the managers that live across levels, and each level as its scene
// would hold it, with the game's real components on named objects and blank placeholders for
// what the scenes fill in the Inspector.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Levels
{
	public static string current;

	public static void Start()
	{
		GameObject managers = new GameObject("Managers");
		Object.DontDestroyOnLoad(managers);
		managers.SetActive(false);
		Add<DataBaseScript>("DataBase", managers);
		Fill(Add<EffectManager>("EffectManager", managers), 7);
		Add<FrameManager>("FrameManager", managers);
		Add<MineManager>("MineManager", managers);
		Adpopcon_Listener offerwall = Add<Adpopcon_Listener>("Offerwall", managers);
		offerwall.SENDGETGOLDOB = Add<RewardManager>("RewardManager", managers).gameObject;
		managers.SetActive(true);
		Load("Lobby");
	}

	// The objects of the level before are dropped; the new ones wake together, as a scene loads.
	public static void Load(string level)
	{
		Action<GameObject> build;
		switch (level)
		{
			case "Lobby": build = Lobby; break;
			case "Equipment": build = Equipment; break;
			case "Craft": build = Craft; break;
			case "Mine": build = Mine; break;
			case "StageMap": build = StageMap; break;
			case "Reward": build = Reward; break;
			case "InGame": build = InGame; break;
			case "Test": build = Test; break;
			default: throw new ArgumentException("no level " + level);
		}
		Engine.Unload();
		GameObject root = new GameObject("Scene");
		root.SetActive(false);
		build(root);
		root.SetActive(true);
		current = level;
	}

	static void Lobby(GameObject root)
	{
		Fill(Add<Lobby_Event>("Notice", root));
	}

	static void Equipment(GameObject root)
	{
		Armor_Script armor = Add<Armor_Script>("Armor", root);
		armor.LimitImg = new int[] { 5, 5, 5, 5, 5, 5, 5, 5 };
		// Tab 0 the armour, then skins, shields, helmets and wings, two pages each.
		armor.UI_Inven = new GameObject[5];
		for (int i = 0; i < 5; i++) armor.UI_Inven[i] = Obj("Tab" + i, root);
		Sd_ScirptBox shieldBox = Add<Sd_ScirptBox>("ShieldBox", armor.UI_Inven[2]);
		Helmet_ScirptBox helmetBox = Add<Helmet_ScirptBox>("HelmetBox", armor.UI_Inven[3]);
		armor.UI_Skin_Inven = Pages(armor.UI_Inven[1]);
		armor.UI_Sd_Inven = Pages(shieldBox.gameObject);
		armor.UI_Hel_Inven = Pages(helmetBox.gameObject);
		armor.UI_Wing_Inven = Pages(armor.UI_Inven[4]);
		for (int i = 0; i < 3; i++)
		{
			BTN_SHD shield = Add<BTN_SHD>("Shield" + i, armor.UI_Sd_Inven[i / 2]);
			shield.Skin_Num = i;
			shield.ActiveSkin = true;
			shield.target = shieldBox.gameObject;
			shield.functionName = "toselect";
			Fill(shield);
			BTN_HELMET helmet = Add<BTN_HELMET>("Helmet" + i, armor.UI_Hel_Inven[i / 2]);
			helmet.Skin_Num = i;
			helmet.ActiveSkin = true;
			helmet.target = helmetBox.gameObject;
			helmet.functionName = "toselect";
			Fill(helmet);
		}
		armor.UI_INFORALL = new GameObject[5];
		armor.Sprite_Button_Left = new UISprite[5];
		armor.Label_EndAbility = new UILabel[4];
		armor.Label_ItemAbility = new UILabel[4];
		Fill(armor, 8);
		Add<UIEF_A_Script>("ArmorEffect", root).EF_Box = new GameObject[] { Prefab("EF_Box0", root) };
		Fill(Add<Upgrade_Speacial>("Special", root));
		Add<UIEF_P_Script>("SpecialEffect", root).EF_Box = new GameObject[] { Prefab("EF_Box0", root) };
	}

	static void Craft(GameObject root)
	{
		Craft_Script craft = Add<Craft_Script>("Craft", root);
		// Tabs 0 to 3 the skins, shields, helmets and wings, two pages each.
		craft.UI_INVEN = new GameObject[5];
		for (int i = 0; i < 5; i++) craft.UI_INVEN[i] = Obj("Tab" + i, root);
		craft.INVEN_SKIN = Pages(craft.UI_INVEN[0]);
		craft.INVEN_SHIELD = Pages(craft.UI_INVEN[1]);
		craft.INVEN_HELMET = Pages(craft.UI_INVEN[2]);
		craft.INVEN_WING = Pages(craft.UI_INVEN[3]);
		craft.Sprite_Tap = new UISprite[5];
		Fill(craft, 3);
	}

	static void Mine(GameObject root)
	{
		Mine_Script mine = Add<Mine_Script>("Mine", root);
		mine.EF_HIT = Prefab("EF_HIT", root);
		Fill(mine, 3);
	}

	static void StageMap(GameObject root)
	{
		SelectMap_New map = Add<SelectMap_New>("SelectMap", root);
		for (int i = 0; i < 5; i++)
		{
			BTN_MS_Castle castle = Add<BTN_MS_Castle>("Castle" + i, map.gameObject);
			castle.Stage_Num = i;
			castle.target = map.gameObject;
			castle.functionName = "SelectCastle";
			Fill(castle);
		}
		// Nothing in the game's code takes the stage buttons' message yet.
		for (int i = 1; i <= 10; i++)
		{
			BTN_STAGE_N stage = Add<BTN_STAGE_N>("Stage" + i, map.gameObject);
			stage.Stage_Num = i;
			stage.target = map.gameObject;
			stage.functionName = "SelectStage";
			Fill(stage);
		}
		for (int i = 1; i <= 3; i++)
		{
			UIButtonMessageStage stage = Add<UIButtonMessageStage>("OldStage" + i, map.gameObject);
			stage.Stage_Num = i;
			stage.target = map.gameObject;
			stage.functionName = "SelectStage";
			Fill(stage, 3);
		}
		Fill(Add<Label_MapName>("MapName", root));
	}

	static void Reward(GameObject root)
	{
		RewardScene reward = Add<RewardScene>("Reward", root);
		reward.BackScene = "Lobby";
		Fill(reward);
	}

	static void InGame(GameObject root)
	{
		Add<LV_Manager>("LV_Manager", root);
		Fill(Add<PlayerInfor_Ingame>("PlayerInfor", root));
		Fill(Add<InGameBgm>("Bgm", root));
		GameObject effect = Obj("EffectSound", root);
		effect.AddComponent<AudioSource>();
		effect.AddComponent<EFFECT_GAME>();
		Fill(Add<DamageText_Script>("DamageText", root));
	}

	static void Test(GameObject root)
	{
		Add<Test>("Test", root).idid = 1;
	}

	static GameObject Obj(string name, GameObject parent)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent.transform;
		return o;
	}

	static T Add<T>(string name, GameObject parent) where T : Component, new()
	{
		return Obj(name, parent).AddComponent<T>();
	}

	static GameObject[] Pages(GameObject tab)
	{
		return new GameObject[] { Obj("Page0", tab), Obj("Page1", tab) };
	}

	// A prefab is kept under a hidden holder: only its copies are shown.
	static GameObject Prefab(string name, GameObject root)
	{
		GameObject prefabs = Obj("Prefabs", root);
		prefabs.SetActive(false);
		return Obj(name, prefabs);
	}

	// Each Inspector reference left empty gets a blank placeholder of its own, named after the
	// field, under the script's object; an empty array gets `length` of them.
	static void Fill(Component script, int length = 1)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
			if (!typeof(Object).IsAssignableFrom(type)) continue;
			if (!field.FieldType.IsArray)
			{
				if (field.GetValue(script) == null) field.SetValue(script, Placeholder(type, field.Name, script.gameObject));
				continue;
			}
			Array array = (Array)field.GetValue(script) ?? Array.CreateInstance(type, length);
			for (int i = 0; i < array.Length; i++)
				if (array.GetValue(i) == null) array.SetValue(Placeholder(type, field.Name + i, script.gameObject), i);
			field.SetValue(script, array);
		}
	}

	static object Placeholder(Type type, string name, GameObject parent)
	{
		GameObject o = Obj(name, parent);
		if (type == typeof(GameObject)) return o;
		return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
	}
}
