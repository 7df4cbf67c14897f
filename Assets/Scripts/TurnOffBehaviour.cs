/*
 * When QCAR is enabled, Awake destroys this object's mesh renderer and mesh filter so its mesh is
 * not drawn.
 */
using UnityEngine;

public class TurnOffBehaviour : MonoBehaviour
{	
	void Awake ()
	{
        if (QCARRuntimeUtilities.IsQCAREnabled()) {
		    MeshRenderer rendComponent = GetComponent<MeshRenderer>();
		    Destroy(rendComponent);
		
		    MeshFilter meshFilterComponent = GetComponent<MeshFilter>();
		    Destroy(meshFilterComponent);
        }
	}
}
