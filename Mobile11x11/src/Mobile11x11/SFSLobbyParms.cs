/*
 * Plain data holders: a balancer URL with its load, and a lobby entry whose properties are all
 * private.
 */
using UnityEngine;

namespace Mobile11x11
{
	public class BalanceResponse
	{
		public BalanceResponse()
		{
		}
		
		public string Url {
			get;
			set;
		}

		public float Load {
			get;
			set;
		}
	}
	
	public class SFSLobby
	{
		public SFSLobby() {}

		private string Url {
			get;
			set;
		}
		private float Value {
			get;
			set;
		}
		private bool Used {
			get;
			set;
		}
	}
}
