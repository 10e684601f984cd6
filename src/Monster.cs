/*
 * Holds the monster catalogue built from the JSON. monData copies one JSON object's fields. AddMon
 * puts each entry in one of two places: nMonsters if it is a special monster, or the rank list for
 * its level letter otherwise. Every entry is also added to monsters in the order it was added, and
 * other scripts index that list by monster number.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class Monster{
	[System.Serializable]
	public class monData
	{
		public int number; //モンスター番号
		public string mName; //モンスター名
		public string path; //画像パス
		public string info; //モンスターの説明
		public string level; //ランク
		/// <summary>
		/// A value of -1 marks an ordinary monster. Any other value means the monster is obtained
		/// only when the count equals this number.
		/// </summary>
		public int specialNum; //特殊モンスター条件:回数
		public int sellCount; //売却時の回数増加値
		public string pName; //発見者名
		//生み出しかた組み合わせ
		public int[] mon;

		public monData(JsonData data)
		{
			number = (int)data["number"];
			mName = data["mName"].ToString();
			path = data["path"].ToString();
			info = data["info"].ToString();
			level = data["level"].ToString();

			specialNum = (int)data["specialNum"];
			sellCount = (int)data["sellCount"];
			pName = data["pName"].ToString(); 

			mon = new int[data["mon"].Count];
			for(int i = 0; i < mon.Length; i++)
				mon[i] = (int)data["mon"][i];
		}
	}

	public List<monData> nMonsters = new List<monData>();
	public List<monData> gMonsters = new List<monData>();
	public List<monData> fMonsters = new List<monData>();
	public List<monData> eMonsters = new List<monData>();
	public List<monData> dMonsters = new List<monData>();
	public List<monData> cMonsters = new List<monData>();
	public List<monData> bMonsters = new List<monData>();
	public List<monData> aMonsters = new List<monData>();
	public List<monData> sMonsters = new List<monData>();
	public List<monData> mMonsters = new List<monData>();
	public List<monData> monsters = new List<monData>();

	public void AddMon(monData mon)
	{
		// A special monster goes only into nMonsters and is never part of a random rank draw.
		if(mon.specialNum != -1)
		{
			nMonsters.Add(mon);
		}
		else
		{
			// A level letter outside G to M puts the monster in no rank list, so it can never be
			// drawn at random.
			if(mon.level == "G")
				gMonsters.Add(mon);
			else if(mon.level == "F")
				fMonsters.Add(mon);
			else if(mon.level == "E")
				eMonsters.Add(mon);
			else if(mon.level == "D")
				dMonsters.Add(mon);
			else if(mon.level == "C")
				cMonsters.Add(mon);
			else if(mon.level == "B")
				bMonsters.Add(mon);
			else if(mon.level == "A")
				aMonsters.Add(mon);
			else if(mon.level == "S")
				sMonsters.Add(mon);
			else if(mon.level == "M")
				mMonsters.Add(mon);
		}
		// MonsterBtn and SetHintData index this list by monster number, so entries need to be in
		// number order starting from 0.
		monsters.Add(mon);
	}
}
