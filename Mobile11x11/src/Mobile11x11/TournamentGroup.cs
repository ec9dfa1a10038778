/*
 * A tournament pod whose stage type is always set to group.
 */
using UnityEngine;
using System.Security.Cryptography;

using mytypes = System.Object;

namespace Mobile11x11
{
	public class TournamentGroup : TournamentPod
	{
		public TournamentGroup():base(){
			_type = TournamentBase.eWTStageType.E_GROUP;
		}
	}
}
