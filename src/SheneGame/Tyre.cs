using UnityEngine;

namespace SheneGame
{
	/**
	 * @brief タイヤの回転
	 */
	public class Tyre : MonoBehaviour 
	{
		WheelCollider _wheel = null;

		[SerializeField]
		GameObject targetTyre;	// 回してほしい車輪

		// Use this for initialization
		void Start () 
		{
			_wheel = GetComponent<WheelCollider>();
		}
		
		// Update is called once per frame
		void Update () 
		{
		}

		void FixedUpdate()
		{
			// 回転をかける
			targetTyre.transform.Rotate( new Vector3 (_wheel.motorTorque ,0,0 ) );
		}
	}
}
