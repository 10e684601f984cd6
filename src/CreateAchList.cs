/*
 * At Start, creates one AchBtn prefab for each entry in the achievement JSON data array. The rows
 * are stacked 180 units apart inside a rect sized to hold them all, and each row gets its index in
 * num.
 */
using UnityEngine;

public class CreateAchList : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<RectTransform>().sizeDelta = new Vector2(720,180*Data.achJson["data"].Count);
		for(int i = 0; i < Data.achJson["data"].Count; i++)
		{
			GameObject achBtn = Instantiate(Resources.Load("Button/AchBtn")) as GameObject;
			achBtn.name = "AchBtn" + i;
			RectTransform rt = achBtn.GetComponent<RectTransform>();
			rt.SetParent(transform);
			rt.localScale = Vector3.one;
			rt.anchoredPosition = new Vector2(0,-180*i);

			achBtn.GetComponent<AchBtn>().num = i;
		}
	}
}
