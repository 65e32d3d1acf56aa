using UnityEngine;

/// <summary>
/// The level's shared state that the bonus buttons read and change: the earned and bought bonuses
/// and whether a menu is open.
/// </summary>
public class GameControler : MonoBehaviour
{
	public static int BonusTime;
	public static int BonusTornado;
	public static int BonusTimeShop;
	public static int BonusTornadoShop;
	public static bool InMenu;
	public static bool TimeBonusShow;
}
