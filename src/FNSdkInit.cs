/*
 * Keeps one persistent GameObject that carries this component. On Start it attaches
 * FNSdkCallbackUnity, sends the Java side this object's name and asks it to report supported
 * features. The instance property finds an existing component or else creates a GameObject named
 * FNSDK. Awake removes any later duplicate component.
 */
using UnityEngine;
using MiniJSON;

public class FNSdkInit : MonoBehaviour
{
    private FNSdkCallbackUnity _fnSdkCallbackUnity;

    #region FNSDKObject

    private static FNSdkInit mInstance;

    public static bool isActive
    {
        get { return mInstance != null; }
    }

    public static FNSdkInit instance
    {
        get
        {
            if (mInstance == null)
            {
                // The scene search also finds a component placed in a scene whose Awake has not
                // run yet.
                mInstance = FindObjectOfType(typeof(FNSdkInit)) as FNSdkInit;
                if (mInstance == null)
                {

                    GameObject fnSdkObject = new GameObject("FNSDK");
					DontDestroyOnLoad(fnSdkObject);
                    mInstance = fnSdkObject.AddComponent<FNSdkInit>();
                }
            }


            return mInstance;
        }
    }

    protected void Awake()
    {
        if (mInstance == null)
        {
            mInstance = this;
			DontDestroyOnLoad(gameObject);
        }
        else
        {
            // Destroys only the component of the new duplicate, not the earlier instance.
            Destroy(this);
        }
    }

    private void OnEnable()
    {
        if (mInstance == null)
            mInstance = this;
    }

    #endregion

    // Use this for initialization
    private void Start()
    {
        
        if (gameObject.GetComponent<FNSdkCallbackUnity>() == null)
            _fnSdkCallbackUnity = gameObject.AddComponent<FNSdkCallbackUnity>();

        // Must come after the AddComponent above, because Java replies reach FNSdkCallbackUnity's
        // methods through this object's name.
        FNSdk.Instance().SetAndroidCallbackUnityObjectName(gameObject.name);
        FNSdk.Instance().InitSupportFuncCallBackUnity();
    }

    // Update is called once per frame
    private void Update()
    {

    }

    private void OnDestroy()
    {
        Debug.Log("FNSdkInit onDestroy");
    }

}
