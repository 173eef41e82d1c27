using UnityEngine;

/// <summary>
/// The quit menu's answers, which MainMenuMoga sends to its buttons.
/// </summary>
public class g_QuitMenu : MonoBehaviour {

	public GameObject QuitMenu;

	void PressYes () {
		Application.Quit();
	}

	void PressNo () {
		QuitMenu.SetActive(false);
	}
}
