/*
 * Returns the first camera that is not on the UI layer and carries the main-camera tag, or null
 * when none matches.
 */
using UnityEngine;

public class TutorialHelper
{
	public static Camera GetMainCamera()
	{
        Camera[] cameas = GameObject.FindObjectsOfType<Camera>();
		foreach (Camera cam in cameas)
		{
			if(cam.gameObject.layer == GameUtil.LAYER_UI)
			{
				continue;
			}
			if(cam.tag == GameUtil.TAG_MAIN_CAMERA)
			{
				return cam;
			}
		}

		return null;
	}
}
