/*
 * Touch input explodes this object: each frame, a touch that begins over its own collider
 * broadcasts Explode to the object and its children, then destroys it.
 */
using UnityEngine;

[ RequireComponent( typeof( Collider ) ) ]
public class ClickOrTapToExplode
	: MonoBehaviour
{
	#region PUBLIC_MEMBERS
	#endregion // PUBLIC_MEMBERS


	#region PRIVATE_AND_PROTECTED_MEMBERS
	#endregion // PRIVATE_AND_PROTECTED_MEMBERS


	#region PRIVATE_AND_PROTECTED_METHODS
	private void Start()
	{
	}

	private void Update()
	{
		foreach ( Touch touch in Input.touches ) {
			if ( touch.phase != TouchPhase.Began ) {
				continue;
			}
			
			RaycastHit hit;
			if ( !Physics.Raycast( Camera.main.ScreenPointToRay( touch.position ), out hit ) ) {
				continue;
			}
			
			// Raycast reports only the nearest hit, so another collider in front blocks the tap.
			if ( hit.collider != collider ) {
				continue;
			}
			
			StartExplosion ();
			
			// Destroy is deferred to the end of the frame, so stopping here keeps a second touch
			// from exploding the object twice.
			break;
		}
	}
	#endregion // PRIVATE_AND_PROTECTED_METHODS


	#region PUBLIC_METHODS
	public void StartExplosion()
	{
		// Send message to all components that want to be triggered
		// when explosion starts
		BroadcastMessage( "Explode" );
		
		// Destroy reciever
		Destroy( gameObject );
	}
	#endregion // PUBLIC_METHODS
}
