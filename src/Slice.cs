/*
 * Builds mesh data for a slice: triangles with UVs, plus cut edges joined into polygons whose
 * outlines are fan-filled into a top face. The lists must be assigned before any call.
 */
using System.Collections.Generic;
using UnityEngine;

internal class Slice
{

    internal List<Vector3> vertices;
    internal List<Vector2> uvs;
    internal List<int> triangles;
    internal List<Line> topLines;
    internal List<Polygon> polygons;

    internal int count, polygonCount;

    /// <summary>
    /// count is the next vertex index, so every triangle points at its own three new vertices and
    /// none are shared.
    /// </summary>
    internal void AddTriangle(Vector3 p1, Vector3 p2, Vector3 p3, Vector2 u1, Vector2 u2, Vector2 u3)
    {

        vertices.Add(p1);
        vertices.Add(p2);
        vertices.Add(p3);

        triangles.Add(count++);
        triangles.Add(count++);
        triangles.Add(count++);

        uvs.Add(u1);
        uvs.Add(u2);
        uvs.Add(u3);
    }

    internal void AddLine(Vector3 p1, Vector3 p2)
    {

        topLines.Add(new Line(p1, p2));

        // The edge joins the first open polygon that accepts it, otherwise starting a new one,
        // which always takes its first edge.
        foreach (var poly in polygons)
        {
            if (AddLineToPolygon(poly, p1, p2))
                return;
        }

        var polygon = new Polygon();

        polygon.lines = new List<Line>();

        polygon.AddLine(p1, p2);

        polygons.Add(polygon);
    }

    internal List<List<Vector3>> BuildTop()
    {

        var cycles = new List<List<Vector3>>();

        foreach (var polygon in polygons)
        {
            bool clockwise;

            int pointCount;
            Vector3 center;

            var points = polygon.GetPoints(out center, out pointCount, out clockwise);

            // Fans pointCount triangles from the center through consecutive outline points; the
            // repeated closing point makes points[a + 1] valid for the last. Every triangle gets
            // the same three UVs.
            for (int a = 0; a < pointCount; a++)
            {
                AddTriangle(center, points[a], points[a + 1], new Vector2(.5f, 0f), new Vector2(.5f, 1f), new Vector2(1f, .5f));
            }

            cycles.Add(points);
        }
        return cycles;
    }

    private bool AddLineToPolygon(Polygon polygon, Vector3 p1, Vector3 p2)
    {

        if (polygon.closed)
            return false;

        return polygon.AddLine(p1, p2);
    }
}
