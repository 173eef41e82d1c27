using UnityEngine;

/// <summary>
/// Shows the run's statistics on the game-over screen when g_GameOver sends SetStatics.
/// </summary>
[System.Serializable]
public class g_Statics : MonoBehaviour {

public virtual void  SetStatics (){
	// Accuracy is kills per shot in percent, 0 before any shot.
	if(AmmoCount.TotalShoots > 0)
		AmmoCount.Accuracy = AmmoCount.AnimalsKilled / AmmoCount.TotalShoots * 100;
	else
		AmmoCount.Accuracy = 0;
	guiText.text = "Shots: " + AmmoCount.TotalShoots + "\nKills: " + AmmoCount.AnimalsKilled
		+ "\nSkins: " + AmmoCount.SkinsColleced + "\nAccuracy: " + (int)AmmoCount.Accuracy + "%"
		+ "\nLongest kill: " + AmmoCount.LongestDistanceKill;
}
}
