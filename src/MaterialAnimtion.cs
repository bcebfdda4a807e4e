/*
 * Scrolls the main texture offset of one renderer material. Callers either pick a material with
 * SetMatName and push a step through EnableAnim, or set autoAnim so Update finds the material and
 * scrolls along x or y at autoSpeed. Without auto-update a pushed step is applied for one frame
 * only.
 */
using System;
using UnityEngine;

public class MaterialAnimtion : MonoBehaviour
{
	[SerializeField]
	private bool autoAnim;

	[SerializeField]
	private float autoSpeed = 0.01f;

	[SerializeField]
	private bool xAnim;

	protected bool bEnableAnim;

	protected bool bEnableAotuUpdate;

	protected Material mMat;

	protected Vector2 mOffset = Vector2.zero;

	public void EnableAnim(bool Enable, Vector2 Offset)
	{
		bEnableAnim = Enable;
		mOffset = Offset;
	}

	public void EnableAotuUpdate(bool Enable)
	{
		bEnableAotuUpdate = Enable;
	}

	/// <summary>
	/// Keeps the last material whose lowercase name contains the text and zeroes its offset; a
	/// renderer with no materials removes this component. Renderer.materials returns per-renderer
	/// instances, so edits affect only this renderer.
	/// </summary>
	public void SetMatName(string MatNameLower)
	{
		Material[] materials = base.GetComponent<Renderer>().materials;
		if (materials.Length > 0)
		{
			foreach (Material material in materials)
			{
				if (material.name.ToLower().Contains(MatNameLower))
				{
					mMat = material;
					mMat.SetTextureOffset("_MainTex", Vector2.zero);
				}
			}
		}
		else
		{
			UnityEngine.Object.Destroy(this);
		}
	}

	public void Update()
	{
		if (autoAnim)
		{
			if (mMat == null)
			{
				Renderer rend = base.GetComponent<MeshRenderer>();
				if (rend == null)
				{
					rend = base.GetComponent<SkinnedMeshRenderer>();
				}
				SetMatName(rend.material.name.ToLower());
			}
			// Scaled by frame time: autoSpeed 0.01 moves the offset one texture unit per second.
			float step = autoSpeed * Time.deltaTime * 100f;
			if (xAnim)
			{
				EnableAnim(true, new Vector2(step, 0f));
			}
			else
			{
				EnableAnim(true, new Vector2(0f, step));
			}
		}
		if (mMat != null && bEnableAnim)
		{
			Vector2 textureOffset = mMat.GetTextureOffset("_MainTex");
			mMat.SetTextureOffset("_MainTex", textureOffset + mOffset);
		}
		// Without auto-update, one EnableAnim call moves the texture on one frame only.
		if (!bEnableAotuUpdate)
		{
			bEnableAnim = false;
		}
	}
}
