using UnityEngine;
using System.Collections.Generic;

//使い回し用のプール。非アクティブになったものを同じプレハブごとに再利用する
public class ObjectPool : MonoBehaviour {

	static ObjectPool _instance;
	Dictionary<GameObject, List<GameObject>> pool = new Dictionary<GameObject, List<GameObject>>();

	// Made on first use; a scene load removes it with the scene, and the next use makes a new one.
	public static ObjectPool instance {
		get {
			if (_instance == null) {
				_instance = new GameObject ("ObjectPool").AddComponent<ObjectPool> ();
			}
			return _instance;
		}
	}

	public GameObject GetGameObject(GameObject prefab, Vector3 position, Quaternion rotation){
		if (!pool.ContainsKey (prefab)) {
			pool.Add (prefab, new List<GameObject> ());
		}
		List<GameObject> list = pool [prefab];
		list.RemoveAll (g => g == null);
		foreach (GameObject go in list) {
			if (!go.activeSelf) {
				go.transform.position = position;
				go.transform.rotation = rotation;
				go.SetActive (true);
				return go;
			}
		}
		GameObject obj = Instantiate (prefab, position, rotation) as GameObject;
		list.Add (obj);
		return obj;
	}

	public void ReleaseGameObject(GameObject go){
		go.SetActive (false);
	}
}
