using UnityEngine;

public class EscapeScript : MonoBehaviour {

	/// <summary>
	/// Set while the back-key dialog is open. QuitDialogCancel clears it.
	/// </summary>
	public static bool isQuitDialog = false;
	public GameObject dialog;

	// Update is called once per frame
	void Update () {
		// The back key opens the dialog, unless a dialog is already open.
		if(Input.GetKeyDown(KeyCode.Escape) && !isQuitDialog && !AppController.isDialogue)
		{
			dialog.SetActive(true);
			isQuitDialog = true;
		}
	}
}
