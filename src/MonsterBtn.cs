/*
 * Draws one row of the monster list. Set reads the monster at index num and shows its number,
 * sprite and rank badge. A monster not yet owned appears as a black silhouette named "???". A
 * click opens MonsterWin for an owned monster or HintWin for an unowned special one; an unowned
 * ordinary monster does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class MonsterBtn : MonoBehaviour,IPointerClickHandler{
	
	public Image image,mImage;
	public Text mNum,mName,mCount;
	public Image level;
	private Monster.monData mData;
	
	public int num = -1;

	public void Set()
	{
		mData = Data.monsters.monsters[num];

		// Special monsters get a different background sprite.
		if(Data.monsters.monsters[num].specialNum >= 0)
		{
			image.sprite = Resources.Load<Sprite>("Image/Hiteffect013");
		}

		mNum.text = "No." + mData.number;
		Sprite s = Resources.Load<Sprite>("Monster/" + mData.path);
		mImage.sprite = s;
		mImage.GetComponent<RectTransform>().sizeDelta
			 = new Vector2(100 * s.rect.width / s.rect.height, 100);
		// The colour is reset to white first, so calling Set again after the monster is obtained
		// removes the silhouette.
		mImage.color = new Color(1,1,1,1);

		level.sprite = Resources.Load<Sprite>("Image/Level_" + mData.level);

		//モンスターを持っているかどうか
		if(Data.monsterHas[num] == 0)
		{
			mImage.color = new Color(0,0,0,1);
			mName.text = "???";
		}
		else
		{
			mName.text = mData.mName;
			// The held count is only written for owned monsters.
			mCount.text = "x" + Data.monsterCount[num];
		}
	}

	//モンスターウィンドウを開く
	 public void OnPointerClick(PointerEventData eventData)
	{
		if( Data.monsterHas[num] == 1)
			{
			   GameObject.Find("MonsterWin").transform.localScale = Vector3.one;
			   GameObject.Find("MonsterWin").GetComponent<SetMonData>().Set(num);
			}
		else if(Data.monsterHas[num] == 0 && Data.monsters.monsters[num].specialNum != -1)
			{
			   GameObject.Find("HintWin").transform.localScale = Vector3.one;
			   GameObject.Find("HintWin").GetComponent<SetHintData>().Set(num);
			}
	}
}
