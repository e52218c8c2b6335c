/*
 * First title step. On Init it caches the title Manager and, when an AdMobManager instance exists,
 * calls refresh and then show on it. Every Update sets nextSeq to SeqMain.
 */
using UnityEngine;

namespace SheneTitle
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


			AdMobManager admob = AdMobManager.instance;
			if (admob != null) {
				admob.refresh ();
				//表示
				admob.show ();
			}
		}
		
		
		public override void Update() 
		{
			base.Update();
			
			nextSeq = new SeqMain();
		}
		
		public override void Exit() 
		{
			base.Exit();
		}
	}
}
