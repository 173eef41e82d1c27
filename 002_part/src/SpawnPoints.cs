using UnityEngine;

/// <summary>
/// On "SpawnPoints": replaces a removed animal with a new one of its kind at one of the child
/// spawn points.
/// </summary>
public class SpawnPoints : MonoBehaviour {

	public GameObject[] Animals;

	void AnimalKilled (string AnimalName) {
		string Kind = AnimalName.Replace("(Clone)", "");
		foreach(GameObject Animal in Animals)
		{
			if(Animal.name == Kind)
			{
				Transform Point = transform.GetChild(Random.Range(0, transform.childCount));
				Instantiate(Animal, Point.position, Quaternion.identity);
			}
		}
	}
}
