namespace Selravex
{
	/// <summary>
	/// Random numbers for the game's own use, such as the anti-cheat keys.
	/// </summary>
	public class SelravexRandom
	{
		public uint getRandom()
		{
			return (uint)UnityEngine.Random.Range(1, int.MaxValue);
		}

		/// <summary>A number from 0 to max - 1.</summary>
		public uint randomInt(uint max)
		{
			return getRandom() % max;
		}
	}
}
