/*
 * Chooses a game server. It asks one configured balancer URL at a time, parses the JSON reply, and
 * connects to the entry with the lowest load. Any failed or empty reply moves on to another unused
 * balancer. Once none are left, a maintenance reconnect dialog is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Mobile11x11
{
	public class LobbyBalancer : Singleton<LobbyBalancer>
	{
		private SelravexHelperWWW _wwwHelper;
		private bool           _serverWasChosen;

		/// <summary>
		/// Nothing in this class clears this list, so each balancer is asked at most once per
		/// instance.
		/// </summary>
		private List<SFSBalancerParms.SFSBalanceInfo> _usedBalancers;

		public bool ServerWasChosen { get {return _serverWasChosen;} private set {_serverWasChosen = value;} }

		public void RequestLobbyBalance()
		{
			Debug.Log("RequestLobbyBalance");
			var binfo = Singleton<Globals>.Instance.Parms.Balancers.GetUnusedBalancer(_usedBalancers);
		    if (binfo != null)
		    {
		        Debug.Log($"binfo != null, binfo url = {binfo.Url}");
			    _usedBalancers.Add(binfo);
		        _wwwHelper.ExecWWW(binfo.Url, BalancerResponse, false);
		    }
			else
			{
				Debug.LogWarning($"LobbyBalancer: Server was not chosen.");
				ReconnectDialog.Show(ReconnectDialog.ReconnectReason.MAINTANANCE);
				ServerWasChosen = false;
			}
		}

		/// <summary>
		/// Filled by JsonUtility, so the private [SerializeField] field names must match the JSON
		/// keys: Balancers, Address, Port, SWSPort and Load.
		/// </summary>
		[Serializable]
		public class BalancerChooser
		{
			[SerializeField]
			private List<Balancer> Balancers;
			
			[Serializable]
			public class Balancer
			{
				[SerializeField]
				private string Address;
				[SerializeField]
				private int Port;
				[SerializeField]
				private int SWSPort;
				[SerializeField]
				private float Load;

				public int GetPort()
				{
					return Port;
				}

				public string GetUrl()
				{
					return Address;
				}

				public float GetLoad()
				{
					return Load;
				}
			}
			
			/// <summary>
			/// Sorts the stored list by ascending load, changing its order, and returns the first
			/// entry. It returns null when the list is empty.
			/// </summary>
			public Balancer MinLoad 
			{
				get 
				{
					if (Balancers.Count > 0) 
					{
						Balancers.Sort((a, b)=>a.GetLoad().CompareTo(b.GetLoad()));
						return Balancers[0];
					}
					return null;
				}
			}
		}
		
		/// <summary>
		/// Falls through to another request when there is no response, the JSON parses to null, or
		/// it has no balancers. Success returns early.
		/// </summary>
		public void BalancerResponse(object url, WWW www = null)
		{
			if (www != null)
			{
				var responseText = System.Text.Encoding.UTF8.GetString(www.bytes);
				Debug.Log($"Balancer response: {responseText}");
				var chooser = JsonUtility.FromJson<BalancerChooser>(responseText);
				var balancer = chooser?.MinLoad;
				if (balancer != null)
				{
					Debug.Log($"Balancer: {balancer.GetUrl()} {balancer.GetPort()} {balancer.GetLoad()}");
				    SFSllxll.Instance.ConnectionSetup(balancer.GetUrl(), balancer.GetPort());
					ServerWasChosen = true;
					return;
				}
			}
			else
			{
				Debug.Log($"Balancer response: null");
			}
			RequestLobbyBalance();
		}

		public LobbyBalancer()
		{
			_wwwHelper = SelravexHelperWWW.Instance;
			_usedBalancers = new List<SFSBalancerParms.SFSBalanceInfo>();
		}

		protected bool GetNextBalancer()
		{
			return true;
		}
	}
}
