using UnityEngine;

public class Player : MonoBehaviour
{
	/// <summary>Set when a tornado bonus is spent.</summary>
	public static bool Tornado;
}
