using UnityEngine;

namespace SheneInit
{
	/*
	 * @brief	シーン管理
	 */ 
	public class Manager : Common.MyManager 
	{
		protected		override void Awake () 
		{
			base.Awake();
			// Init scene starts in SeqInit, which leads to SeqExit and then the title.
			_seqMan	= new Library.SequenceManager( new SeqInit() );
		}
		
		protected		override void Start () 
		{
			base.Start();
		}
		
		// Update is called once per frame
		protected		override void Update () 
		{
			base.Update();
		}
	}
}
