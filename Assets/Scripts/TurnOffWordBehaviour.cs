/*
 * When QCAR is enabled, Awake destroys this object's mesh renderer and any child named Text.
 */
using UnityEngine;

public class TurnOffWordBehaviour : MonoBehaviour
{
    void Awake ()
    {
        if (QCARRuntimeUtilities.IsQCAREnabled()) {
            MeshRenderer rendComponent = GetComponent<MeshRenderer>();
            Destroy(rendComponent);

            Transform textChild = transform.FindChild("Text");
            // Objects without a Text child keep everything but the renderer.
            if (textChild != null)
            {
                Destroy(textChild.gameObject);
            }

        }
    }
}
