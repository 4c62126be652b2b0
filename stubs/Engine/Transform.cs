// Stand-in for the Unity engine's Transform (UnityEngine), written for this project's scripts; not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 localPosition;
        Quaternion localRotationValue = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        [NonSerialized] Transform parentValue;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();

        // Stored normalised; a zero quaternion is taken as no rotation.
        public Quaternion localRotation
        {
            get { return localRotationValue; }
            set { localRotationValue = Quaternion.Normalize(value); }
        }

        /// <summary>
        /// Read-only in this stub, unlike Unity, where assigning parent acts as SetParent(p) and
        /// keeps the world position; this code can only reparent through SetParent.
        /// </summary>
        public Transform parent
        {
            get { return parentValue; }
        }

        internal Transform root
        {
            get
            {
                Transform t = this;
                while (t.parentValue != null)
                {
                    t = t.parentValue;
                }
                return t;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return children[index];
        }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.children)
                {
                    if (child.gameObject.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                t = next;
            }
            return t;
        }

        internal bool IsChildOf(Transform other)
        {
            for (Transform t = this; t != null; t = t.parentValue)
            {
                if (ReferenceEquals(t, other))
                {
                    return true;
                }
            }
            return false;
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, parentValue) || ((object)p != null && p.IsChildOf(this)))
            {
                return;
            }
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            if (parentValue != null)
            {
                parentValue.children.Remove(this);
            }
            parentValue = p;
            if (p != null)
            {
                p.children.Add(this);
            }
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
            }
            EngineHost.AwakeTree(gameObject);
        }

        static float Div(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        internal void DetachFromParent()
        {
            if (parentValue != null)
            {
                parentValue.children.Remove(this);
                parentValue = null;
            }
        }

        // Swaps this transform for another one (a RectTransform added to a plain object).
        internal void ReplaceWith(Transform other)
        {
            other.localPosition = localPosition;
            other.localRotation = localRotation;
            other.localScale = localScale;
            other.parentValue = parentValue;
            if (parentValue != null)
            {
                parentValue.children[parentValue.children.IndexOf(this)] = other;
            }
            foreach (Transform child in children)
            {
                child.parentValue = other;
                other.children.Add(child);
            }
            children.Clear();
            parentValue = null;
            GameObject go = gameObject;
            go.components[go.components.IndexOf(this)] = other;
            other.owner = go;
            go.transformValue = other;
            destroyed = true;
        }

        /// <summary>
        /// This stub multiplies each ancestor's localScale component by component and ignores
        /// rotation, unlike Unity, whose lossyScale takes rotation into account. For a parent
        /// scaled (2,1,1) with an unscaled child turned 90° about z, this stub gives (2,1,1) and
        /// Unity about (1,2,1).
        /// </summary>
        internal Vector3 lossyScale
        {
            get
            {
                if (parentValue == null)
                {
                    return localScale;
                }
                return Vector3.Scale(parentValue.lossyScale, localScale);
            }
        }

        public Vector3 position
        {
            get
            {
                return parentValue == null ? localPosition : parentValue.TransformPoint(localPosition);
            }
            set
            {
                localPosition = parentValue == null ? value : parentValue.InverseTransformPoint(value);
            }
        }

        public Quaternion rotation
        {
            get
            {
                return parentValue == null ? localRotation : parentValue.rotation * localRotation;
            }
            set
            {
                localRotation = parentValue == null ? value : Quaternion.Inverse(parentValue.rotation) * value;
            }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        /// <summary>
        /// Scales by lossyScale and then rotates, so it never produces shear. A rotated child under
        /// a non-uniformly scaled parent therefore gets a different point here than in Unity, which
        /// composes each ancestor's full matrix.
        /// </summary>
        internal Vector3 TransformPoint(Vector3 point)
        {
            return position + rotation * Vector3.Scale(lossyScale, point);
        }

        internal Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (point - position);
            Vector3 s = lossyScale;
            return new Vector3(Div(local.x, s.x), Div(local.y, s.y), Div(local.z, s.z));
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 1e-12f)
            {
                rotation = Quaternion.LookRotation(dir);
            }
        }
    }
}
