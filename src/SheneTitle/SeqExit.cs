/*
 * Title step that caches the title Manager on Init and, on every Update, asks it to move to the
 * game scene.
 */
using UnityEngine;

namespace SheneTitle
{
	public class SeqExit : Library.SequenceBase
	{
		Manager _man = null;
		
		
		public SeqExit() 
		{
		}
		
		public override void Init() 
		{
			base.Init();
			
			_man = Common.MyManager.GetManagerObj().GetComponent<Manager>();
		}
		
		
		public override void Update() 
		{
			base.Update();
			
			_man.Move( Common.Enums.Shenes.Game );
		}
		
		public override void Exit() 
		{
			base.Exit();
		}
	}
}
