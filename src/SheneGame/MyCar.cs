/*
 * Player car that steers from the pointer's horizontal position while the left mouse button is
 * held. It dies when it falls below the crash height or touches an OutZone object. Dying hides its
 * renderers and sets isDie, which the game manager reads.
 */
using UnityEngine;

namespace SheneGame
{
	public class MyCar : Car 
	{
		public	bool isDie { get; private set; }


		[SerializeField]
		private Renderer[] renders;	// 描画しているもの達

		[SerializeField]
		private AudioClip attackSE;	// 攻撃SE


		protected override void Handle()
		{
			base.Handle();

			float steer = 0.0f;

			// マウス位置でハンドルを切る
			if( Input.GetMouseButton(0) )
			{
				Vector3 mouse = Input.mousePosition;

				int half = Screen.width/2;
				// Steer runs from -1 at the left edge to 1 at the right. For example, x 240 on a
				// 1280-wide screen gives (240 - 640) / 640 = -0.625. Without the button it stays
				// 0.
				steer = (mouse.x-half)/half;
			}


			
			var wheels = GetFrontWheels();
			foreach(var w in wheels)
			{
				w.steerAngle = steer*handling;
			}	

		}


		/**
		 * @brief	死亡したような動作
		 */
		protected override void Die()
		{
			base.Die();
			isDie = true;

			// なかったことに
			foreach( var r  in renders )
			{
				r.enabled = false;
			}
		}
		
		protected		override void Awake () 
		{
			base.Awake();
		}
		
		protected		override void Start () 
		{
			base.Start();
		}
		
		protected		override void Update () 
		{
			base.Update();

			if( transform.position.y <= CRASH_HEIGHT )
			{
				Die();
			}
		}



		protected override void FixedUpdate()
		{
			base.FixedUpdate();

			Accele();
			Handle();
		}
		

		protected override void OnCollisionEnter( Collision col )
		{
			base.OnCollisionEnter( col );

			// 攻撃した時の音
			if( col.gameObject.tag == "Enemy" )
			{
				audio.PlayOneShot( attackSE );
			}


			// 侵入禁止に入ったら
			if( col.gameObject.tag == "OutZone" )
		   {
				Die();
				return;
			} 
		}
	
	}
}
