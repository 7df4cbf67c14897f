/*
 * Stores a serialized data set path for a trackable behaviour and exposes it only through the
 * editor interface. The name getter derives a name from that path by cutting an extension-length
 * suffix, and the setter changes the path only while no trackable is assigned.
 */
using UnityEngine;

public abstract class DataSetTrackableBehaviour :
                                          TrackableBehaviour,
                                          IEditorDataSetTrackableBehaviour
{
    #region IEditorDataSetTrackableBehaviour_IMPLEMENTATION

    // IEditorDataSetTrackableBehaviour Only.
    string IEditorDataSetTrackableBehaviour.DataSetName
    {
        get 
        {
            string name = QCARRuntimeUtilities.StripFileNameFromPath(mDataSetPath);

            string fileExtension = QCARRuntimeUtilities.StripExtensionFromPath(mDataSetPath);

            int extLen = fileExtension.Length;

            if (extLen > 0)
            {
                // The extra one removes the character before the extension as well; e.g. a
                // 10-character name with a 3-character extension keeps its first 6 characters.
                extLen += 1;
                return name.Remove(name.Length - extLen);
            }

            return name;
        } 
    }

    
    // IEditorDataSetTrackableBehaviour Only.
    string IEditorDataSetTrackableBehaviour.DataSetPath
    {
        get { return mDataSetPath; }
    }

    
    // IEditorDataSetTrackableBehaviour Only.
    // NOTE: This is only allowed if there is no Trackable currently assigned!
    bool IEditorDataSetTrackableBehaviour.SetDataSetPath(string dataSetPath)
    {
        // Returns false and leaves the path unchanged once a trackable exists.
        if (mTrackable == null)
        {
            mDataSetPath = dataSetPath;
            return true;
        }

        return false;
    }
    
    #endregion // IEditorDataSetTrackableBehaviour_IMPLEMENTATION


    #region DATA_MEMBERS

    [HideInInspector]
    [SerializeField]
    protected string mDataSetPath = string.Empty;

    #endregion // DATA_MEMBERS
}
