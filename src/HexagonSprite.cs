/*
 * Replaces the usual sprite quad with a fixed-size hexagon, cut from the middle of the atlas
 * sprite. The hexagon has its points at (±55, 0) and its flat edges at y = ±55·sin60° ≈ ±47.63, so
 * it is 110 by about 95.26 local units regardless of the widget's size. The UV rectangle has the
 * same size in atlas pixels and is centred on the sprite, so texels map one-to-one onto local
 * units. Each UV is added in the same order as its vertex.
 */
using UnityEngine;
 
public class HexagonSprite : UISprite
{
	public override void OnFill (BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
	{
		Texture tex = mainTexture;
		if (tex == null) return;
        // The sprite is looked up by name only once and then kept; nothing is drawn if the texture
        // or sprite is missing.
        if (mSprite == null) mSprite = atlas.GetSprite(spriteName);
        if (mSprite == null) return;

        var drawRect = new Rect(mSprite.x, mSprite.y, mSprite.width, mSprite.height);

        drawRect = NGUIMath.ConvertToTexCoords(drawRect, tex.width, tex.height);

        const float size = 55.0f;

	    // NGUI consumes vertices four at a time as quads. The first group gives the left triangle
	    // plus half of the middle rectangle, and the second group gives the other half plus the
	    // right triangle.
	    verts.Add(new Vector3(-size / 2, -size * Mathf.Sin(Mathf.PI/3) , 0f));
	    verts.Add(new Vector3(-size, 0f, 0f));
	    verts.Add(new Vector3(-size / 2, size * Mathf.Sin(Mathf.PI / 3), 0f));

	    verts.Add(new Vector3(size / 2, -size * Mathf.Sin(Mathf.PI / 3), 0f));
	    verts.Add(new Vector3(- size / 2, size * Mathf.Sin(Mathf.PI / 3), 0f));
        verts.Add(new Vector3(size / 2, size * Mathf.Sin(Mathf.PI / 3), 0f));

	    verts.Add(new Vector3(size, 0f, 0f));
	    verts.Add(new Vector3(size / 2, -size * Mathf.Sin(Mathf.PI / 3), 0f));


        // Worked example: a 200×200 sprite at (0,0) gives a rectangle of x 45 to 155 and y ≈ 52.37
        // to 147.63, before converting to 0–1 texture coordinates.
        var drawUV = new Rect(mSprite.x + mSprite.width / 2 - size, mSprite.y + mSprite.height / 2 - size * Mathf.Sin(Mathf.PI / 3), 2 * size, size * Mathf.Sin(Mathf.PI / 3) * 2);
        drawUV = NGUIMath.ConvertToTexCoords(drawUV, tex.width, tex.height);

        var uv = new Vector4(drawUV.xMin, drawUV.xMax, drawUV.yMin, drawUV.yMax);

        uvs.Add(new Vector2(uv.x + (uv.y - uv.x) / 4, uv.z));
        uvs.Add(new Vector2(uv.x, uv.z + (uv.w - uv.z) / 2));
        uvs.Add(new Vector2(uv.x + (uv.y - uv.x) / 4, uv.w));

        uvs.Add(new Vector2(uv.x + 3 * (uv.y - uv.x) / 4, uv.z));
        uvs.Add(new Vector2(uv.x + (uv.y - uv.x) / 4, uv.w));
        uvs.Add(new Vector2(uv.x + 3 * (uv.y - uv.x) / 4, uv.w));

        uvs.Add(new Vector2(uv.y, uv.z + (uv.w - uv.z) / 2));
        uvs.Add(new Vector2(uv.x + 3 * (uv.y - uv.x) / 4, uv.z));


	    // All eight vertices share a single colour.
	    Color32 col = drawingColor;
        cols.Add(col);
        cols.Add(col);
        cols.Add(col);
        cols.Add(col);
        cols.Add(col);
        cols.Add(col);
        cols.Add(col);
        cols.Add(col);

        // verts.size counts everything in the list, including vertices added before this call.
        int vertexCount = verts.size;
        if (onPostFill != null)
            onPostFill(this, vertexCount, verts, uvs, cols);
        
	}

    /// <summary>
    /// Uses the widget colour with its alpha replaced by finalAlpha, premultiplied when the atlas
    /// uses premultiplied alpha.
    /// </summary>
    private Color32 drawingColor
    {
        get
        {
            Color colF = color;
            colF.a = finalAlpha;
            return (Color32)(premultipliedAlpha ? NGUITools.ApplyPMA(colF) : colF);
        }
    }

    
}
