using UnityEngine;

public class ScopeCalls : MonoBehaviour {

	public GameObject ScoperObject;

	// Use this for initialization
	void Start () {
	
	}
	void ShowScope ()
	{
		ScoperObject.SetActive (true);
	}
	
	void HideScope ()
	{
		// Deactivating ScoperObject also stops its components updating until ShowScope runs.
		ScoperObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
