/*
 * Enemy car that accelerates and steers itself each physics step and shows its hp on a TextMesh.
 * It returns to a start point after falling or touching an OutZone object. It loses one hp per
 * Player-tagged collision and destroys itself at zero.
 */
using UnityEngine;

namespace SheneGame
{
	/**
	 * @brief	敵
	 */
	public class EnemyCar : Car 
	{
		[SerializeField]
		TextMesh text;
		[SerializeField]
		int hp = 3;


		protected override void Handle()
		{
			// Acts only while the whole seconds of Time.time are a multiple of 5, for example from
			// 10.0 to 10.99. During that second it draws a new steer from -1 to 1 each physics
			// step.
			if( (int)Time.time % 5 != 0 )
			{
				return;
			}
			base.Handle();

			float steer = 0.0f;
			
			float randomX = Random.Range(0.0f,Screen.width);
			int half = Screen.width/2;
			
			steer = (randomX-half)/half;
			
			var wheels = GetFrontWheels();
			foreach(var w in wheels)
			{
				w.steerAngle = steer*handling;
			}
		}

		protected override void Die()
		{
			base.Die();

			// 死亡
			DestroyObject( gameObject );
		}


		void SetTextMesh()
		{
			text.text = hp.ToString();
		}


		// 初期位置に戻す
		void		ReturnStart()
		{
			transform.position = new Vector3(0,30,0);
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

			SetTextMesh();


			// 落ちたら戻す
			if( transform.position.y <= CRASH_HEIGHT )
			{
				ReturnStart();
			}
		}


		// 動かす
		protected override void FixedUpdate()
		{
			base.FixedUpdate();

			Accele();
			Handle();
		}


		protected override void OnCollisionEnter( Collision col )
		{
			// 侵入禁止に入ったらSTART
			if( col.gameObject.tag == "OutZone" )
			{
				ReturnStart();
				return;
			}


			// 押された
			if( col.gameObject.tag == "Player" )
			{
				hp--;

				if( hp <= 0 )
				{
					Die();
				}

				return;
			}
		}
	}
}
