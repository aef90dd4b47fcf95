// Replacement for the UltimateRope plugin, written from its callers (Global, GlobalRope, RopeScript,
// SRLRope, DoFall, LanyardUncoil, SRLUncoil), not the plugin itself: the rope's length is its
// nodes' lengths plus the current extension, and Regenerate rebuilds its segments as children.
using System;
using UnityEngine;

public class UltimateRope : MonoBehaviour
{
	public enum ERopeExtensionMode { LinearExtensionIncrement }

	[Serializable]
	public class RopeNode
	{
		public float fLength = 1f;
	}

	/// <summary>Length of one segment when the rope is rebuilt.</summary>
	public const float SegmentLength = 0.5f;

	public RopeNode[] RopeNodes = { new RopeNode() };
	public float m_fCurrentExtension;
	public Material RopeMaterial = new Material();

	public float TotalLength {
		get {
			float length = m_fCurrentExtension;
			foreach (RopeNode node in RopeNodes) length += node.fLength;
			return length;
		}
	}

	/// <summary>Adds to the current extension; Regenerate makes the segments follow it.</summary>
	public void ExtendRope(ERopeExtensionMode eRopeExtensionMode, float fIncrement)
	{
		m_fCurrentExtension += fIncrement;
	}

	/// <summary>Replaces the segments with new ones, each with a Rigidbody and an UltimateRopeLink,
	/// hanging down from the rope's origin.</summary>
	public void Regenerate(bool bResetNonKinematicLinks)
	{
		foreach (Transform old in transform) DestroyImmediate(old.gameObject);
		float length = Math.Max(TotalLength, 0f);
		int count = Math.Max(1, (int)Math.Ceiling(length / SegmentLength));
		for (int i = 0; i < count; i++) {
			GameObject link = new GameObject("Link " + (i + 1), typeof(Rigidbody), typeof(UltimateRopeLink));
			link.transform.parent = transform;
			link.transform.localPosition = new Vector3(0f, -length * i / count, 0f);
			link.transform.localScale = new Vector3(1f, length / count, 1f);
		}
	}
}
