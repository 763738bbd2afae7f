/*
 * Holds one collectible entry: its name, id, flavour text, icon, artshad value and rarity.
 */
using UnityEngine;

[System.Serializable]
public class Artifact {
	public string artsName;
	public int artsID;
	public string artsflv;
	public Sprite artsIcon;
	public int artshad;

	public int rarity;//レア度　
	public Artifact(string name,int id,string flv,int had,int rare)
	{
		artsName=name;
		artsID=id;
		// The icon is loaded from Resources under "Skill Icons/" plus the name, so the name must
		// match an asset.
		artsIcon=Resources.Load<Sprite>("Skill Icons/"+name);
		artsflv=flv;
		artshad=had;
		rarity=rare;

	}
}
