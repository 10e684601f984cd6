/*
 * Shows one achievement row, chosen by num from Data.achJson, with an icon, name, goal text and a
 * check mark. Update then polls that entry's progress counter. Once the goal is met, it marks
 * Data.ach[num], saves, and writes AchInfo.num and AchInfo.state so AchInfo shows a popup. num
 * must be set before Start runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchBtn : MonoBehaviour {

	bool state = false;
	public int num=-1;
	public Image aImage;
	public Text aName;
	public Text goal;
	public Text count;
	public Image goalImage;
	LitJson.JsonData data;
	void Start()
	{
		// num starts at -1 and must be a valid index into the "data" array before Start indexes it
		// here.
		data = Data.achJson ["data"] [num];
		goalImage.sprite = Resources.Load<Sprite>("Fantasy/images/check_off");
		if(data["type"].ToString() == "Level")
		{
			aImage.sprite = Resources.Load<Sprite> ("Image/hiteffect027");
			aName.text = data["aName"].ToString ();
			goal.text ="點擊魔物蛋至"+((int)data["count"]).ToString()+"回";
		}
		else if(data["type"].ToString() == "Monster")
		{
			int monN = (int)data ["Num"];
			Sprite monSprite = Resources.Load<Sprite> ("Monster/" + Data.monsters.monsters [monN].path);
			aImage.sprite = monSprite ;
			// Keeps the sprite's aspect ratio at a height of 100. For example, a 300x150 sprite
			// gets a width of 100*300/150 = 200.
			aImage.GetComponent<RectTransform> ().sizeDelta = new Vector2(100* monSprite.rect.width/monSprite.rect.height,100);
			// A monster the player doesn't own is tinted black as a silhouette. Update turns it
			// white once Data.monsterHas shows it as owned.
			if (Data.monsterHas[monN] == 0)
				aImage.color = new Color(0,0,0,1);
			aName.text = data["aName"].ToString ();
			goal.text ="蒐集此魔物"+((int)data["count"]).ToString()+"隻";
		}
		else if(data["type"].ToString() == "Sell")
		{
			int monN = (int)data ["Num"];
			Sprite monSprite = Resources.Load<Sprite> ("Monster/" + Data.monsters.monsters [monN].path);
			aImage.sprite = monSprite ;
			aImage.GetComponent<RectTransform> ().sizeDelta = new Vector2(100* monSprite.rect.width/monSprite.rect.height,100);
			if (Data.monsterHas[monN] == 0)
				aImage.color = new Color(0,0,0,1);
			aName.text = data["aName"].ToString ();
			goal.text ="解放此魔物"+((int)data["count"]).ToString()+"次";
		}
		// An achievement already earned starts ticked. Update skips it, since its checks need
		// Data.ach[num] to be 0.
		if (Data.ach [num] == 1) 
		{
			goalImage.sprite = Resources.Load<Sprite>("Fantasy/images/check_on");
		}
	}
	float timer = 0;
	void Update()
	{
		timer += Time.deltaTime;
		// Checks begin 1.5 seconds after the first frame. The timer is never reset, so after that
		// it checks every frame until done, waiting while another popup request is unshown.
		if (timer > 1.5f && Data.ach [num] == 0 && !AchInfo.state) 
		{
			if(data["type"].ToString() == "Monster" || data["type"].ToString() == "Sell")
			{
				// The silhouette is lifted as soon as the monster is owned, even before the count
				// goal is met.
				if(Data.monsterHas[(int)data["Num"]]==1)
					aImage.color = new Color(1,1,1,1);
			}  
				
			// Each type compares a different counter against count: Data.nowCount,
			// Data.tMonCount[Num] or Data.sMonCount[Num]. Because the test is >=, passing the goal
			// still counts.
			if(data["type"].ToString() == "Level" && Data.nowCount >= (int)data["count"])
			{
				goalImage.sprite = Resources.Load<Sprite>("Fantasy/images/check_on");
				Data.ach [num] = 1;
				// While AchInfo.state stays true, every other row waits. Only one popup request is
				// held at a time, and AchInfo clears it.
				AchInfo.state = true;
				AchInfo.num = num;
			}
			else if(data["type"].ToString() == "Monster" && Data.tMonCount[(int)data["Num"]] >= (int)data["count"])
			{
				goalImage.sprite = Resources.Load<Sprite>("Fantasy/images/check_on");
				Data.ach [num] = 1;
				AchInfo.state = true;
				AchInfo.num = num;
			} 
			else if(data["type"].ToString() == "Sell" && Data.sMonCount[(int)data["Num"]] >= (int)data["count"])
			{
				goalImage.sprite = Resources.Load<Sprite>("Fantasy/images/check_on");
				Data.ach [num] = 1;
				AchInfo.state = true;
				AchInfo.num = num;
			}
			// A tick is saved at once, so the popup doesn't show it again on the next start.
			if (Data.ach [num] == 1)
				Data.SaveCountData();
		}
	}

}
