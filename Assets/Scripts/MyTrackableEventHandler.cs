/*
 * Shows the child model "intro to math" and plays its "Take 001" animation and the main camera's
 * audio while the tracked target is detected or tracked, and hides the object's renderers and
 * colliders when tracking is lost. OnTrackableStateChanged routes each tracking change to
 * OnTrackingFound or OnTrackingLost, which set flags that Update reads every frame. After a loss,
 * Update pauses the animation and audio at once. After more than five seconds out of view, it
 * rewinds them to the start.
 */
using UnityEngine;

public class MyTrackableEventHandler : MonoBehaviour, 
                                       ITrackableEventHandler
{
    #region PRIVATE_MEMBER_VARIABLES
    
    /// <summary>
    /// Obtained in Start from the same GameObject; this handler receives its tracking callbacks
    /// only if that component exists.
    /// </summary>
    private TrackableBehaviour mTrackableBehaviour;
	private bool mHasBeenFound = false;
	private bool mLostTracking = false;
	private float mSecondsSinceLost = 0.0f;
    private bool mHasBeenReset = false;

	/// <summary>
	/// Must resolve in Start, because every animation call below goes through it.
	/// </summary>
	private Transform myModel;

    #endregion // PRIVATE_MEMBER_VARIABLES

    #region UNTIY_MONOBEHAVIOUR_METHODS
    
    void Start()
    {
        // hide the model when the application starts
        this.mHasBeenReset = false;
		this.mLostTracking = true;
		this.mSecondsSinceLost = 0.0f;
		this.mHasBeenFound = false;

		// FindChild searches only direct children of this transform by exact name.
		this.myModel = transform.FindChild ("intro to math");

        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
		// Rewinds the clip to zero, then OnTrackingLost hides everything. mHasBeenFound stays
		// false, so Update does nothing until the target is first found.
		this.myModel.animation["Take 001"].time = 0;
		OnTrackingLost();
    }
    
    void Update()
	{
		// Runs only between a loss and the reset below. mHasBeenFound keeps it idle before the
		// first detection.
		if (this.mHasBeenFound && this.mLostTracking)
		{
            // mHasBeenReset makes the pause run once per loss rather than every frame.
            if (!this.mHasBeenReset)
            {
                Debug.Log("Pause model");
                this.myModel.animation["Take 001"].enabled = false;
                Camera.main.audio.Pause();
                this.mHasBeenReset = true;

            }

			// The second test decides, so the reset fires on the first frame after more than 5 s
			// have accumulated. For example, at 60 fps that is about frame 301 after the loss.
			if (this.mSecondsSinceLost > 1.0f && this.mSecondsSinceLost > 5.0f)
			{
                Debug.Log("Reset model");
				// Reset Model
                this.myModel.animation.Stop();
				this.myModel.animation["Take 001"].time = 0;
                Camera.main.audio.Stop();
				// If we don't set this to false, when the image is removed it will reset the model anyway
				this.mLostTracking = false;
                this.mHasBeenReset = false;
			}

            // Accumulates only while both flags hold. OnTrackingLost zeroes it on each new loss.
            this.mSecondsSinceLost += Time.deltaTime;
        }
	}
    #endregion // UNTIY_MONOBEHAVIOUR_METHODS

    #region PUBLIC_METHODS

    /// <summary>
    ///  Implementation of the ITrackableEventHandler function called when the
    ///  tracking state changes.
    /// </summary>
    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // DETECTED and TRACKED count as visible; every other status is handled as lost.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED)
        {
            OnTrackingFound();
        }
        else
        {
            OnTrackingLost();
        }
    }
    #endregion // PUBLIC_METHODS

    #region PRIVATE_METHODS
    
    private void OnTrackingFound()
    {
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>();
        Collider[] colliderComponents = GetComponentsInChildren<Collider>();

        // Enable rendering:
        foreach (Renderer component in rendererComponents)
        {
            component.enabled = true;
        }

        // Enable colliders:
        foreach (Collider component in colliderComponents)
        {
            component.enabled = true;
        }

		this.mHasBeenFound = true; //This was false by default
		this.mLostTracking = false;
        this.mHasBeenReset = false;

		// Re-enables the animation state that Update disabled on the pause, then resumes the
		// animation and the camera audio.
		this.myModel.animation["Take 001"].enabled = true;
		this.myModel.animation.Play();
        Camera.main.audio.Play();

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
    }

    private void OnTrackingLost()
    {
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>();
        Collider[] colliderComponents = GetComponentsInChildren<Collider>();

        // Disable rendering:
        foreach (Renderer component in rendererComponents)
        {
            component.enabled = false;
        }

        // Disable colliders:
        foreach (Collider component in colliderComponents)
        {
            component.enabled = false;
        }

		// Arms Update's pause/reset sequence and restarts its five-second timer from zero.
		this.mLostTracking = true;
		this.mSecondsSinceLost = 0.0f;

		Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
    }

    #endregion // PRIVATE_METHODS
}
