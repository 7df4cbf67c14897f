// Stand-in for the AR SDK (QCAR): the word-tracking types WordManager and WordResult name, as bare
// declarations.
using UnityEngine;

public interface Word : Trackable { }

public class WordBehaviour : TrackableBehaviour { }

public struct OrientedBoundingBox
{
	public Vector2 Center, HalfExtents;
	public float Rotation;
}
