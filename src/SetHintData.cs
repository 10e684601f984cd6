/*
 * Fills the hint window for special monster n. It shows the monster's rank and sprite and up to
 * four ingredient monsters listed in mon. Each ingredient the player has not obtained is blacked
 * out and clears state. The required count stays hidden as question marks unless every ingredient
 * is owned.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetHintData : MonoBehaviour {
	private bool state;
	public Image level;
	public Image mImage;
	public Text count;

	public Image[] monImage;
	public Image[] levelImage;
	public void Set(int n)
	{
		this.state = true;
		count.text = "回數：??????回";
		// All four slots are hidden first, so a recipe with fewer ingredients leaves the unused
		// slots invisible.
		for(int i = 0; i < 4; i++)
		{
			monImage[i].color = new Color(0,0,0,0);
			levelImage[i].color = new Color(0,0,0,0);
		}
		level.sprite = Resources.Load<Sprite>("Image/Level_" + Data.monsters.monsters[n].level);
		Sprite s = Resources.Load<Sprite>("Monster/" + Data.monsters.monsters[n].path);
		mImage.sprite = s;
		mImage.GetComponent<RectTransform>().sizeDelta
			 = new Vector2(400 * s.rect.width / s.rect.height, 400);
		for(int i = 0; i < Data.monsters.monsters[n].mon.Length; i++)
		{
			monImage[i].color = new Color(1,1,1,1);
			int monN = Data.monsters.monsters[n].mon[i];
			Sprite s1 = Resources.Load<Sprite>("Monster/" + Data.monsters.monsters[monN].path);
			monImage[i].sprite = s1;
			monImage[i].GetComponent<RectTransform>().sizeDelta
				 = new Vector2(150 * s1.rect.width / s1.rect.height, 150);
			if(Data.monsterHas[Data.monsters.monsters[monN].number] == 0)
			{
				monImage[i].color= new Color(0,0,0,1);
				this.state = false;
			}

			levelImage[i].color = new Color(1,1,1,1);
			levelImage[i].sprite = Resources.Load<Sprite>("Image/Level_" + Data.monsters.monsters[monN].level);
		}

		if(this.state)
		{
			// The "#,0" format writes 12345 as 12,345 and zero as 0.
			count.text = "回數：" + Data.monsters.monsters[n].specialNum.ToString("#,0") + "回";
		}
	}
}
