/*
 * Handles the main screen's buttons. Each screen change swaps the background sprite, switches
 * which of the three canvases is enabled and plays clip 1. BornWinClick turns the current count
 * into a monster through Data.getMonster. SellClick trades an owned monster back for count.
 * Windows open and close by scaling their RectTransform between one and zero. The numbers passed
 * to AudioPlay.Play are indexes into its clip array.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;


public class BtnClick : MonoBehaviour {
	public Canvas gameCanvas, achCanvas, listCanvas;
	/// <summary>
	/// Index into Data.monsters.monsters for SellClick to use; it starts at -1.
	/// </summary>
	public static int selln = -1;

	public Image BG;
	public Text text;

	//実績画面への遷移
	public void AchBtnClick()
	{
		BG.sprite = Resources.Load<Sprite>("Image/BG1");
		gameCanvas.enabled = false;
		achCanvas.enabled = true;
		GetComponent<AudioPlay>().Play(1);
	}

	//一覧画面への遷移
	public void ListBtnClick()
	{
		BG.sprite = Resources.Load<Sprite>("Image/BG2");
		gameCanvas.enabled = false;
		listCanvas.enabled = true;
		GetComponent<AudioPlay>().Play(1);
	}

	//各画面からの戻る
	public void backBtnClick()
	{
		BG.sprite = Resources.Load<Sprite>("Image/BG0");
		gameCanvas.enabled = true;
		achCanvas.enabled = false;
		listCanvas.enabled = false;
		GetComponent<AudioPlay>().Play(1);
	}

	//「生み出す」
	public void BornWinClick()
	{
		// getMonster chooses the rank from the count, so it must run before the count is reset.
		GameObject.Find("GameData").GetComponent<Data>().getMonster(Data.nowCount);
		Data.nowCount = 0;

		GameObject.Find("Egg").GetComponent<EggClick>().Init();
		GameObject.Find("Egg").GetComponent<Animator>().SetBool ("state",true);
		GameObject.Find("BGbImage").GetComponent<Animator>().SetBool ("state",true);
		GameObject.Find("fImage").GetComponent<Animator>().SetBool ("state",true);
		// Tells CountDisplay to redraw the count on its next Update.
		CountDisplay.countState = true;

		Data.SaveCountData();
		Data.SaveMonsterData();


	}

	//モンスターを売る
	public void SellClick()
	{
		// Selling only happens while at least one is held. The count arrays are indexed by the
		// monster's number field.
		if(Data.monsterCount[Data.monsters.monsters[selln].number] > 0)
		{
			Data.monsterCount[Data.monsters.monsters[selln].number]--;
			Data.sMonCount[Data.monsters.monsters[selln].number]++;
			// Example: 999,900 plus a sellCount of 500 gives 1,000,400, which is clamped to
			// 1,000,000, the same cap at which EggClick stops counting.
			Data.nowCount += Data.monsters.monsters[selln].sellCount;
			if(Data.nowCount > 1000000)
				Data.nowCount = 1000000;
			// CreateList names each row "MonBtn" plus the monster number, so this finds the row
			// and redraws it.
			GameObject.Find("MonBtn" + Data.monsters.monsters[selln].number).GetComponent<MonsterBtn>().Set();
			CountDisplay.countState = true;
			Data.SaveCountData();
			Data.SaveMonsterData();
            GetComponent<AudioPlay>().Play(2);
            GameObject.Find("Egg").GetComponent<EggClick>().Init();
            // Selling monster number 86 reveals the Ending object by scaling it up.
            if (Data.monsters.monsters[selln].number == 86)
                GameObject.Find("Ending").transform.localScale = Vector2.one;
        }
	}

	//ウィンドウを開く
	public void WinOpen(string winName)
	{
		GameObject.Find(winName).GetComponent<RectTransform>().localScale = Vector2.one;
	}
	public void BornSE()
	{
		GetComponent<AudioPlay>().Play(0);
	}
	public void MonsterSE()
	{
		GetComponent<AudioPlay>().Play(3);
	}

	public void InputCount()
	{
		// Overwrites the count with the typed number, without redrawing or saving it. int.Parse
		// throws on text that is not an integer.
		Data.nowCount = int.Parse(text.text);
	}

	//ウィンドウを閉じる
	public void WinClose(string winName)
	{
		GameObject.Find(winName).GetComponent<RectTransform>().localScale = Vector2.zero;
		// Sets the animator flags back to false, the reverse of what BornWinClick sets.
		GameObject.Find("Egg").GetComponent<Animator>().SetBool ("state",false);
		GameObject.Find("BGbImage").GetComponent<Animator>().SetBool ("state",false);
		GameObject.Find("fImage").GetComponent<Animator>().SetBool ("state",false);
	}

	public void Clear()
	{
		// Also removes gameState, so the next Data.Awake starts every value at zero.
		PlayerPrefs.DeleteAll();
	}

	// Use this for initialization
	void Start () {
		gameCanvas.enabled = true;
		achCanvas.enabled = false;
		listCanvas.enabled = false;
	}
}
