/*
 * Title scene manager that starts its sequence at SeqInit. IsStart is true on the frame the left
 * mouse button goes down.
 */
using UnityEngine;

namespace SheneTitle
{
	/**
	 * @brief タイトルシーンを管理
	 */
	public class Manager : Common.MyManager 
	{
		public bool IsStart()
		{
			return Input.GetMouseButtonDown(0);
		}
		protected		override void Awake () 
		{
			base.Awake();
			
			_seqMan	= new Library.SequenceManager( new SeqInit() );
		}
		
		protected		override void Start () 
		{
			base.Start();
		}
		
		protected		override void Update () 
		{
			base.Update();
		}
	}
}
