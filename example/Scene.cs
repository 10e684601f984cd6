// Plays the Unity host: builds the game's scene in code, runs its frames and turns typed
// commands into the taps that the scene's controls deliver.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Builds every object in code and wires each script's fields by hand. Console output comes only
/// from Frames, which compares each window's scale and each visible text with what it last printed.
/// The open and shown dictionaries carry that memory from one command to the next.
/// </summary>
public class Scene
{
	// Settings: the ad unit ids.
	public static string bannerUnitId = "ca-app-pub-3940256099942544/6300978111";
	/// <summary>
	/// Both ids are read only while a Scene is built, so a change reaches the ads of the next
	/// Scene. An empty id makes AdBanner.ShowBanner return before any request.
	/// </summary>
	public static string interstitialUnitId = "ca-app-pub-3940256099942544/1033173712";

	/// <summary>
	/// Seconds per simulated frame. Frames loops while i &lt; 2 / frame, which gives 60 frames.
	/// </summary>
	const float frame = 1 / 30f;
	/// <summary>
	/// Each name must match an object built in the constructor. GameObject.Find returns null for
	/// any other name, and Frames would then throw on its transform.
	/// </summary>
	static readonly string[] windows = { "BornWin", "MonsterWin", "HintWin", "Ending" };
	public BtnClick buttons;
	public EggClick egg;
	/// <summary>
	/// A window missing here reads as closed, so a window already open on the first frame prints as
	/// opened.
	/// </summary>
	Dictionary<string, bool> open = new Dictionary<string, bool>();
	Dictionary<Text, string> shown = new Dictionary<Text, string>();

	/// <summary>
	/// GameObject's constructor adds a RectTransform and puts the object in the scene list, and
	/// AddComponent runs Awake at once. Awake therefore sees none of the fields the caller assigns
	/// after Add returns; those fields are set by Start, which runs on the first Frame.
	/// </summary>
	static T Add<T>(string name, Transform parent) where T : Component, new()
	{
		GameObject g = new GameObject(name);
		g.transform.SetParent(parent);
		return g.AddComponent<T>();
	}

	public Scene()
	{
		// Registered before anything is built, so a Resources.Load of either path finds a builder
		// even during an Awake. Instantiate then calls the lambda, which builds a new button each
		// time.
		Resources.prefabs["Button/MonsterBtn"] = () =>
		{
			MonsterBtn b = Add<MonsterBtn>("MonsterBtn", null);
			b.image = b.gameObject.AddComponent<Image>();
			b.mImage = Add<Image>("mImage", b.transform);
			b.mNum = Add<Text>("mNum", b.transform);
			b.mName = Add<Text>("mName", b.transform);
			b.mCount = Add<Text>("mCount", b.transform);
			b.level = Add<Image>("level", b.transform);
			return b.gameObject;
		};
		Resources.prefabs["Button/AchBtn"] = () =>
		{
			AchBtn b = Add<AchBtn>("AchBtn", null);
			b.aImage = Add<Image>("aImage", b.transform);
			b.aName = Add<Text>("aName", b.transform);
			b.goal = Add<Text>("goal", b.transform);
			b.count = Add<Text>("count", b.transform);
			b.goalImage = Add<Image>("goalImage", b.transform);
			return b.gameObject;
		};

		Transform game = Add<Canvas>("gameCanvas", null).transform;
		Transform ach = Add<Canvas>("achCanvas", null).transform;
		Transform list = Add<Canvas>("listCanvas", null).transform;

		Text count = Add<Text>("Count", game);
		count.gameObject.AddComponent<CountDisplay>().count = count;
		Data data = Add<Data>("GameData", null);
		data.countText = count;

		// Run's tap command sends this position to Input.Tap. The RectTransform cast holds because
		// every GameObject's first component is a RectTransform.
		egg = Add<EggClick>("Egg", game);
		egg.gameObject.AddComponent<Animator>();
		egg.transform.position = new Vector3(360, 640, 0);
		egg.eggRect = (RectTransform)egg.transform;
		egg.patternImage = Add<Image>("pattern", egg.transform);
		egg.pattern = egg.patternImage.rectTransform;
		Add<Animator>("BGbImage", game);
		Add<Animator>("fImage", game);
		Image finger = Add<Image>("Finger", game);
		finger.gameObject.AddComponent<ClickPlay>().fingerPos = finger;

		buttons = Add<BtnClick>("Buttons", null);
		buttons.gameCanvas = game.GetComponent<Canvas>();
		buttons.achCanvas = ach.GetComponent<Canvas>();
		buttons.listCanvas = list.GetComponent<Canvas>();
		buttons.BG = Add<Image>("BG", null);
		GameObject input = new GameObject("CountInput");
		input.transform.SetParent(game);
		buttons.text = Add<Text>("Text", input.transform);
		buttons.gameObject.AddComponent<AudioSource>();
		buttons.gameObject.AddComponent<AudioPlay>().clip = new[] { "hatch", "screen", "sell", "monster" }.Select(n => new AudioClip { name = n }).ToArray();

		Transform born = Add<WinInit>("BornWin", game).transform;
		data.mName = Add<Text>("mName", born);
		data.mImage = Add<Image>("mImage", born);

		Add<CreateList>("Content", list);
		SetMonData monsterWin = Add<SetMonData>("MonsterWin", list);
		monsterWin.gameObject.AddComponent<WinInit>();
		monsterWin.mName = Add<Text>("mName", monsterWin.transform);
		monsterWin.level = Add<Image>("level", monsterWin.transform);
		monsterWin.info = Add<Text>("info", monsterWin.transform);
		monsterWin.sell = Add<Text>("sell", monsterWin.transform);
		monsterWin.pText = Add<Text>("pText", monsterWin.transform);
		monsterWin.mImage = Add<Image>("mImage", monsterWin.transform);
		SetHintData hintWin = Add<SetHintData>("HintWin", list);
		hintWin.gameObject.AddComponent<WinInit>();
		hintWin.level = Add<Image>("level", hintWin.transform);
		hintWin.mImage = Add<Image>("mImage", hintWin.transform);
		hintWin.count = Add<Text>("count", hintWin.transform);
		hintWin.monImage = Enumerable.Range(0, 4).Select(i => Add<Image>("monImage" + i, hintWin.transform)).ToArray();
		hintWin.levelImage = Enumerable.Range(0, 4).Select(i => Add<Image>("levelImage" + i, hintWin.transform)).ToArray();
		Add<WinInit>("Ending", list);

		Add<CreateAchList>("AchContent", ach);
		AchInfo info = Add<AchInfo>("AchInfo", null);
		info.gameObject.AddComponent<Animator>().behaviours.Add(new state());
		info.iImage = Add<Image>("iImage", info.transform);
		info.iName = Add<Text>("iName", info.transform);
		info.goal = Add<Text>("goal", info.transform);

		Add<AdInterstitial>("AdInterstitial", null).unitId = interstitialUnitId;
		AdBanner banner = Add<AdBanner>("AdBanner", null);
		banner.unitId = bannerUnitId;
		banner.gameObject.AddComponent<ShowAD>();
		AdInterstitial.ins.RequestInterstitial();

		// The first frame calls Start on every behaviour built above, and the opening screen's
		// windows and texts are printed.
		Frames();
	}

	// Runs two seconds of game time and prints what changes on screen frame by frame.
	void Frames()
	{
		for (int i = 0; i < 2 / frame; i++)
		{
			MonoBehaviour.Frame(frame);
			foreach (string w in windows)
			{
				bool now = GameObject.Find(w).transform.localScale != Vector3.zero;
				if (now != open.GetValueOrDefault(w))
					Console.WriteLine(w + (now ? " opened" : " closed"));
				open[w] = now;
			}
			foreach (Text t in GameObject.scene.Select(g => g.GetComponent<Text>()).Where(t => t != null))
				if (t.text != "" && t.text != shown.GetValueOrDefault(t) && OnScreen(t.transform))
				{
					// Recorded only when printed, so a text that changes while hidden prints once
					// it comes on screen.
					shown[t] = t.text;
					Console.WriteLine(t.transform.parent.gameObject.name + "/" + t.gameObject.name + ": " + t.text);
				}
		}
	}

	/// <summary>
	/// A transform is visible when it and every ancestor up to the root have a nonzero scale and
	/// carry no disabled Canvas. A transform without a Canvas passes, and the null past the root
	/// ends the recursion as visible. For example, MonsterWin's info text is hidden while
	/// listCanvas is disabled.
	/// </summary>
	static bool OnScreen(Transform t) => t == null || t.localScale != Vector3.zero && t.GetComponent<Canvas>()?.enabled != false && OnScreen(t.parent);

	// One typed command, as the scene's controls deliver it.
	public void Run(string line)
	{
		// An empty line gives no words, so FirstOrDefault is null and the help branch runs.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.FirstOrDefault())
			{
				case "tap":
					// N defaults to 1, and zero or a negative N taps nothing. A word that is not a
					// number throws FormatException, which the catch prints.
					for (int i = w.Length > 1 ? int.Parse(w[1]) : 1; i > 0; i--)
					{
						// The tap lasts one frame. The Updates in this Frame see
						// GetMouseButtonDown as true, Frame then clears it, and only then does the
						// click handler run, so each tap reaches both paths.
						Input.Tap(egg.transform.position);
						MonoBehaviour.Frame(frame);
						egg.OnPointerClick(new PointerEventData());
					}
					break;
				case "hatch":
					buttons.WinOpen("BornWin");
					buttons.BornSE();
					buttons.BornWinClick();
					break;
				case "close": buttons.WinClose(w[1]); break;
				case "list": buttons.ListBtnClick(); break;
				case "ach": buttons.AchBtnClick(); break;
				case "back": buttons.backBtnClick(); break;
				case "mon":
					// The sound plays before the lookup, so it plays even when no MonBtn with that
					// number exists and Find yields null.
					buttons.MonsterSE();
					GameObject.Find("MonBtn" + w[1]).GetComponent<MonsterBtn>().OnPointerClick(new PointerEventData());
					break;
				case "sell": buttons.SellClick(); break;
				case "count":
					buttons.text.text = w[1];
					buttons.InputCount();
					break;
				case "ad": AdInterstitial.ins.ShowInterstitial(); break;
				case "clear": buttons.Clear(); break;
				default:
					Console.WriteLine("commands: tap [N], hatch, close NAME, list, ach, back, mon N, sell, count N, ad, clear, quit");
					return;
			}
		}
		catch (Exception e)
		{
			// As Unity logs what a script throws, and the game goes on.
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}
		// Runs even after a command threw, so partial changes still print.
		Frames();
	}
}
