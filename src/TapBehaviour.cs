using UnityEngine;

/// both for mouse and touch
public abstract class TapBehaviour : MonoBehaviour
{
	/// <summary>
	/// Overridden by tappable objects; TouchHandler calls these on the hit object.
	/// </summary>
	public virtual void TapDown( ref RaycastHit hit ) {}
	public virtual void TapUp( ref RaycastHit hit ) {}
}
