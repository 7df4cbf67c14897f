// Stand-in for the AR SDK (QCAR) tracker, a device: trackables whose status the host's camera sets,
// and the handlers registered on them told of each change.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A target the tracker knows from a loaded data set.</summary>
public interface Trackable
{
	string Name { get; }
}

public interface ITrackableEventHandler
{
	void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
}

public interface IEditorDataSetTrackableBehaviour
{
	string DataSetName { get; }
	string DataSetPath { get; }
	bool SetDataSetPath(string dataSetPath);
}

public abstract class TrackableBehaviour : MonoBehaviour
{
	public enum Status { UNKNOWN, UNDEFINED, NOT_FOUND, DETECTED, TRACKED }

	[SerializeField] protected string mTrackableName = "";
	protected Trackable mTrackable;
	protected Status mStatus = Status.UNKNOWN;
	readonly List<ITrackableEventHandler> mHandlers = new List<ITrackableEventHandler>();

	public string TrackableName { get { return mTrackableName; } }

	/// <summary>The editor's part: names the target this behaviour stands for.</summary>
	public void SetNameForTrackable(string name) { mTrackableName = name; }

	public void RegisterTrackableEventHandler(ITrackableEventHandler handler) { mHandlers.Add(handler); }

	/// <summary>The tracker's report for this frame: a changed status is passed to every handler.</summary>
	public void OnTrackerUpdate(Status newStatus)
	{
		Status previous = mStatus;
		mStatus = newStatus;
		if (previous == newStatus) return;
		foreach (ITrackableEventHandler handler in mHandlers.ToArray())
			handler.OnTrackableStateChanged(previous, newStatus);
	}
}
