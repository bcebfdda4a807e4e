/*
 * Inspector references for settings: a slider and toggle each for music, sound and speech, plus a
 * settings button, setup prefab and SettingOpen toggles.
 */
using UnityEngine;

public class SettingBindings : BindingParams
{
	[SerializeField]
	private UISlider SliderMusic;
	[SerializeField]
	private UISlider SliderSound;
	[SerializeField]
	private UISlider SliderSpeech;
	[SerializeField]
	private UIToggle ToggleMusic;
	[SerializeField]
	private UIToggle ToggleSound;
	[SerializeField]
	private UIToggle ToggleSpeech;
	[SerializeField]
	private UIButton ButtonSetting;
	[SerializeField]
	private GameObject prefabUISetup;
	[SerializeField]
	private UIToggle[] SettingOpen;

}
