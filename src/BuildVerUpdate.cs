/*
 * Writes "Build", a line break and the application version into this object's TextMesh once, at
 * start.
 */
using UnityEngine;

public class BuildVerUpdate : MonoBehaviour {

	private TextMesh buildVer;
	
	void Start () {
		buildVer = gameObject.GetComponent <TextMesh>();
		buildVer.text = "Build \n" + Application.version;
	}

	void Update () {
	
	}
}
