/*
 * Base class for the player and enemy cars, driving four WheelColliders from serialized settings.
 * The subclasses call Accele and Handle from FixedUpdate, and Accele also sets the engine pitch.
 * Die plays the shared crash effects. Start sets the rigidbody's centre of mass, starts the
 * looping engine clip and creates the hat that Update keeps above the car.
 */
using UnityEngine;

namespace SheneGame
{
	/**
	 * @brief カー
	 */
	public class Car : MonoBehaviour 
	{
		const float PITCH_MAX = 10.0f;
		protected const float CRASH_HEIGHT = -10.0f;

		[SerializeField]
		protected AudioClip engineSE;

		[SerializeField]
		protected AudioClip crashSE;

		/// 最大速度
		[SerializeField]
		protected float maxSpeed;

		/// 経過時間の速度
		[SerializeField]
		protected float speed;


		[SerializeField]
		protected WheelCollider wheelFrontL = null;

		[SerializeField]
		protected WheelCollider wheelFrontR = null;

		[SerializeField]
		protected WheelCollider wheelRearL = null;

		[SerializeField]
		protected WheelCollider wheelRearR = null;				


		/// 重心
		[SerializeField]
		protected Vector3 centerOfMass;

		/// まわりやすさ
		[SerializeField]
		protected float handling;

		/// 玩具の帽子
		[SerializeField]
		protected GameObject hatPrefab;

		/// 玩具の帽子マテリアル
		[SerializeField]
		protected Material hatMateral;
		
		// 爆弾のパーティクル
		[SerializeField]
		protected ParticleSystem BomParticle;

		protected GameObject hat;


		/**
		 * @brief	車輪を全部出す
		 * @ret		車輪の配列
		 */
		protected 	WheelCollider[] GetWheels()
		{
			return new WheelCollider[]{ wheelFrontL , wheelFrontR , wheelRearL , wheelRearR };
		}

		
		/**
		 * @brief	前輪を全部出す
		 * @ret		車輪の配列
		 */
		protected 	WheelCollider[] GetFrontWheels()
		{
			return new WheelCollider[]{ wheelFrontL , wheelFrontR };
		}

	
		/// <summary>
		/// Adds speed to each wheel whose motorTorque is still below maxSpeed, so torque can end up
		/// to one step above it. For example, maxSpeed 100 and speed 30 give 30, 60, 90, 120, then
		/// no more.
		/// </summary>
		protected 	void Accele()
		{
			WheelCollider[] wheels = GetWheels();

			foreach (var w in wheels)
			{
				if( w.motorTorque >= maxSpeed )
				{
					continue;
				}
				w.motorTorque += speed ;
			}

			// SE
			EngineSE();
		}


		/// <summary>
		/// Plays the crash clip, removes the hat and spawns the explosion at the car. Removing or
		/// hiding the car itself is left to the overrides.
		/// </summary>
		protected virtual void Die()
		{
			// 車が消えても最後まで鳴るように、自分とは別の音源で鳴らす
			AudioSource.PlayClipAtPoint( crashSE, transform.position );

			// 帽子を取る
			Destroy( hat );

			// 爆弾のパーティクル
			var particle = (ParticleSystem)Instantiate( BomParticle );
			particle.transform.position = transform.position;
		}

		
		protected virtual void Handle() {}


		// エンジン音を鳴らす
		protected void EngineSE()
		{
			// Pitch follows rear left torque, e.g. 250 torque gives pitch 2.5, capped at PITCH_MAX
			// of 10.
			audio.pitch = wheelRearL.motorTorque/100;
			if( audio.pitch > PITCH_MAX )
			{
				audio.pitch = PITCH_MAX;
			}
		}


		// 帽子の位置情報
		private void SetHatPos()
		{
			// 妥当性チェック
			if( hat == null ){ return; } 

			Vector3 pos = transform.position;
			// Keeps the hat at a fixed height of 200, following only the car's x and z.
			pos.y = 200.0f;
			hat.transform.position = pos;
		}


		protected		virtual void Awake () 
		{

		}
		
		protected		virtual void Start () 
		{
			// 重心をセット
			rigidbody.centerOfMass = centerOfMass;

			// エンジンSE
			audio.clip = engineSE;
			audio.Play();
			audio.loop = true;


			// 帽子を作る
			hat = (GameObject)Instantiate( hatPrefab );
			hat.renderer.material = hatMateral;
		}

		
		protected		virtual void Update () 
		{
			// 帽子
			SetHatPos();

		}


		protected		virtual void FixedUpdate()
		{}


		protected		virtual void OnCollisionEnter( Collision col )
		{
		}
	}
}
