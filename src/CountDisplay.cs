/*
 * Redraws the count only when the static countState flag is set, then clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDisplay : MonoBehaviour {

	public Text count;
	public static bool countState = false;

	//回数表示
	public void Update () {
		if(countState)
		{
			count.text = Data.nowCount.ToString("#,#") + "回";
			// The "#,#" format gives an empty string for zero, so zero is written out explicitly.
			if(Data.nowCount == 0)
			{
				count.text = "0回";
			}
			countState = false;
		}
	}
}
