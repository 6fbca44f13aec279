// Stand-in for the Unity engine's Transform and Vector3: positions add up through parents; rotation is kept as angles.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Position, angles and place in the hierarchy of a game object.
	/// </summary>
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		private Vector3 localPosition;

		public Vector3 localEulerAngles { get; set; }

		/// <summary>
		/// Setting a parent keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		/// <summary>
		/// World position: a child moves with its parent.
		/// </summary>
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles = localEulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}

		/// <summary>
		/// Turns to face the target: yaw about y, pitch about x, in degrees.
		/// </summary>
		public void LookAt(Transform target)
		{
			Vector3 to = target.position - position;
			float degrees = 180 / MathF.PI;
			localEulerAngles = new Vector3(-MathF.Atan2(to.y, MathF.Sqrt(to.x * to.x + to.z * to.z)) * degrees, MathF.Atan2(to.x, to.z) * degrees, 0);
		}

		/// <summary>
		/// The children in order, inactive ones included.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return children.GetEnumerator();
		}
	}

	/// <summary>
	/// A point or direction in space.
	/// </summary>
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}
}
