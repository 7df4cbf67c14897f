using UnityEngine;

/// <summary>
/// Contains the bounding box, pose and status associated with a word result.
/// </summary>
public abstract class WordResult
{
    #region PROPERTIES

    /// <summary>
    /// The word instance associated with this result.
    /// </summary>
    public abstract Word Word { get; }

    /// <summary>
    /// The (optionally) oriented bounding box associated with the result.
    /// </summary>
    public abstract OrientedBoundingBox Obb { get; }

    /// <summary>
    /// The position of the word.
    /// </summary>
    public abstract Vector3 Position { get; }

    /// <summary>
    /// The orientation of the word.
    /// </summary>
    public abstract Quaternion Orientation { get; }

    /// <summary>
    /// The current tracking status of the word.
    /// </summary>
    public abstract TrackableBehaviour.Status CurrentStatus { get; }

    #endregion // PROPERTIES
}
