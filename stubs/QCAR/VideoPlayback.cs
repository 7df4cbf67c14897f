// Stand-in for the AR SDK's video playback sample (a device's media player): a state machine whose
// position runs with Time while it plays.
using System;
using UnityEngine;

public class VideoPlayerHelper
{
	public enum MediaState { REACHED_END, PAUSED, STOPPED, PLAYING, READY, NOT_READY, ERROR }
	public enum MediaType { ON_TEXTURE, FULLSCREEN, ON_TEXTURE_FULLSCREEN }

	MediaState mState = MediaState.NOT_READY;
	string mPath;
	float mPosition, mPlayStarted;

	public MediaState GetStatus() { return mState; }
	public bool IsPlayableOnTexture() { return true; }

	public float GetCurrentPosition()
	{
		return mState == MediaState.PLAYING ? mPosition + Time.time - mPlayStarted : mPosition;
	}

	/// <summary>Loads a video not yet loaded, at the given position; it plays at once or waits READY.</summary>
	public bool Load(string filename, MediaType requestedType, bool playOnTextureImmediately, float seekPosition)
	{
		if (mState != MediaState.NOT_READY) return false;
		mPath = filename;
		mPosition = seekPosition;
		Change(MediaState.READY);
		if (playOnTextureImmediately) Play(false, seekPosition);
		return true;
	}

	public bool Play(bool fullScreen, float seekPosition)
	{
		if (mState == MediaState.NOT_READY) return false;
		mPosition = seekPosition;
		mPlayStarted = Time.time;
		Change(MediaState.PLAYING);
		return true;
	}

	public bool Pause()
	{
		if (mState != MediaState.PLAYING) return false;
		mPosition = GetCurrentPosition();
		Change(MediaState.PAUSED);
		return true;
	}

	public bool Unload()
	{
		if (mState == MediaState.NOT_READY) return false;
		mPosition = 0;
		Change(MediaState.NOT_READY);
		return true;
	}

	void Change(MediaState state)
	{
		mState = state;
		Console.WriteLine("video " + mPath + ": " + state + " at " + mPosition.ToString("0.00"));
	}
}

public class VideoPlaybackBehaviour : MonoBehaviour
{
	public string m_path = "";
	public bool m_autoPlay = true;
	readonly VideoPlayerHelper mVideoPlayer = new VideoPlayerHelper();

	public bool AutoPlay { get { return m_autoPlay; } }
	public VideoPlayerHelper VideoPlayer { get { return mVideoPlayer; } }
	public VideoPlayerHelper.MediaState CurrentState { get { return mVideoPlayer.GetStatus(); } }
}
