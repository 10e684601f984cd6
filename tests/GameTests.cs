/*
 * Drives the game through Scene.Run the way a console player would, then checks the state that
 * remains. It reads texts by parent and name, sprite names, animator bools, the static Data fields
 * and PlayerPrefs. Console output is captured for each run, so sounds and ad lines, which are
 * written through Debug.Log, can be asserted as text.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	StringWriter output = new StringWriter();
	Scene scene;

	// Starts the game as a new run would; a fresh run begins with no save.
	void Start(bool fresh = true)
	{
		// A previous run's objects must go. Find returns the first match in creation order, so an
		// old Egg or old window would shadow the new one.
		GameObject.scene.Clear();
		AdInterstitial.ins = null;
		AchInfo.state = false;
		// DeleteAll clears only the in-memory prefs. With fresh false, the new Scene sees whatever
		// the last run set, which is how a later start finds the save.
		if (fresh)
			PlayerPrefs.DeleteAll();
		Console.SetOut(output = new StringWriter());
		scene = new Scene();
	}

	static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
	/// <summary>
	/// Looks a Text up under a given parent, because child names such as mName or count repeat
	/// across windows and buttons.
	/// </summary>
	static string Text(string parent, string name)
	{
		Transform p = GameObject.Find(parent).transform;
		return GameObject.scene.First(g => g.name == name && g.transform.parent == p).GetComponent<Text>().text;
	}
	static bool Open(string window) => GameObject.Find(window).transform.localScale != Vector3.zero;
	/// <summary>
	/// Single throws unless exactly one monster has the name, so the shown name must identify it.
	/// </summary>
	static Monster.monData Hatched(string name) => Data.monsters.monsters.Single(m => m.mName == name);

	[Fact]
	public void TapRaisesTheCountGrowsTheEggAndSaves()
	{
		Start();
		Assert.Equal("0回", Find<CountDisplay>("Count").count.text);
		scene.Run("tap 3");
		Assert.Equal("3回", Find<CountDisplay>("Count").count.text);
		// Three taps fall in the band drawn with pattern F. The grown egg and the finger, placed
		// on the egg with alpha at or below zero, are read after Run's two seconds of frames.
		Assert.Equal("F", scene.egg.patternImage.sprite.name);
		Assert.True(scene.egg.eggRect.sizeDelta.x > 450);
		Assert.Equal(scene.egg.transform.position, Find<Image>("Finger").rectTransform.position);
		Assert.True(Find<Image>("Finger").color.a <= 0);
		Assert.Equal(3, PlayerPrefs.GetInt("nowCount"));
		Assert.Equal("Start", PlayerPrefs.GetString("gameState"));
	}

	[Fact]
	public void HatchOpensBornWinOwnsARankedMonsterAndResetsTheEgg()
	{
		Start();
		scene.Run("tap 3");
		scene.Run("hatch");
		Assert.True(Open("BornWin"));
		Monster.monData m = Hatched(Text("BornWin", "mName"));
		// A count of 3 hatches an F monster, and the reset count of 0 gives the egg pattern G.
		Assert.Equal("F", m.level);
		Assert.Equal(1, PlayerPrefs.GetInt("monsterHas" + m.number));
		Assert.Equal("x1", Text("MonBtn" + m.number, "mCount"));
		Assert.Equal("0回", Find<CountDisplay>("Count").count.text);
		Assert.Equal("G", scene.egg.patternImage.sprite.name);
		Assert.True(Find<Animator>("Egg").GetBool("state"));
		Assert.Contains("♪ hatch", output.ToString());
		scene.Run("close BornWin");
		Assert.False(Open("BornWin"));
		Assert.False(Find<Animator>("fImage").GetBool("state"));
	}

	[Fact]
	public void ListShowsRowsAndOpensMonsterOrHintWindow()
	{
		Start();
		// A count of 7 hatches monster 81, so the list shows 81 as owned. Monster 5 stays unowned,
		// so it shows ??? on a black image.
		scene.Run("count 7");
		scene.Run("hatch");
		scene.Run("list");
		Assert.True(Find<Canvas>("listCanvas").enabled);
		Assert.Equal("BG2", scene.buttons.BG.sprite.name);
		Assert.Equal("No.5", Text("MonBtn5", "mNum"));
		Assert.Equal("???", Text("MonBtn5", "mName"));
		Assert.Equal(new Color(0, 0, 0, 1), Find<MonsterBtn>("MonBtn5").mImage.color);
		Assert.Equal("Level_F", Find<MonsterBtn>("MonBtn81").level.sprite.name);
		scene.Run("mon 81");
		Assert.True(Open("MonsterWin"));
		Assert.Equal("特殊魔物，誕生回數：7回", Text("MonsterWin", "info"));
		Assert.Equal("價值：10", Text("MonsterWin", "sell"));
		scene.Run("mon 82");
		Assert.True(Open("HintWin"));
		Assert.Contains("♪ monster", output.ToString());
		scene.Run("back");
		Assert.True(Find<Canvas>("gameCanvas").enabled);
		Assert.Equal("BG0", scene.buttons.BG.sprite.name);
	}

	[Fact]
	public void SellAddsTheMonstersValueAndMonster86ShowsTheEnding()
	{
		Start();
		scene.Run("count 7");
		scene.Run("hatch");
		scene.Run("list");
		scene.Run("mon 81");
		scene.Run("sell");
		// Hatching reset the count to 0, so 10 is exactly the monster's value shown in MonsterWin.
		Assert.Equal(10, Data.nowCount);
		Assert.Equal(1, Data.sMonCount[81]);
		Assert.Equal("x0", Text("MonBtn81", "mCount"));
		Assert.Equal(10, PlayerPrefs.GetInt("nowCount"));
		Assert.Contains("♪ sell", output.ToString());
		Assert.False(Open("Ending"));
		// A count of 1000000 hatches monster 86, and selling it opens the Ending.
		scene.Run("count 1000000");
		scene.Run("hatch");
		scene.Run("mon 86");
		scene.Run("sell");
		Assert.True(Open("Ending"));
	}

	[Fact]
	public void AchievementTicksOnceItsGoalIsMetAndThePopupShowsIt()
	{
		Start();
		scene.Run("ach");
		Assert.Equal("BG1", scene.buttons.BG.sprite.name);
		Assert.Equal("點擊魔物蛋至10回", Text("AchBtn0", "goal"));
		Assert.Equal("解放此魔物1次", Text("AchBtn2", "goal"));
		Assert.Equal("check_off", Find<AchBtn>("AchBtn0").goalImage.sprite.name);
		scene.Run("back");
		scene.Run("tap 10");
		// Ten taps meet achievement 0's goal. By the time Run returns, the popup shows its name
		// and its Animator's state bool reads false.
		Assert.Equal("check_on", Find<AchBtn>("AchBtn0").goalImage.sprite.name);
		Assert.Equal("新手", Text("AchInfo", "iName"));
		Assert.Equal(1, PlayerPrefs.GetInt("ach0"));
		Assert.False(Find<Animator>("AchInfo").GetBool("state"));
		Assert.Equal(0, Data.ach[1]);
	}

	[Fact]
	public void ALaterStartLoadsTheSaveAndClearErasesIt()
	{
		Start();
		scene.Run("count 7");
		scene.Run("hatch");
		scene.Run("tap 2");
		// The run stays in one process, so the prefs set by the first run survive and the count of
		// 2 and monster 81 come back.
		Start(fresh: false);
		Assert.Equal("2回", Find<CountDisplay>("Count").count.text);
		Assert.Equal("x1", Text("MonBtn81", "mCount"));
		scene.Run("clear");
		Start(fresh: false);
		Assert.Equal("0回", Find<CountDisplay>("Count").count.text);
		Assert.Equal(0, Data.monsterHas[81]);
	}

	[Fact]
	public void TypedCountBecomesTheCount()
	{
		Start();
		scene.Run("count 4321");
		Assert.Equal(4321, Data.nowCount);
	}

	[Fact]
	public void AdsShowOnlyWithAUnitId()
	{
		Start();
		scene.Run("ad");
		Assert.Contains("[ad] banner " + Scene.bannerUnitId + " shown", output.ToString());
		Assert.Contains("[ad] interstitial " + Scene.interstitialUnitId + " shown", output.ToString());
		string banner = Scene.bannerUnitId, interstitial = Scene.interstitialUnitId;
		// The ids are static, so they are restored in finally; otherwise later tests would build
		// ads with empty ids.
		Scene.bannerUnitId = Scene.interstitialUnitId = "";
		try
		{
			Start();
			scene.Run("ad");
			Assert.DoesNotContain("[ad]", output.ToString());
		}
		finally
		{
			Scene.bannerUnitId = banner;
			Scene.interstitialUnitId = interstitial;
		}
	}

	// The egg's pattern and the hatched monster's rank follow the same bands; a special count comes first.
	[Fact]
	public void RankBandsOfEggAndHatchAgreeAtTheirEdges()
	{
		Start();
		Data data = Find<Data>("GameData");
		foreach (int count in new[] { 0, 1, 100, 101, 1000, 1001, 5000, 5001, 25000, 25001, 100000, 100001, 250000, 250001, 500000, 500001, 999999 })
		{
			// Sets the count and calls Init and getMonster directly, skipping taps and frames.
			// Each count sits on a band edge, and specialNum -1 shows that none of them is a
			// special count.
			Data.nowCount = count;
			scene.egg.Init();
			data.getMonster(count);
			Monster.monData m = Hatched(data.mName.text);
			Assert.Equal(scene.egg.patternImage.sprite.name, m.level);
			Assert.Equal(-1, m.specialNum);
		}
		data.getMonster(777);
		Assert.Equal(82, Hatched(data.mName.text).number);
	}

	[Fact]
	public void TappingAndSellingStopAtOneMillion()
	{
		Start();
		scene.Run("count 1000000");
		scene.Run("tap");
		Assert.Equal(1000000, Data.nowCount);
		scene.Run("hatch");
		scene.Run("count 999999");
		scene.Run("mon 86");
		// The sale's value is added, but the total stops at 1000000.
		scene.Run("sell");
		Assert.Equal(1000000, Data.nowCount);
	}

	[Fact]
	public void HintCountStaysHiddenWhileAnIngredientIsUnowned()
	{
		Start();
		scene.Run("list");
		scene.Run("mon 81");
		Assert.Equal("回數：7回", Text("HintWin", "count"));
		scene.Run("mon 82");
		// While monsters 0 and 9 are unowned, the count in 82's hint is masked. Owning both, set
		// straight in Data below, reveals 777, the count that the rank test hatches as 82.
		Assert.Equal("回數：??????回", Text("HintWin", "count"));
		Assert.Equal(new Color(0, 0, 0, 1), Find<SetHintData>("HintWin").monImage[1].color);
		Assert.Equal(new Color(0, 0, 0, 0), Find<SetHintData>("HintWin").monImage[2].color);
		Data.monsterHas[0] = Data.monsterHas[9] = 1;
		scene.Run("mon 82");
		Assert.Equal("回數：777回", Text("HintWin", "count"));
	}
}
