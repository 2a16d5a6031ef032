using UnityEngine;

/// <summary>
/// The level's state that the scripts read and write. The gameplay that fills it is not part of this program.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static int enemyKilled, Coins, headShots, bulletsFire, bulletsHit, totalEnemies, enemyCount;
	public static bool isPlaying;
}
