/*
 * Chains edges into one path of connected points, then reads it back as a closed outline with its
 * centroid. AddLine grows the path at either end, keeping begin and end as its free endpoints.
 */
using System.Collections.Generic;
using UnityEngine;

internal class Polygon
{

    internal Vector3 begin;
    internal Vector3 end;
    internal List<Line> lines;
    internal bool closed;

    internal bool AddLine(Vector3 p1, Vector3 p2)
    {

        // Past 32 lines, or once closed, every further edge is refused, so a path holds at most 33
        // lines.
        if (lines.Count > 32 || closed)
            return false;

        Line edge = new Line();
        edge.p1 = p1;
        edge.p2 = p2;
        edge.Update();

        if (lines.Count == 0)
        {
            begin = p1;
            end = p2;
            lines.Add(edge);
            return true;
        }

        // Vector3 == allows a tiny tolerance. An edge is stored turned round where needed, so that
        // every stored line runs from begin toward end.
        if (p1 == end)
        {
            lines.Add(edge);
            end = p2;
            return true;
        }

        if (p1 == begin)
        {
            edge.p1 = p2;
            edge.p2 = p1;
            edge.Update();
            lines.Insert(0, edge);
            begin = p2;
            return true;
        }

        if (p2 == end)
        {
            edge.p1 = p2;
            edge.p2 = p1;
            edge.Update();
            lines.Add(edge);
            end = p1;
            return true;
        }

        if (p2 == begin)
        {
            lines.Insert(0, edge);

            begin = p1;
            return true;
        }

        return false;
    }

    internal List<Vector3> GetPoints(out Vector3 center, out int pointCount, out bool clockwise)
    {

        // For n lines the points are the first start, the ends of the first n-1 lines and the
        // first start again, n+1 in all. The center is the mean of the n distinct points. A→B,
        // B→C, C→A gives A, B, C, A with center (A+B+C)/3. At least one line must be stored.
        int count = lines.Count - 1;

        var points = new List<Vector3>();

        clockwise = false;

        points.Add(lines[0].p1);

        center = lines[0].p1;
        for (int i = 0; i < count; i++)
        {
            points.Add(lines[i].p2);
            center += lines[i].p2;
        }

        points.Add(lines[0].p1);

        pointCount = lines.Count;

        center /= count + 1;

        return points;
    }
}
