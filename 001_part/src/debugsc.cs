/*
 * On-screen debug row for hitting animals by hand. Each Shoot button sends BulletHit with 1 to one
 * entry of respawns, and fill replaces the array with every object tagged animal.
 */
using UnityEngine;
public class debugsc : MonoBehaviour {
    public GameObject[] respawns;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
    void OnGUI()
    {
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("Shoot1", GUILayout.Height(100)))
        {
            respawns[0].SendMessage("BulletHit", 1);
        }
        if (GUILayout.Button("Shoot2", GUILayout.Height(100)))
        {
            respawns[1].SendMessage("BulletHit", 1);
        }
        if (GUILayout.Button("Shoot3", GUILayout.Height(100)))
        {
            respawns[2].SendMessage("BulletHit", 1);
        }
        if (GUILayout.Button("Shoot4", GUILayout.Height(100)))
        {
            respawns[3].SendMessage("BulletHit", 1);
        }
        if (GUILayout.Button("Shoot5", GUILayout.Height(100)))
        {
            respawns[4].SendMessage("BulletHit", 1);
        }
        if (GUILayout.Button("fill", GUILayout.Height(100)))
        {
            // The Shoot buttons use indices 0–4 directly, so if fewer than five animals are found,
            // the higher ones index past the end of the array.
            respawns = GameObject.FindGameObjectsWithTag("animal");
        }
        GUILayout.EndHorizontal();
    }
}
