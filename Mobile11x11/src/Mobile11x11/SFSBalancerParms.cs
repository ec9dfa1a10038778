/*
 * Holds the default server address and port plus a list of balancer URLs keyed by id.
 * GetUnusedBalancer starts with a random balancer and then walks the list for the first one not
 * already tried.
 */
using System;
using System.Collections.Generic;

namespace Mobile11x11
{
	public class SFSBalancerParms
	{
		public class SFSBalanceInfo
		{
			public SFSBalanceInfo() {}

			public int ID {
				get;
				set;
			}

			public string Url {
				get;
				set;
			}
			
		}
		
		public string SFSDefaultIP {
			get;
			set;
		}
		
		public int SFSDefaultPort {
			get;
			set;
		}
		
		private List<SFSBalanceInfo> _balancers;

		public SFSBalancerParms()
		{
			_balancers = new List<SFSBalanceInfo>();
		}

		public int Count { get { return _balancers.Count; } }

		public void AddBalancerInfo(int id, string url)
		{
			var info = new SFSBalanceInfo();
			info.ID = id;
			info.Url = url;

			_balancers.Add(info);
		}

		public SFSBalanceInfo GetInfo(int id)
		{
			return _balancers.Find(b => b.ID == id);
		}

		protected SFSBalanceInfo GetRandomBalancer()
		{
			var index = (int)Singleton<Globals>.Instance.NkRandom.randomInt((uint)_balancers.Count);
			return _balancers[index];
		}

		/// <summary>
		/// An empty used list gives a random pick. After that, the result is the first entry in
		/// list order that is not in the used list, or null once all are used.
		/// </summary>
		public SFSBalanceInfo GetUnusedBalancer(List<SFSBalanceInfo> used)
		{
			if (used.Count == 0)
			{
				return GetRandomBalancer();
			}
			else
			{
				foreach(var info in _balancers)
				{
					if (used.IndexOf(info) < 0)
					{
						return info;
					}
				}
			}
			return null;
		}
	}
}
