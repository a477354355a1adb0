// The engine's and the player's part: builds each screen's objects as its scene would, with every
// field the scripts read filled in, and plays frames, taps and keys. The scenes themselves are
// engine data and are not written.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public const string Game = "circuit_chaser";
	// Packs in the order the store listeners ask for them, and the order Buy_page's labels show them in.
	public static readonly string[] Packs = { "saveme5", "saveme20", "coins1000", "coins2500", "coins6000", "coins15000", "coins30000" };
	static readonly string[] PriceOrder = { "saveme5", "coins6000", "coins15000", "coins30000", "saveme20", "coins2500", "coins1000" };

	/// <summary>Puts the game on a store with nothing stored yet and opens the game scene.</summary>
	public static void Start(iap_type store)
	{
		if (!IAP_type_script.Reference)
		{
			foreach (GameObject g in new Component[] { Add<IAP_type_script>("IAP"), Add<GoogleAnalytics>("GoogleAnalytics"), Add<GoogleIABEventListener>("GoogleIAB"),
				Add<AmazonIAPEventListener>("AmazonIAP"), Add<SamsungIAPListener>("SamsungIAP"), Add<Ad_listener>("Ads") }.Select(c => c.gameObject))
				UnityEngine.Object.DontDestroyOnLoad(g);
			Engine.SceneLoader = Build;
		}
		IAP_type_script.Reference.iap_store = store;
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		System_manager.retry = false;
		Go(Game);
	}

	public static void Go(string level)
	{
		Application.LoadLevel(level);
		Frame();
		Frame();
	}

	public static void Frame() { Engine.Frame(0.1f); }

	public static void Second()
	{
		for (int i = 0; i < 10; i++) Frame();
	}

	/// <summary>A tap (OnClick) or a press (OnPress) on a button that is on screen, then a frame.</summary>
	public static void Tap(string button, string message = "OnClick")
	{
		GameObject b = GameObject.Find(button);
		if (b) b.SendMessage(message);
		else Console.WriteLine("no " + button + " on screen");
		Frame();
	}

	public static void Back()
	{
		Engine.Press(KeyCode.Escape);
		Frame();
	}

	static void Build(string level)
	{
		Add<Gui_load_data>("Gui_load_data");
		Music_SFX music = Add<Music_SFX>("Music_SFX");
		music.music = music.gameObject.AddComponent<AudioSource>();
		music.sound = music.gameObject.AddComponent<AudioSource>();
		music.menu_clips = new[] { new AudioClip { name = "menu_0" }, new AudioClip { name = "menu_1" } };
		if (level == Game)
		{
			BuildGame();
			return;
		}
		GameObject back = Wire(Add<Back_button>("back")).gameObject;
		Wire(Add<Top_right_bar>("top_bar"));
		switch (level)
		{
		case "stats":
			Wire(Add<Stats_menu>("Stats"));
			GameObject panel = Panel("message_panel");
			GameObject reset = null;
			// The reset button comes first, outside the confirm panel; yes and no are on it.
			foreach (Stats_buttons.sbutton_type t in Enum.GetValues(typeof(Stats_buttons.sbutton_type)))
			{
				Stats_buttons b = Add<Stats_buttons>(t.ToString(), reset == null ? null : panel);
				b.sb_info = t;
				b.message_panel = panel;
				b.back = back;
				b.reset = reset = reset ?? b.gameObject;
			}
			break;
		case "options":
			Wire(Add<Option_control>("Options"));
			foreach (option_buttons.myoption_b t in Enum.GetValues(typeof(option_buttons.myoption_b)))
				Add<option_buttons>(t.ToString()).mytype = t;
			break;
		case "credit":
			Add<Credit>("Credit");
			break;
		case "buy_circuits":
			Buy_page page = Wire(Add<Buy_page>("Buy_page"));
			page.price = PriceOrder.Select(p => Add<UILabel>("price_" + p)).ToArray();
			for (int i = 0; i < Packs.Length; i++)
				Add<Buy_button>("buy_" + Packs[i]).sku = IAP_type_script.Reference.iap_store == iap_type.samsung ? "00000101056" + (i + 1) : "com.welvavogames." + Packs[i];
			break;
		case "facebook":
			Add<friend_page>("friend_page");
			foreach (f_button.fbutton_type t in Enum.GetValues(typeof(f_button.fbutton_type)))
				Add<f_button>(t.ToString()).fb_info = t;
			break;
		}
	}

	static void BuildGame()
	{
		Add<System_manager>("System_manager");
		Add<Player_Health>("Player");
		Add<Tutorial>("Tutorial");
		Add<CharacterMovement>("CharacterMovement");
		Wire(Add<CameraMove>("Camera"));
		In_Game_And_Pause game = Wire(Add<In_Game_And_Pause>("In_Game_And_Pause"));
		Buttons(null, button_type.pause);
		Buttons(game.pause_panel, button_type.resume, button_type.menu, button_type.retry);
		Buttons(game.saveme_panel, button_type.sm_mitter, button_type.sm_button);
		Buttons(game.buysaveme_obj, button_type.sm_yes, button_type.sm_no);
		Buttons(game.death_menu, button_type.menu, button_type.retry, button_type.upgrade, button_type.share);
		Buttons(game.rate_message, button_type.rate_yes, button_type.rate_no, button_type.rate_later);
		Buttons(game.quite_message, button_type.quit_yes, button_type.quit_no);
		// Visual helpers of the scene.
		Add<Effects_GUI>("effect");
		Add<DelayedDestroy>("spark");
		Add<Renderer>("sheet").gameObject.AddComponent<Texture_Animation_detail>();
	}

	static void Buttons(GameObject panel, params button_type[] types)
	{
		foreach (button_type t in types)
			Add<In_Game_Buttons>(t.ToString(), panel).mytype = t;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new()
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		return g.AddComponent<T>();
	}

	static GameObject Panel(string name)
	{
		GameObject panel = new GameObject(name);
		panel.SetActive(false);
		return panel;
	}

	/// <summary>Fills each label, object and pair of objects the component shows with one named after its field; objects start hidden.</summary>
	static T Wire<T>(T c) where T : Component
	{
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (f.FieldType == typeof(UILabel)) f.SetValue(c, Add<UILabel>(f.Name));
			if (f.FieldType == typeof(GameObject)) f.SetValue(c, Panel(f.Name));
			if (f.FieldType == typeof(GameObject[])) f.SetValue(c, new[] { new GameObject(f.Name + "_off"), new GameObject(f.Name + "_on") });
		}
		return c;
	}

	/// <summary>What the player would see: level, time scale, stored data, labels, the panels shown and the buttons on screen.</summary>
	public static void Print()
	{
		Console.WriteLine("level " + Application.loadedLevelName + ", time scale " + Time.timeScale);
		Console.WriteLine("  data: " + string.Join(", ", typeof(PersistantGameData).GetFields().Select(f => f.Name + "=" + f.GetValue(null))));
		GameObject[] shown = Engine.Objects.Where(g => g.activeInHierarchy).ToArray();
		Console.WriteLine("  labels: " + string.Join(", ", shown.Select(g => g.GetComponent<UILabel>()).Where(l => l != null).Select(l => l.gameObject.name + "=" + l.text)));
		Console.WriteLine("  shown: " + string.Join(", ", shown.Where(g => g.transform.parent == null && g.GetComponent<MonoBehaviour>() == null).Select(g => g.name)));
		Console.WriteLine("  buttons: " + string.Join(", ", shown.Where(g => g.GetComponent<MonoBehaviour>()?.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic) != null).Select(g => g.name)));
	}
}
