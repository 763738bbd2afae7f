/*
 * Holds the serialized achievement definitions that achievegene reads.
 */
using UnityEngine;
using System.Collections.Generic;  // これ必要

[System.Serializable]
public class achievement{
	public string acvName;	// 実績名
	public int acvID;
	public string loadname;
	public int jyoken;
	public string acvflv;
	public string acvjp;
	/// <summary>
	/// When true, progress is read with PlayerPrefs.GetFloat instead of GetInt.
	/// </summary>
	public bool int_float;
	public Sprite toro;

	// コンストラクタ
	public achievement(string name, int id, string flv, string jp, string load, int jyo, bool dochi)
	{
		acvName = name;
		acvID = id;
		acvflv = flv;
		acvjp = jp;
		loadname = load;
		jyoken = jyo;
		int_float=dochi;
		// Icon is looked up by achievement name under Resources/Skill Icons.
		toro = Resources.Load<Sprite> ("Skill Icons/"+name);
	}
}

public class acvDataBase : MonoBehaviour {

	public List<achievement> ach = new List<achievement>();


	// Use this for initialization
	void Start () {
		Debug.Log (ach [0].acvName);
	}

}
