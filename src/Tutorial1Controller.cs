/*
 * Shows the tutorial popup; tapping it sets the TutorialFinish flag, clears UserData.showPopup and
 * destroys the popup object.
 */
using UnityEngine;
using System.Collections;
using TMPro;
using System.Collections.Generic;

public class Tutorial1Controller : LayoutController
{
	public Tutorial1Controller()
	{
	}

	public void Hide()
	{
		UserData.showPopup = false;
		Destroy(gameObject);
	}

	override public IEnumerator OnActiveLayout()
	{
		ObjectController.GetAllGameObject(gameObject);
        yield return null;
	}

	public void OnClickTutorial()
	{
		Finish ();
	}

	private void Finish()
	{
		// The flag is saved before Hide destroys this object.
		UserData.SetFlag ("TutorialFinish", true);
		Hide ();
	}
}
