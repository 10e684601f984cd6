/*
 * Loads the monster and achievement JSON from Resources into static fields and sorts the monsters
 * into rank lists through Monster.AddMon. Saved progress is restored from PlayerPrefs only when
 * gameState is "Start"; otherwise everything starts at zero. The static arrays hold player
 * progress indexed by monster number, up to 1000 slots. SaveCountData and SaveMonsterData write
 * them back. getMonster converts a count into one monster, either a special one matching the count
 * exactly or a random one from that count's rank.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Data : MonoBehaviour {
	TextAsset monsterStr;
	public static JsonData monsterJson;
	public static Monster monsters;
	TextAsset achStr;
	public static JsonData achJson;

	/// <summary>
	/// The current tap count. EggClick and SellClick keep it at or below 1,000,000.
	/// </summary>
	public static int nowCount;

	/// <summary>
	/// Per monster number: tMonCount is the total ever obtained, sMonCount the number sold,
	/// monsterHas becomes 1 once the monster is obtained, and monsterCount is how many are held
	/// now.
	/// </summary>
	public static int[] tMonCount = new int[1000];
	public static int[] sMonCount = new int[1000];
	public static int[] monsterHas = new int[1000];
	public static int[] monsterCount = new int[1000];
	public static int[] ach = new int[1000];

	public Text countText;
	public Text mName;
	public Image mImage;

	private void Awake()
	{
		//Jsonファイルの読み込み
		monsterStr = Resources.Load<TextAsset>("Json/Monster");
		monsterJson = JsonMapper.ToObject(monsterStr.text);

		achStr = Resources.Load<TextAsset>("Json/Achievement");
		achJson = JsonMapper.ToObject(achStr.text);
		//モンスターデータの読み込み
		monsters = new Monster();
		for(int i = 0; i < monsterJson["data"].Count; i++)
		{
			Monster.monData data = new Monster.monData(monsterJson["data"][i]);
			monsters.AddMon(data);
		}

		//プレイヤーデータのロード
		for(int i = 0; i < monsterCount.Length; i++)
		{
			// EggClick sets gameState to "Start" on the first tap. Until then, saved keys are
			// ignored and all values are zero.
			if(PlayerPrefs.GetString("gameState") == "Start")
			{
				tMonCount[i] = PlayerPrefs.GetInt("tMonCount" + i.ToString());
				sMonCount[i] = PlayerPrefs.GetInt("sMonCount" + i.ToString());
				monsterHas[i] = PlayerPrefs.GetInt("monsterHas" + i.ToString());
				monsterCount[i] = PlayerPrefs.GetInt("monsterCount" + i.ToString());
			}
			else
			{
				tMonCount[i] = 0;
				sMonCount[i] = 0;
				monsterHas[i] = 0;
				monsterCount[i] = 0;
			}
		}

		achStr = Resources.Load<TextAsset>("Json/Achievement");
		achJson = JsonMapper.ToObject(achStr.text);

		for(int i = 0; i< achJson["data"].Count; i++)
		{
			if(PlayerPrefs.GetString("gameState") == "Start")
			{
				ach[i] = PlayerPrefs.GetInt("ach" + i.ToString());
			}
			else
			{
				ach[i] = 0;
			}
		}
		//持っている回数
		if(PlayerPrefs.GetString("gameState") == "Start")
		{
			nowCount = PlayerPrefs.GetInt("nowCount");
		}
		else
		{
			nowCount = 0;
		}
	}

	// Use this for initialization
	void Start () {
		CountDisplay.countState = true;

	}

	public static void SaveCountData()
	{
		// Saves the count and one flag for each achievement entry.
		PlayerPrefs.SetInt("nowCount",nowCount);

		for(int i = 0; i < achJson["data"].Count; i++)
		{
			PlayerPrefs.SetInt("ach" + i.ToString(),ach[i]);
		}
	}

	public static void SaveMonsterData()
	{
		// Writes four keys for each of the 1000 slots, whether or not a monster uses that slot.
		for(int i = 0; i < monsterCount.Length; i++)
		{
			PlayerPrefs.SetInt("tMonCount" + i.ToString(),tMonCount[i]);
			PlayerPrefs.SetInt("sMonCount" + i.ToString(),sMonCount[i]);
			PlayerPrefs.SetInt("monsterHas" + i.ToString(),monsterHas[i]);
			PlayerPrefs.SetInt("monsterCount" + i.ToString(),monsterCount[i]);
		}
	}

	//指定回数であるかチェック
	public void getMonster(int nowCount)
	{
		// Reseeds Unity's random generator from a new GUID's hash on every call.
		UnityEngine.Random.seed = System.Guid.NewGuid().GetHashCode();

		// Special monsters are checked first. If one's specialNum equals the count exactly, for
		// example 777 at a count of 777, it is given and the rank draw is skipped.
		foreach(Monster.monData data in monsters.nMonsters)
		{
			if(data.specialNum == nowCount)
			{
				mName.text = data.mName;
				Sprite s = Resources.Load<Sprite>("Monster/" + data.path);
				mImage.sprite = s;
				// Fixes the height at 400 and keeps the aspect ratio: a 200x100 sprite becomes
				// 800x400.
				mImage.GetComponent<RectTransform>().sizeDelta = new Vector2(400 * s.rect.width / s.rect.height, 400);

				Data.monsterHas[data.number] = 1;
				Data.monsterCount[data.number]++;
				Data.tMonCount[data.number]++;
				GameObject.Find("MonBtn" + data.number).GetComponent<MonsterBtn>().Set();
				return;
			}
		}

		List<Monster.monData> tempMonsters = new List<Monster.monData>();
		int index = 0;
		//生み出したモンスターがランクに含まれている
		if(nowCount <= 0)
		{
			monsters.gMonsters.ForEach(i =>
			{
				tempMonsters.Add(i);
			});
		}
		else if(nowCount > 0 && nowCount <= 100)
		{
			monsters.fMonsters.ForEach(i =>
			{
				tempMonsters.Add(i);
			});
		}
		else if(nowCount > 100 && nowCount <= 1000)
		{
			monsters.eMonsters.ForEach(i =>
			{
				tempMonsters.Add(i);
			});
		}
		else if(nowCount > 1000 && nowCount <= 5000)
		{
			monsters.dMonsters.ForEach(i =>
			{
				tempMonsters.Add(i);
			});
		}
		else if(nowCount > 5000 && nowCount <= 25000)
		{
			monsters.cMonsters.ForEach(i =>
			{
				tempMonsters.Add(i);
			});
		}
		else if(nowCount > 25000 && nowCount <= 100000)
		{
			monsters.bMonsters.ForEach(i =>
			{
				tempMonsters.Add(i);
			});
		}
		else if(nowCount > 100000 && nowCount <= 250000)
		{
			monsters.aMonsters.ForEach(i =>
			{
				tempMonsters.Add(i);
			});
		}
		else if(nowCount > 250000 && nowCount <= 500000)
		{
			monsters.sMonsters.ForEach(i =>
			{
				tempMonsters.Add(i);
			});
		}
		else if(nowCount > 500000 && nowCount <= 1000000)
		{
			monsters.mMonsters.ForEach(i =>
			{
				tempMonsters.Add(i);
			});
		}

		// An empty rank list, or a count above 1,000,000, gives no monster. Random.Range with ints
		// excludes the upper bound, so index runs from 0 to Count-1.
		if(tempMonsters.Count > 0)
		{
			index = UnityEngine.Random.Range(0,tempMonsters.Count);
			mName.text = tempMonsters[index].mName;
			Sprite s = Resources.Load<Sprite>("Monster/" + tempMonsters[index].path);
			mImage.sprite = s;
			mImage.GetComponent<RectTransform>().sizeDelta = new Vector2(400 * s.rect.width / s.rect.height, 400);
			int n = tempMonsters[index].number;

			Data.monsterHas[n] = 1;
			Data.monsterCount[n]++;
			Data.tMonCount[n]++;
			GameObject.Find("MonBtn" + tempMonsters[index].number).GetComponent<MonsterBtn>().Set();
		}
	}
}
