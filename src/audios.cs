/*
 * Unity component whose virtual Start, Update and Main methods are empty, so subclasses may
 * override them.
 */
using System;
using UnityEngine;
[Serializable]
public class audios : MonoBehaviour {
	public  audios () {}
	public virtual void  Start () {
		
	}
	public virtual void  Update () {
		
	}
	public virtual void  Main () {
		
	}
}
