/*
 * Each tap on the egg adds one to the count, stopping at 1,000,000, then redraws and saves. Init
 * grows the egg and its pattern in proportion to the count and picks the pattern sprite using the
 * same rank bands as Data.getMonster. BtnClick calls Init after births and sales so the egg
 * matches the new count.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class EggClick : MonoBehaviour ,IPointerClickHandler
{
	public Text countText;

	public RectTransform eggRect,pattern;
	public Image patternImage;
	//画面をタップしたらカウントを進めたい
	public void OnPointerClick(PointerEventData eventData)
	{
		if(Data.nowCount < 1000000)
		{
			// The first tap marks the save as started so that Data.Awake restores progress on
			// later launches.
			if(PlayerPrefs.GetString("gameState") != "Start"){
				PlayerPrefs.SetString("gameState","Start");
				}
			Data.nowCount++;
			CountDisplay.countState = true;
			Init();
			Data.SaveCountData();
		}
	}
	public void Init()
	{
		// Size grows linearly up to the cap. At 500,000 the factor is 0.5, so the egg becomes
		// 525x525 and the pattern 313x364.
		eggRect.sizeDelta = new Vector2(450,450)+new Vector2(150,150)*(Data.nowCount / 1000000f);
		pattern.sizeDelta = new Vector2(258,300)+new Vector2(110,128)*(Data.nowCount/1000000f);
		
		// Each count band shows its own rank letter sprite, from G up to M.
		if(Data.nowCount <= 0)
		{
			patternImage.sprite = Resources.Load<Sprite>("Image/G");
		}
		else if(Data.nowCount > 0 && Data.nowCount <= 100)
		{
			patternImage.sprite = Resources.Load<Sprite>("Image/F");
		}
		else if(Data.nowCount > 100 && Data.nowCount <= 1000)
		{
			patternImage.sprite = Resources.Load<Sprite>("Image/E");
		}
		else if(Data.nowCount > 1000 && Data.nowCount <= 5000)
		{
			patternImage.sprite = Resources.Load<Sprite>("Image/D");
		}
		else if(Data.nowCount > 5000 && Data.nowCount <= 25000)
		{
			patternImage.sprite = Resources.Load<Sprite>("Image/C");
		}
		else if(Data.nowCount > 25000 && Data.nowCount <= 100000)
		{
			patternImage.sprite = Resources.Load<Sprite>("Image/B");
		}
		else if(Data.nowCount > 100000 && Data.nowCount <= 250000)
		{
			patternImage.sprite = Resources.Load<Sprite>("Image/A");
		}
		else if(Data.nowCount > 250000 && Data.nowCount <= 500000)
		{
			patternImage.sprite = Resources.Load<Sprite>("Image/S");
		}
		else if(Data.nowCount > 500000 && Data.nowCount <= 1000000)
		{
			patternImage.sprite = Resources.Load<Sprite>("Image/M");
		}

	}

	// Use this for initialization
	void Start () {
		Init();
	}
}
