/*
 * Sequence step whose Init, Update and Exit only call the base class.
 */
using UnityEngine;

namespace _hoge
{
	public class SeqExit : Library.SequenceBase
	{
		public SeqExit() 
		{
		}
		
		public override void Init() 
		{
			base.Init();
		}
		
		public override void Update() 
		{
			base.Update();
		}
		
		public override void Exit() 
		{
			base.Exit();
		}
	}

}
