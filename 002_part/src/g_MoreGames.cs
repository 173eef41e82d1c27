/*
 * On click, plays the Wall sound and flashes red, then after 0.2 seconds opens a store page and
 * restores white.
 */
using UnityEngine;
using System.Collections;

public class g_MoreGames : MonoBehaviour {
	
	public GameObject Wall;
	
	void Start () {
	}
		
	void Update () {
	}
	
	IEnumerator OnMouseUp () {
		
		renderer.material.color = Color.red;
		Wall.audio.Play();
		yield return new WaitForSeconds(0.2f);
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moregames.pro");
			gameObject.renderer.material.color = Color.white;
		}

	}
}
