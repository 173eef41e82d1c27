using UnityEngine;

/// <summary>
/// The quit menu's answers: a tap on its buttons, or what MainMenuMoga sends to them.
/// </summary>
public class g_QuitMenu : MonoBehaviour {

	public GameObject QuitMenu;
	public bool isYes = false;

	void OnMouseUp () {
		if(isYes)
			PressYes();
		else
			PressNo();
	}

	void PressYes () {
		Application.Quit();
	}

	void PressNo () {
		QuitMenu.SetActive(false);
	}
}
