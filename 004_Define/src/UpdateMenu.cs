/*
 * A dialog with cancel and confirm buttons and a text field; callers set the text and attach
 * callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// A generic tips dialog box
/// </summary>
public class UpdateMenu : MonoBehaviour {
	
	private Button btnCancel;
	private Button btnSure;
	private Text text;

	/// <summary>
	/// Looks up child objects by exact name.
	/// </summary>
	void Awake() {
		btnCancel = transform.Find ("btn-cancel").GetComponent<Button>();
		btnSure = transform.Find ("btn-sure").GetComponent<Button>();
		text = transform.Find ("Text").GetComponent<Text>();
	}

	/// <summary>
	/// Listeners add up across calls, and confirming runs complete, if given, and then hides the
	/// dialog.
	/// </summary>
	public void AddListener (UnityAction cancel, UnityAction complete) {
		btnCancel.onClick.AddListener (cancel);
		btnSure.onClick.AddListener (delegate {
			if (complete != null) {
				complete ();
			}
			gameObject.SetActive (false);
		});
	}

	public void SetHintInfo (string text) {
		this.text.text = text;
	}
}
