/*
 * Shows or hides this object's child renderers and colliders as the tracking target is found or
 * lost, and manages a child VideoPlaybackBehaviour. When the target is found, it pauses any other
 * playing video, resumes an autoplay video or restarts it from the start, and loads the video at a
 * saved position. After more than two seconds without tracking, Update pauses the video, saves its
 * position and unloads it. The flags set by the tracking callbacks drive Update.
 */
using UnityEngine;

public class TrackableEventHandler : MonoBehaviour, 
                                       ITrackableEventHandler
{
    #region PRIVATE_MEMBER_VARIABLES
    
    private TrackableBehaviour mTrackableBehaviour;
	private bool mHasBeenFound = false;
	private bool mLostTracking = false;
	private float mSecondsSinceLost = 0.0f;
    /// <summary>
    /// Playback position captured before unloading. It is passed to Load on the next detection and
    /// is 0 until the first unload.
    /// </summary>
    private float mVideoCurrentPosition = 0.0f;
    
    #endregion // PRIVATE_MEMBER_VARIABLES

    #region UNTIY_MONOBEHAVIOUR_METHODS
    
    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
        
        // Starts hidden. mHasBeenFound is still false, so Update stays idle until the first
        // detection.
        OnTrackingLost();
    }
    
    
    void Update()
	{
		if (mHasBeenFound == true)
		{
			if (mLostTracking == true)
			{
				// Fires on the first frame after more than 2 s lost. For example, at 30 fps that
				// is about frame 61.
				if (mSecondsSinceLost > 2.0f)
				{
                    // The video may be absent; every use below checks for null first.
                    VideoPlaybackBehaviour video = GetComponentInChildren<VideoPlaybackBehaviour>();
                    if (video != null && video.CurrentState == VideoPlayerHelper.MediaState.PLAYING)
                        video.VideoPlayer.Pause();
					// Cleared here so the unload runs once per loss. A later loss re-arms it
					// through OnTrackingLost.
					mLostTracking = false;
                    if (video != null)
                    {
                        // The position is read before unloading so OnTrackingFound can load the
                        // video back at the same point.
                        mVideoCurrentPosition = video.VideoPlayer.GetCurrentPosition();
                        video.VideoPlayer.Pause();
                        if (video.VideoPlayer.Unload())
                            Debug.Log("UnLoaded Video: "+video.m_path);
                    }
				}
				
				// Still adds this frame's time after the unload, but nothing reads the timer until
				// OnTrackingLost resets it.
				mSecondsSinceLost += Time.deltaTime;
			}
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
        
        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");

        // Autoplay applies only to a video that can play on the texture. Other videos stay as they
        // are.
        VideoPlaybackBehaviour video = GetComponentInChildren<VideoPlaybackBehaviour>();
        if (video != null
            && video.AutoPlay
            && video.VideoPlayer.IsPlayableOnTexture())
        {
            VideoPlayerHelper.MediaState state = video.VideoPlayer.GetStatus();
            // Paused, ready or stopped videos resume from their current position; a finished video
            // restarts at 0.0. Any other state is left alone.
            if (state == VideoPlayerHelper.MediaState.PAUSED
                || state == VideoPlayerHelper.MediaState.READY
                || state == VideoPlayerHelper.MediaState.STOPPED)
            {
                // Pausing the others first ensures only this video plays.
                PauseOtherVideos(video);
                video.VideoPlayer.Play(false, video.VideoPlayer.GetCurrentPosition());
            }
            else if (state == VideoPlayerHelper.MediaState.REACHED_END)
            {
                PauseOtherVideos(video);
                video.VideoPlayer.Play(false, 0.0f);
            }
        }
	// Arms Update so that a later loss can start the unload countdown.
	mHasBeenFound = true;
	mLostTracking = false;
        // Load runs after the play attempt and receives the position saved at the last unload.
        if (video != null && video.VideoPlayer.Load(video.m_path,
                              VideoPlayerHelper.MediaType.ON_TEXTURE,
                              true,mVideoCurrentPosition))
            {
                Debug.Log("Loaded Video: "+video.m_path);
            }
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

        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");

	// Restarts the lost timer on each loss, so the 2 s countdown always measures the most recent
	// loss.
	mLostTracking = true;
 	mSecondsSinceLost = 0.0f;
       
    }

    private void PauseOtherVideos(VideoPlaybackBehaviour currentVideo)
    {
        // Scans every VideoPlaybackBehaviour in the scene, not only this object's children.
        VideoPlaybackBehaviour[] videos = (VideoPlaybackBehaviour[])FindObjectsOfType(typeof(VideoPlaybackBehaviour));
        foreach (VideoPlaybackBehaviour video in videos)
        {
            // Skips the video about to play and touches only videos that are playing.
            if (video != currentVideo && video.CurrentState == VideoPlayerHelper.MediaState.PLAYING)
            {
                video.VideoPlayer.Pause();
            }
        }
    }

    #endregion // PRIVATE_METHODS
}
