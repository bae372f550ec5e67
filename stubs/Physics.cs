// Stands in for Unity's engine: collisions, the camera's rays and the boxes they hit.
using System;

namespace UnityEngine
{
    public class Collision
    {
        public Transform transform;
    }

    // a box: its transform's position, its size the localScale
    public class Collider : Component
    {
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    // orthographic, looking along +z, a screen point a world unit
    public class Camera : Component
    {
        public static Camera main
        {
            get { return Engine.scene.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>(); }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(this.transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
        }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (GameObject o in Engine.scene)
            {
                Collider box = o.GetComponent<Collider>();
                if (box == null)
                    continue;
                float enter = Enter(origin, direction, box.transform.position, box.transform.localScale);
                if (enter < nearest)
                {
                    nearest = enter;
                    hitInfo.collider = box;
                }
            }
            return hitInfo.collider != null;
        }

        // the distance at which the ray enters the box, or MaxValue when it misses it
        private static float Enter(Vector3 origin, Vector3 direction, Vector3 center, Vector3 size)
        {
            // enter starts at 0, so a box around the ray's origin is hit at distance 0. Unity's
            // Raycast does not report a collider that the ray starts inside.
            float enter = 0, leave = float.MaxValue;
            float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
            float[] c = { center.x, center.y, center.z }, s = { size.x, size.y, size.z };
            for (int axis = 0; axis < 3; axis++)
            {
                float low = c[axis] - Math.Abs(s[axis]) / 2, high = c[axis] + Math.Abs(s[axis]) / 2;
                if (d[axis] == 0)
                {
                    if (o[axis] < low || o[axis] > high)
                        return float.MaxValue;
                    continue;
                }
                float t1 = (low - o[axis]) / d[axis], t2 = (high - o[axis]) / d[axis];
                enter = Math.Max(enter, Math.Min(t1, t2));
                leave = Math.Min(leave, Math.Max(t1, t2));
            }
            return enter <= leave ? enter : float.MaxValue;
        }
    }
}
