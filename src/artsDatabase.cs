/*
 * Holds an inspector-editable list of Artifact entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class artsDatabase : MonoBehaviour {

	public List<Artifact> arts=new List<Artifact>();

	void Start () {
	}
}
