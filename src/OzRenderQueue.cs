/*
 * Writes renderQueue to the renderer's shared material each frame, or once when runOnlyOnce is set
 * during play.
 */
using UnityEngine;

public class OzRenderQueue : MonoBehaviour 
{
	public bool runOnlyOnce = false;
	public int renderQueue = 3000;

	private void Update() 
	{
		if( this.renderer != null && this.renderer.sharedMaterial != null )
			this.renderer.sharedMaterial.renderQueue = this.renderQueue;
		
		if( this.runOnlyOnce && Application.isPlaying )
            this.enabled = false;
	}
}
