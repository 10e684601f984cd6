using UnityEngine;
using UnityEngine.UI;

public class ClickPlay : MonoBehaviour {

	public Image fingerPos;

	float alpha = 0;

	// Use this for initialization
	void Start () {
		fingerPos.color = new Color(1,1,1,alpha);
	}

    // Update is called once per frame
    void Update()
    {
        //透明度を変化させる
        alpha -= 4 * Time.deltaTime;

        //指定の座標へ移動
        if(Input.GetMouseButtonDown(0))
        {
            fingerPos.rectTransform.position = Input.mousePosition;
            // Alpha falls by 4 per second, so the marker fades out 0.25 s after a tap.
            alpha= 1;
        }
        fingerPos.color = new Color(1,1,1,alpha);
        
    }
}
