/*
 * First step of the init scene. It caches the init Manager on Init and sets nextSeq to this
 * namespace's SeqExit on every Update.
 */
using UnityEngine;

namespace SheneInit
{
	public class SeqInit : Library.SequenceBase
	{
		Manager _man = null;


		public SeqInit() 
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
			
			nextSeq = new SheneInit.SeqExit();
		}
		
		public override void Exit() 
		{
			base.Exit();
		}
	}

}
