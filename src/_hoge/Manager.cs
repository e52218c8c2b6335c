/*
 * Manager whose Awake starts its sequence at this namespace's SeqInit. The other overrides only
 * call the base class.
 */
using UnityEngine;

namespace _hoge
{
	public class Manager : Common.MyManager 
	{
		protected		override void Awake () 
		{
			base.Awake();

			_seqMan	= new Library.SequenceManager( new _hoge.SeqInit() );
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
