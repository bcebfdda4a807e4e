/// <summary>
/// Base for tutorial components: Start subscribes to the tutorial state event and at once passes
/// Begin to the handler, and OnDestroy unsubscribes. A subclass that overrides either without the
/// base call loses that wiring.
/// </summary>
public class TutorialMonoBehaviour : UnityEngine.MonoBehaviour
{
	protected virtual void Start()
	{
		TutorialManager.OnTutorialStateChange += OnTutorialStateChange;
		OnTutorialStateChange(TutorialManager.TutorialState.Begin);
	}

	protected virtual void OnDestroy()
	{
		TutorialManager.OnTutorialStateChange -= OnTutorialStateChange;
	}

    protected virtual void OnTutorialStateChange(TutorialManager.TutorialState state)
    {

    }
}
