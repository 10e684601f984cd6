/*
 * AchInfo.num and AchInfo.state, which AchBtn writes, act as a one-slot request. Each frame,
 * Update takes the request, starts the popup animation through the Animator's "state" bool, and
 * fills the icon, name and goal text in the same way as the achievement row.
 */
using UnityEngine;
using UnityEngine.UI;
public class AchInfo : MonoBehaviour {

	public static int num = -1;
	public static bool state = false;
	public Image iImage;
	public Text iName;
	public Text goal;


	void Update()
	{
		if (state) 
		{
			// Cleared first so the popup is filled once per request, and so a waiting AchBtn can
			// post the next one.
			state = false;
			GetComponent<Animator> ().SetBool ("state", true);
			LitJson.JsonData data = Data.achJson ["data"] [num];
			if(data["type"].ToString() == "Level")
			{
				iImage.sprite = Resources.Load<Sprite> ("Image/hiteffect027");
				iName.text = data["aName"].ToString ();
				goal.text ="點擊魔物蛋至"+((int)data["count"]).ToString()+"回";
			}
			else if(data["type"].ToString() == "Monster")
			{
				int monN = (int)data ["Num"];
				Sprite monSprite = Resources.Load<Sprite> ("Monster/" + Data.monsters.monsters [monN].path);
				iImage.sprite = monSprite ;
				// Same aspect-keeping size as the row: height 100, width scaled by the sprite's
				// width over its height.
				iImage.GetComponent<RectTransform> ().sizeDelta = new Vector2(100* monSprite.rect.width/monSprite.rect.height,100);
				iName.text = data["aName"].ToString ();
				goal.text ="蒐集此魔物"+((int)data["count"]).ToString()+"隻";
			}
			else if(data["type"].ToString() == "Sell")
			{
				int monN = (int)data ["Num"];
				Sprite monSprite = Resources.Load<Sprite> ("Monster/" + Data.monsters.monsters [monN].path);
				iImage.sprite = monSprite ;
				iImage.GetComponent<RectTransform> ().sizeDelta = new Vector2(100* monSprite.rect.width/monSprite.rect.height,100);
				iName.text = data["aName"].ToString ();
				goal.text ="解放此魔物"+((int)data["count"]).ToString()+"次";
			}
		}
	}
}
