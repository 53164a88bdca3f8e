/*
 * MvvmCross messenger message whose only data is the sender passed to its base.
 */
using UnityEngine;
using Cirrious.MvvmCross.Plugins.Messenger;

public class RestartGameMessage : MvxMessage 
{	
		public RestartGameMessage( object sender ) : base( sender )
		{
		}
	
}
