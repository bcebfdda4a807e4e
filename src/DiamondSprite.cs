/*
 * Draws an NGUI sprite as a diamond rather than a rectangle: four corners sit on the axes at
 * distances held in a Vector4. SetRect stores new extents and marks the widget changed only when
 * they differ. OnFill then emits the four vertices, maps the sprite's whole atlas rectangle onto
 * them and gives all four one colour.
 */
using UnityEngine;

public class DiamondSprite : UISprite
{
    private Vector4 mRect = new Vector4(85, 85, 85, 85);

    public Vector4 SetRect
    {
        set
        {
            // A squared difference under 0.001 counts as no change, so nearly equal values do not
            // trigger a geometry rebuild.
            if ((value - mRect).sqrMagnitude < 0.001f) return;

            mRect = value;
            MarkAsChanged();
        }
    }

    public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
        Texture tex = mainTexture;

        if (tex == null) return;

        if (mSprite == null) mSprite = atlas.GetSprite(spriteName);
        if (mSprite == null) return;

        Rect outer = new Rect(mSprite.x, mSprite.y, mSprite.width, mSprite.height);

        outer = NGUIMath.ConvertToTexCoords(outer, tex.width, tex.height);

        // Vertex order is left, top, right, bottom: x is the left extent, w the top, y the right
        // and z the bottom. The default of 85 on every side gives a 170 by 170 diamond centred on
        // the origin.
        verts.Add(new Vector3(-mRect.x, 0f));
        verts.Add(new Vector3(0, mRect.w));
        verts.Add(new Vector3(mRect.y, 0));
        verts.Add(new Vector3(0, -mRect.z));

        Vector4 uv = new Vector4(outer.xMin, outer.xMax, outer.yMin, outer.yMax);
        Vector2 tmp;
        // UVs follow the vertex order: the left vertex gets the sprite's bottom-left corner, top
        // gets top-left, right gets top-right and bottom gets bottom-right.
        tmp.x = uv.x; tmp.y = uv.z; uvs.Add(tmp);
        tmp.x = uv.x; tmp.y = uv.w; uvs.Add(tmp);
        tmp.x = uv.y; tmp.y = uv.w; uvs.Add(tmp);
        tmp.x = uv.y; tmp.y = uv.z; uvs.Add(tmp);
        
        Color32 c = drawingColor;

        cols.Add(c);
        cols.Add(c);
        cols.Add(c);
        cols.Add(c);

        // The four vertices were just appended, so size minus 4 is the index of the first of them,
        // which is what onPostFill receives.
        int startIndex = verts.size - 4;

        if (onPostFill != null)
            onPostFill(this, startIndex, verts, uvs, cols);
    }

    Color32 drawingColor
    {
        get
        {
            // The widget colour keeps its RGB but takes finalAlpha, and is premultiplied when
            // premultipliedAlpha is set.
            Color colF = color;
            colF.a = finalAlpha;
            return (Color32)(premultipliedAlpha ? NGUITools.ApplyPMA(colF) : colF);
        }
    }
}
