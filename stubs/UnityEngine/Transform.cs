// Stand-in for UnityEngine.Transform: local and world position, rotation and scale through the parent chain.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parent0;
		Quaternion localRotation0 = Quaternion.identity;
		public Vector3 localPosition;
		// Unity keeps rotations normalised: a zero quaternion becomes the identity.
		public Quaternion localRotation { get { return localRotation0; } set { localRotation0 = Quaternion.Normalize(value); } }
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parent0; } set { SetParent(value, true); } }
		public Transform root { get { Transform t = this; while (t.parent0 != null) t = t.parent0; return t; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position; Quaternion rot = rotation;
			parent0?.children.Remove(this);
			parent0 = p;
			p?.children.Add(this);
			if (worldPositionStays) { position = pos; rotation = rot; }
		}
		public int GetSiblingIndex() { return parent0 == null ? 0 : parent0.children.IndexOf(this); }
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public Vector3 lossyScale { get { return parent0 == null ? localScale : Vector3.Scale(parent0.lossyScale, localScale); } }
		public Vector3 position
		{
			get { return parent0 == null ? localPosition : parent0.TransformPoint(localPosition); }
			set { localPosition = parent0 == null ? value : parent0.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parent0 == null ? localRotation : parent0.rotation * localRotation; }
			set { localRotation = parent0 == null ? value : Quaternion.Inverse(parent0.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

		/// <summary>
		/// Scale is applied as the combined lossyScale before the world rotation, so under a
		/// non-uniformly scaled parent with a rotated child the result differs from Unity's matrix
		/// chain.
		/// </summary>
		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
		}

		public void Rotate(Vector3 e) { Rotate(e, Space.Self); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(float x, float y, float z, Space s) { Rotate(new Vector3(x, y, z), s); }
		public void Rotate(Vector3 e, Space s)
		{
			if (s == Space.Self) localRotation = localRotation * Quaternion.Euler(e);
			else rotation = Quaternion.Euler(e) * rotation;
		}
		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }
		public void Rotate(Vector3 axis, float angle, Space s)
		{
			if (s == Space.Self) localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 target) { LookAt(target, Vector3.up); }
		public void LookAt(Vector3 target, Vector3 up) { Vector3 d = target - position; if (d != Vector3.zero) rotation = Quaternion.LookRotation(d, up); }
	}

	public enum Space { World, Self }
}
