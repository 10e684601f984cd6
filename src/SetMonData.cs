/*
 * Fills a detail panel from the monster at index n in Data.monsters.monsters: its name, level
 * icon, info text, sell value, another name field and picture. It also stores n in BtnClick.selln,
 * shared with other code, before reading any data.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class SetMonData : MonoBehaviour
{
    public  Text mName;
    public  Image level;
    public  Text info;
    public  Text sell;
    public  Text pText;
    public  Image mImage;

    /// <summary>
    /// n must be a valid index into Data.monsters.monsters.
    /// </summary>
    public void Set(int n)//n為選定的怪獸
    {
        BtnClick.selln = n;
        mName.text = Data.monsters.monsters[n].mName;                                //更新名稱
        // The level number picks the icon file: level 3 loads "Image/Level_3".
        level.sprite = Resources.Load<Sprite>("Image/Level_" + Data.monsters.monsters[n].level);//更新等級
        info.text = Data.monsters.monsters[n].info;                                  //更新攻防
        // A negative specialNum means no count is appended; otherwise it gets a thousands
        // separator, so 12345 becomes "12,345回".
        if (Data.monsters.monsters[n].specialNum >= 0)
            info.text = info.text + Data.monsters.monsters[n].specialNum.ToString("#,0") + "回";
        sell.text = "價值：" + Data.monsters.monsters[n].sellCount.ToString(); //更新價值
        pText.text = Data.monsters.monsters[n].pName;
        Sprite mSprite = Resources.Load<Sprite>("Monster/" + Data.monsters.monsters[n].path);
        mImage.sprite = mSprite;//更新圖片
        // The height is fixed at 400 and the width keeps the sprite's aspect ratio, so a 200x100
        // sprite becomes 800x400.
        mImage.GetComponent<RectTransform>().sizeDelta = new Vector2(400*(mSprite.rect.width/mSprite.rect.height),400);//圖片大小
    }

}
