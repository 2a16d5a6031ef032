using UnityEngine;

namespace GameSettingsNameSpace
{
	public class GameData
	{
		/// <summary>
		/// Adds coins to the player's total saved under "Coins".
		/// </summary>
		public static void settCoins(int coins)
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + coins);
		}
	}
}
