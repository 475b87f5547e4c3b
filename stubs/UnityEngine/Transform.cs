// Stand-in for UnityEngine.Transform and RectTransform: the parent/children tree with sibling order, path Find,
// local and world position/rotation/scale (real math), and the RectTransform layout values.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentField;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPositionField = new Vector3(0, 0, 0);
        Quaternion localRotationField = new Quaternion(0, 0, 0, 1);
        Vector3 localScaleField = new Vector3(1, 1, 1);

        internal Transform() { }

        public Vector3 localPosition { get { return localPositionField; } set { localPositionField = value; } }
        public Quaternion localRotation { get { return localRotationField; } set { localRotationField = value; } }
        public Vector3 localScale { get { return localScaleField; } set { localScaleField = value; } }
        public Vector3 localEulerAngles { get { return localRotationField.eulerAngles; } set { localRotationField = Quaternion.Euler(value); } }

        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                Matrix4x4 m = Matrix4x4.TRS(localPositionField, localRotationField, localScaleField);
                return parentField == null ? m : parentField.localToWorldMatrix * m;
            }
        }
        public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }
        public Vector3 position
        {
            get { return parentField == null ? localPositionField : parentField.localToWorldMatrix.MultiplyPoint3x4(localPositionField); }
            set { localPositionField = parentField == null ? value : parentField.worldToLocalMatrix.MultiplyPoint3x4(value); }
        }
        public Quaternion rotation
        {
            get { return parentField == null ? localRotationField : parentField.rotation * localRotationField; }
            set { localRotationField = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        internal Vector3 lossyScale
        {
            get
            {
                Vector3 s = localScaleField;
                for (Transform p = parentField; p != null; p = p.parentField) s = Vector3.Scale(s, p.localScaleField);
                return s;
            }
        }
        public Vector3 InverseTransformPoint(Vector3 p) { return worldToLocalMatrix.MultiplyPoint3x4(p); }
        public void Rotate(Vector3 eulers) { localRotationField = localRotationField * Quaternion.Euler(eulers); }

        // ---- the tree
        public Transform parent { get { return parentField; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.parentField != null) t = t.parentField; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("GetChild(" + index + "): '" + name + "' has " + children.Count + " children");
            return children[index];
        }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentField) return;
            EngineLoop.ChangeActive(gameObject, () => SetParentNoNotify(p, worldPositionStays));
        }
        internal void SetParentNoNotify(Transform p, bool worldPositionStays)
        {
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            if (parentField != null)
            {
                gameObject.sceneField = parentField.gameObject.scene;
                parentField.children.Remove(this);
            }
            parentField = p;
            if (p != null) p.children.Add(this);
            else EngineLoop.MoveToEnd(gameObject);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                Vector3 ps = p == null ? new Vector3(1, 1, 1) : p.lossyScale;
                localScaleField = new Vector3(ps.x == 0 ? 0 : ws.x / ps.x, ps.y == 0 ? 0 : ws.y / ps.y, ps.z == 0 ? 0 : ws.z / ps.z);
            }
        }

        public int GetSiblingIndex() { return parentField != null ? parentField.children.IndexOf(this) : EngineLoop.RootIndex(gameObject); }
        public void SetSiblingIndex(int index)
        {
            if (parentField == null) { EngineLoop.SetRootIndex(gameObject, index); return; }
            List<Transform> s = parentField.children;
            s.Remove(this);
            s.Insert(Math.Max(0, Math.Min(index, s.Count)), this);
        }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }

        // Find by path "a/b/c"; a lenient object creates the missing children (active, with a RectTransform).
        public Transform Find(string n) { return Find(n, true); }
        public Transform FindChild(string n) { return Find(n, true); }
        internal Transform Find(string n, bool mayCreate)
        {
            if (n == null) return null;
            Transform t = this;
            foreach (string seg in n.Split('/'))
            {
                if (seg.Length == 0) continue;
                Transform c = t.children.Find(x => x.gameObject.name == seg && !x.destroyed);
                if (c == null)
                {
                    if (!mayCreate || !t.gameObject.lenient || t.destroyed) return null;
                    var go = new GameObject(seg, true) { lenient = true };
                    go.transform.SetParentNoNotify(t, false);
                    c = go.transform;
                }
                t = c;
            }
            return t;
        }

        internal void CopyLocal(Transform from)
        {
            localPositionField = from.localPositionField;
            localRotationField = from.localRotationField;
            localScaleField = from.localScaleField;
        }
        // Used when a Transform becomes a RectTransform: the new one takes the old one's place in the tree.
        internal void TakeOver(Transform old)
        {
            CopyLocal(old);
            parentField = old.parentField;
            if (parentField != null) parentField.children[parentField.children.IndexOf(old)] = this;
            foreach (Transform c in old.children) { c.parentField = this; children.Add(c); }
            old.children.Clear();
            old.parentField = null;
            old.destroyed = true;
        }
    }

    public class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);

        // Saved fields: Instantiate copies them.
        [SerializeField] Vector2 anchorMinField = new Vector2(0.5f, 0.5f);
        [SerializeField] Vector2 anchorMaxField = new Vector2(0.5f, 0.5f);
        [SerializeField] Vector2 sizeDeltaField = new Vector2(100f, 100f);
        [SerializeField] Vector2 pivotField = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMin { get { return anchorMinField; } set { anchorMinField = value; } }
        public Vector2 anchorMax { get { return anchorMaxField; } set { anchorMaxField = value; } }
        public Vector2 sizeDelta { get { return sizeDeltaField; } set { sizeDeltaField = value; } }
        public Vector2 pivot { get { return pivotField; } set { pivotField = value; } }
        public Vector2 anchoredPosition
        {
            // This reads localPosition's x and y directly, ignoring the anchors and the parent's
            // rect, unlike Unity, where anchoredPosition is measured from the anchor reference
            // point; the two match when the anchors meet at the parent's pivot.
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
        /// The rectangle in local space: sizeDelta plus the anchors' share of the parent's rect (the screen at the root).
        public Rect rect
        {
            get
            {
                Vector2 ps = parentField is RectTransform p ? p.rect.size : new Vector2(Screen.width, Screen.height);
                float w = sizeDeltaField.x + (anchorMaxField.x - anchorMinField.x) * ps.x;
                float h = sizeDeltaField.y + (anchorMaxField.y - anchorMinField.y) * ps.y;
                return new Rect(-pivotField.x * w, -pivotField.y * h, w, h);
            }
        }
    }
}
