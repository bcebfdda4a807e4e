/*
 * Keeps the renderers under this object drawn just above or just below a target's UI widgets, and
 * rescales its particle effects to match the screen's aspect ratio. Start picks the target
 * (defaulting to the parent), caches child renderers and the starting scale and height, and hooks
 * the screen-resize event. Each resize computes a new ParticleScale and height once the frame
 * ends. Update then multiplies particle and trail sizes by the ratio to the previous scale, while
 * FixedUpdate copies the widgets' highest or lowest render queue, offset by one, onto the cached
 * renderers.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

[ExecuteInEditMode]
public class RenderQueueModifier : MonoBehaviour
{
    public enum RenderType
    {
        /// <summary>
        /// FRONT places the effect one queue above the highest widget draw call, BACK one below the
        /// lowest.
        /// </summary>
        FRONT = 0,
        BACK  = -1,
    }



    /// <summary>
    /// Reference resolution whose aspect ratio is treated as the unscaled layout.
    /// </summary>
    public float ManualWidth = 1136f;
    public float ManualHeight = 640f;
    float dOriginScale = 1f;
    public float ParticleScale = 1f;
    public bool AlsoScaleGameobject = true;


    public GameObject mTarget;
    private int iLastQueue = -1;
    /// <summary>
    /// Scale already applied to the particle systems; Update scales by the ratio to this value, so
    /// it must only change alongside those systems.
    /// </summary>
    private float dPrevScale = 0f;
    private float dPositionY = 0f;
    private Renderer[] mRenderers;
    private Transform mTran;
    public RenderType mType = RenderType.FRONT;

    void Start()
    {
     
    
        
        if(mTarget == null )
        {
            if (gameObject.transform.parent)
            {       
                    mTarget = gameObject.transform.parent.gameObject; 
                    
            } 
            
        }

        // 收集子节点的Renderer, 以便修改efx粒子的Render队列
        mRenderers = GetComponentsInChildren<Renderer>();
        mTran = this.transform;


        // Starting both at the same value means Update does nothing until the resize adjustment
        // changes ParticleScale.
        dPrevScale = ParticleScale;
        dOriginScale = ParticleScale;
        dPositionY = this.transform.localPosition.y;


        UICamera.onScreenResize += AdjustSize;
        AdjustSize();
    }

    void OnDestroy()
    {
        UICamera.onScreenResize -= AdjustSize;
        StopAllCoroutines();
    }


    #region 适配
    void AdjustSize()
    {
        // Coroutines can only be started on an active object, so inactive effects skip the
        // adjustment until the next resize.
        bool active = NGUITools.GetActive(gameObject);
        if (active)
        {
            StartCoroutine(StartAdjust());
        }
    }

    IEnumerator StartAdjust()
    {
        yield return new WaitForEndOfFrame();        
        float deviceW = Screen.width;
        float deviceH = Screen.height;
        float aspect = ManualWidth / ManualHeight;
        float deviceAspect = deviceW / deviceH;
        float scale = 0f;

        // Example: reference 1136/640 = 1.775 and a 1024x768 screen at 1.333 give scale ≈ 1.331.
        // ParticleScale then becomes 1/1.331 ≈ 0.75 of the original, and the local height shrinks
        // by the same factor.
        scale = aspect / deviceAspect;

        ParticleScale = dOriginScale / scale;
        mTran.localPosition = new Vector3(mTran.localPosition.x, dPositionY / scale, mTran.localPosition.z);
    }
    #endregion

    void Update()
    {
        if (dPrevScale != ParticleScale &&
            ParticleScale > 0.0f)
        {
            if (AlsoScaleGameobject)
            {
                transform.localScale = new Vector3(ParticleScale, ParticleScale, ParticleScale);
            }

            // Compare with previous scale to know how much we need to scale by
            float scaleFactor = ParticleScale / dPrevScale;
            // Example: going from 1.0 to 0.75 gives factor 0.75; multiplying current sizes by it
            // keeps repeated adjustments relative to the original.
            ScaleLegacySystems(scaleFactor);
            ScaleShurikenSystems(scaleFactor);
            ScaleTrailRenderers(scaleFactor);

            dPrevScale = ParticleScale;
        }
    }

    void FixedUpdate()
    {
        if (mTarget == null)
            return;

        if (mType == RenderType.FRONT)
        {
            // Set the render queue
            int newQueue = GetHightestRenderQueue();
            // Only mess with the queue if its a new value, 
            // no need to have materials clamoring for updates
            if (iLastQueue != newQueue)
            {
                iLastQueue = newQueue;

                foreach (Renderer r in mRenderers)
                {
                    // Renderer.material gives each renderer its own material instance, so the
                    // queue change does not touch the shared asset.
                    r.material.renderQueue = iLastQueue + 1;
                }
            }
        }
        else if (mType == RenderType.BACK)
        {
            int newQueue = GetLowestRenderQueue();
            // Only mess with the queue if its a new value, 
            // no need to have materials clamoring for updates
            if (iLastQueue != newQueue)
            {
                iLastQueue = newQueue;

                foreach (Renderer r in mRenderers)
                {
                    r.material.renderQueue = iLastQueue - 1;
                }
            }

        }
    }

    // The below code finds the highest render queue (for getting FRONT of objects) 
    // Details: http://www.tasharen.com/forum/index.php?topic=1729.0
    int GetHightestRenderQueue()
    {
        // Starting at int.MinValue means that with no widget draw calls the result stays
        // int.MinValue, and FRONT then writes MinValue + 1.
        int render_queue = int.MinValue;
               
        var uiwidgets = mTarget.GetComponentsInChildren<UIWidget>();
                
        foreach (var wt in uiwidgets)
        {
            if (wt.drawCall != null)
            {
                render_queue = Mathf.Max(render_queue, wt.drawCall.renderQueue);
            }
        }
        return render_queue;
    }

    int GetLowestRenderQueue()
    {
        // Mirror of the highest search; with no draw calls it returns int.MaxValue.
        int render_queue = int.MaxValue;
        var uiwidgets = mTarget.GetComponentsInChildren<UIWidget>();
        foreach (var wt in uiwidgets)
        {
            if (wt.drawCall != null)
            {
                render_queue = Mathf.Min(render_queue, wt.drawCall.renderQueue);
            }
        }
        return render_queue;
    }

    void ScaleShurikenSystems(float scaleFactor)
    {
        ParticleSystem[] systems = GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem system in systems)
        {
            system.startSize *= scaleFactor;
            system.gravityModifier *= scaleFactor;
        }
    }

    // Function scales all the legacy systems
    void ScaleLegacySystems(float scaleFactor)
    {
        // Legacy emitter and animator components each get their sizes, velocities or forces
        // multiplied by the same factor.
        ParticleEmitter[] emitters = GetComponentsInChildren<ParticleEmitter>();
        ParticleAnimator[] affectors = GetComponentsInChildren<ParticleAnimator>();

        foreach (ParticleEmitter emitter in emitters)
        {
            emitter.minSize *= scaleFactor;
            emitter.maxSize *= scaleFactor;
            emitter.worldVelocity *= scaleFactor;
            emitter.localVelocity *= scaleFactor;
            emitter.rndVelocity *= scaleFactor;
        }

        foreach (ParticleAnimator affector in affectors)
        {
            affector.force *= scaleFactor;
            affector.rndForce *= scaleFactor;
        }
    }

    void ScaleTrailRenderers(float scaleFactor)
    {
        TrailRenderer[] renderers = GetComponentsInChildren<TrailRenderer>();
        foreach (TrailRenderer renderer in renderers)
        {
            renderer.startWidth *= scaleFactor;
            renderer.endWidth *= scaleFactor;
        }
    }

}
