/*
 * Exposes two buff states as properties that call predicates supplied through InitCallback, and at
 * Awake asks AssemblyManager to add the component named PlayerBuffControllerImpl. Reading either
 * property before InitCallback has stored its predicate throws NullReferenceException.
 */
using UnityEngine;

public class PlayerBuffController : MonoBehaviour
{
    public delegate bool GetBuffStateDelegate();
    private GetBuffStateDelegate isOnFireCallback = null;
    private GetBuffStateDelegate isTrackDestroyedCallback = null;

    private void Awake()
    {
        AssemblyManager.AddDynamicComponent(gameObject, "PlayerBuffControllerImpl");
    }

    public void InitCallback(GetBuffStateDelegate onFireCallback, GetBuffStateDelegate trackCallback)
    {
        this.isOnFireCallback = onFireCallback;
        this.isTrackDestroyedCallback = trackCallback;
    }

    public bool IsOnFire { get { return isOnFireCallback(); } }
    public bool IsTrackDestroyed { get { return isTrackDestroyedCallback(); } }
}
