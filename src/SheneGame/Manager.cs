/*
 * Game scene manager that starts its sequence at SeqInit and answers the sequence steps. It
 * reports the enemy count and player death, and ClearWork plays the clear music and shows the time
 * since Start. IsResultWorkEnd turns true once the music has played for its length. Update writes
 * the remaining enemy count each frame.
 */
using UnityEngine;
using System.Collections;

namespace SheneGame
{
	/**
	 * @brief シーン管理
	 */
	public class Manager : Common.MyManager 
	{
		[SerializeField]
		EnemyCar[] enemyCars  = null;	// 敵の車
		
		[SerializeField]
		AudioClip clearMusic;	// クリア音楽

		[SerializeField]
		GUIText clearTimeText;	// クリアタイム
		
		[SerializeField]
		GUIText enemyNumText;	// 敵の数

		[SerializeField]
		MyCar myCar;


		// 開始時間
		float startTime = 0;

		// おわる
		bool isResultEnd = false;

		
		// 車の数を数える
		public int GetEnemyNum() 
		{
			// Destroyed enemies compare equal to null in Unity, so this counts the ones still
			// alive.
			int num = 0;
			foreach( var e in enemyCars )
			{
				if( e != null )
				{
					num++;
				}
			}

			return num;
		}

		// 脱落してる？
		public bool IsAllCrash()
		{
			if( GetEnemyNum() == 0 )
			{
				return true;
			}

			return false;
		}


		// クリア処理
		public void ClearWork()
		{
			// クリア音楽にする
			audio.clip = clearMusic;
			audio.Play();

			// クリアタイム表示
			float clearTime = Time.time - startTime;
			clearTimeText.text = string.Format( "CLEAR TIME\n{0:F2}" , clearTime );
		}


		// リザルトが終わったかどうか
		public bool IsResultWorkEnd()
		{
			// クリア音楽終わるまで待ち
			StartCoroutine( ClearMusicPlay() );


			return isResultEnd;
		}

		// 自分が死んだかどうか
		public bool IsDie()
		{
			return myCar.isDie;
		}

		// クリア音楽を鳴らす
		IEnumerator ClearMusicPlay()
		{
			yield return new WaitForSeconds(clearMusic.length);
			isResultEnd = true;

			yield return 0;
		}

		protected		override void Awake () 
		{
			base.Awake();

			_seqMan	= new Library.SequenceManager( new SeqInit() );
		}

		protected override void Start()
		{
			base.Start();

			// シーンのスタート時間
			startTime = Time.time;
		}

		protected override void Update()
		{
			base.Update();

			// 敵残り
			int carNum = GetEnemyNum();
			enemyNumText.text = string.Format("CARS:{0}",carNum);
		}
	}
}
