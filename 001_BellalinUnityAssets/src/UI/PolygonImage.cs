namespace Bellalin.Unity.Assets.UI
{
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Replaces an Image's quad with the sprite's own polygon mesh, so tight-packed sprites draw in
    /// their real outline.
    /// </summary>
    [AddComponentMenu("UI/Effects/PolygonImage", 16)]
    [RequireComponent(typeof(Image))]
    public class PolygonImage : BaseMeshEffect
    {
        protected PolygonImage()
        {
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            Image image = this.GetComponent<Image>();
            if (image.type != Image.Type.Simple)
            {
                return;
            }

            Sprite overrideSprite = image.overrideSprite;
            // A sprite with exactly 6 triangle indices is already a plain quad, so the default
            // mesh is kept.
            if (overrideSprite == null || overrideSprite.triangles.Length == 6)
            {
                return;
            }

            // Works only on the single quad that a Simple image produces. Any other mesh is left
            // as it is.
            if (vh.currentVertCount != 4)
            {
                return;
            }

            UIVertex v;
            v = new UIVertex();
            vh.PopulateUIVertex(ref v, 0); // v0 (left, bottom)
            Vector2 origin = v.position;
            vh.PopulateUIVertex(ref v, 2); // v2 (right,top)
            Vector2 corner = v.position;

            int vertexCount = overrideSprite.vertices.Length;
            List<UIVertex> vertices = new List<UIVertex>(vertexCount);
            // vertices are in a basic range (-1.0, -1.0 to 1.0, 1.0) for the sprite border sizes
            // reposition the vertices to (-0.5, -0.5 to 0.5, 0.5)
            // also, create a new vertex ranging from (0.0, 0.0 to 1.0, 1.0) for uv position calculations
            Vector2 positionCenter = overrideSprite.bounds.center;
            // have to scale the size down to create the uv range
            Vector2 uvSize = new Vector2(1.0f / overrideSprite.bounds.size.x, 1.0f / overrideSprite.bounds.size.y);
            for (int i = 0; i < vertexCount; i++)
            {
                v = new UIVertex();
                // Maps each sprite vertex to a value from 0 to 1 across the sprite bounds. The
                // quad's corners are then interpolated, so a vertex at the bounds centre lands in
                // the middle of the rect.
                float u = ((overrideSprite.vertices[i].x - positionCenter.x) * uvSize.x) + 0.5f;
                float w = ((overrideSprite.vertices[i].y - positionCenter.y) * uvSize.y) + 0.5f;
                v.position = new Vector2(Mathf.Lerp(origin.x, corner.x, u), Mathf.Lerp(origin.y, corner.y, w)); // left, bottom and right, top
                v.color = image.color;
                // The UVs come from the sprite, so the atlas region stays correct.
                v.uv0 = overrideSprite.uv[i];
                vertices.Add(v);
            }

            vertexCount = overrideSprite.triangles.Length;
            List<int> triangles = new List<int>(vertexCount);
            for (int i = 0; i < vertexCount; i++)
            {
                triangles.Add(overrideSprite.triangles[i]);
            }

            // The existing quad is cleared before the polygon is added.
            vh.Clear();
            vh.AddUIVertexStream(vertices, triangles);
        }
    }
}
