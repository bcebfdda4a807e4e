/*
 * Holds inspector-assigned prefab references for each tutorial step, covering the dialogs,
 * joystick hints, move, fire and drop-item steps, and the finish screens. It has no behavior of
 * its own.
 */
using UnityEngine;

public class TutorialFactory : MonoBehaviour 
{
	public GameObject beginDialog;

	public GameObject joystickPfb;
	public GameObject move1Pfb;
	public GameObject move2Pfb;
	public GameObject moveFinishPfb;

	public GameObject joystickFirePfb;
	public GameObject fire1Pfb;
	public GameObject fire2Pfb;
	public GameObject fire3Pfb;
	public GameObject fireFinishPfb;
	public GameObject dropItemPfb;
	public GameObject dropItemFinishPfb;

	public GameObject airplanePfb;
	public GameObject tutorialFinishPfb;
	public GameObject tutorialFinishDialogPfb;
	public GameObject tutorialContinueTipsPfb;
	public GameObject tutorialTargetFinishPfb;
}
