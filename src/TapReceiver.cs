using UnityEngine;

/// mouse left button click receiver
public class TapReceiver : TapBehaviour
{
	/// <summary>
	/// Serialized but not used by any code here.
	/// </summary>
	[SerializeField]
	GameObject target = null;

			
	// Use this for initialization
	void Start () {
			
	}
		
	// Update is called once per frame
	void Update () {
		
	}
		
	/// <summary>
	/// Both handlers are empty, so taps reaching this object are ignored.
	/// </summary>
	public override void TapDown( ref RaycastHit hit )
	{
	}
			
	public override void TapUp( ref RaycastHit hit )
	{
	}
}
