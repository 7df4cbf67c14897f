// Stand-in for the AR SDK (QCAR): an image target. When it wakes, the SDK loads its data set and
// assigns the target's trackable, after which the data set path is fixed.
using UnityEngine;

public class ImageTargetBehaviour : DataSetTrackableBehaviour
{
	class ImageTarget : Trackable
	{
		public string Name { get; set; }
	}

	void Awake()
	{
		mTrackable = new ImageTarget { Name = TrackableName };
	}
}
