// Stand-in for the Unity engine's Transform: not Unity's code, only the members that the game's scripts call,
// written from those calls (plus parent, childCount and GetChild for the host).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space
	{
		World,
		Self,
	}

	public class Transform : Component
	{
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		[NonSerialized] Transform cParent;
		[NonSerialized] readonly List<Transform> cChildren = new List<Transform>();

		/// <summary>
		/// Setting it keeps the local values (the scenes are built that way).
		/// </summary>
		public Transform parent
		{
			get { return cParent; }
			set
			{
				if (cParent is null) Host.cRoots.Remove(gameObject);
				else cParent.cChildren.Remove(this);
				cParent = value;
				if (cParent is null) Host.cRoots.Add(gameObject);
				else cParent.cChildren.Add(this);
			}
		}

		public int childCount { get { return cChildren.Count; } }
		public Transform GetChild(int index) { return cChildren[index]; }

		public Vector3 position { get { return cParent is null ? localPosition : cParent.TransformPoint(localPosition); } }

		Vector3 TransformPoint(Vector3 p)
		{
			Vector3 v = localPosition + localRotation * Vector3.Scale(localScale, p);
			return cParent is null ? v : cParent.TransformPoint(v);
		}

		public Quaternion rotation
		{
			get { return cParent is null ? localRotation : cParent.rotation * localRotation; }
			set { localRotation = cParent is null ? value : Quaternion.Inverse(cParent.rotation) * value; }
		}

		/// <summary>
		/// Setting it turns the shortest way onto the new forward. (Unity's LookRotation keeps the world up
		/// instead; the scripts set only up or down, where the world up gives no answer either.)
		/// </summary>
		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set { rotation = Quaternion.FromToRotation(Vector3.forward, value); }
		}

		/// <summary>
		/// Setting it replaces the whole rotation with the shortest turn from the world up, as Unity does.
		/// </summary>
		public Vector3 up
		{
			get { return rotation * Vector3.up; }
			set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
		}

		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
			else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
		}

		/// <summary>
		/// Moves along the object's own axes, in its parent's units.
		/// </summary>
		public void Translate(Vector3 translation) { localPosition = localPosition + localRotation * translation; }
	}
}
