/*
 * Last step of the init scene. It caches the init Manager on Init and, on every Update, asks it to
 * move to the title scene.
 */
using UnityEngine;

namespace SheneInit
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
			
			_man.Move( Common.Enums.Shenes.Title );		
		}
		
		public override void Exit() 
		{
			base.Exit();
		}
	}
}
