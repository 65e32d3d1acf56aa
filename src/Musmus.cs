using UnityEngine;

public class Musmus : MonoBehaviour
{
	/// <summary>What the player's creature is doing; "turbo" while it runs at full speed.</summary>
	public static string State;
}
