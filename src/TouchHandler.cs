/*
 * Routes left mouse button presses and releases to 3D objects. On the frame the button goes down
 * or up, it casts a ray from the main camera through the pointer, up to distance units. It then
 * calls TapDown or TapUp on the first TapBehaviour of the hit object. A hit object without one is
 * ignored.
 */
using UnityEngine;

/// mouse left button click handler
public class TouchHandler : MonoBehaviour
{
	/// ray distance
	public float distance = 100.0f;

	void Update()
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			// クリックの場合
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); // マウスクリック地点のスクリーン座標からRayを生成
			
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast(ray, out hit, distance)) 
			{
				GameObject target = hit.collider.gameObject;
			
				TapBehaviour tb = target.GetComponent(typeof(TapBehaviour)) as TapBehaviour;
				if( tb != null )
				{
					tb.TapDown(ref hit);
				}
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			// 離した場合
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast(ray,out hit,distance))
			{
				GameObject target = hit.collider.gameObject;
				
				TapBehaviour tb = target.GetComponent(typeof(TapBehaviour)) as TapBehaviour;
				if( tb != null )
				{
					tb.TapUp(ref hit);
				}
			}
		}
		
	}
}
