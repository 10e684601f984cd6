/*
 * At Start, creates one MonsterBtn row for each loaded monster, stacked 180 units apart in a rect
 * sized to fit. Each row is named and numbered by the monster's number field so other scripts can
 * find it with GameObject.Find, and Set draws it straight away.
 */
using UnityEngine;

public class CreateList : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<RectTransform>().sizeDelta = new Vector2(720,180*Data.monsters.monsters.Count);
		for(int i = 0; i < Data.monsters.monsters.Count; i++)
		{
			GameObject monBtn = Instantiate(Resources.Load("Button/MonsterBtn")) as GameObject;
			monBtn.name = "MonBtn" + Data.monsters.monsters[i].number;
			RectTransform rt = monBtn.GetComponent<RectTransform>();
			rt.SetParent(transform);
			rt.localScale = Vector3.one;
			rt.anchoredPosition = new Vector2(0,-180*i);
			monBtn.GetComponent<MonsterBtn>().num = Data.monsters.monsters[i].number;
			monBtn.GetComponent<MonsterBtn>().Set ();
		}
	}
}
