using UnityEngine;

/// <summary>
/// Loads a level by its number; the menu buttons send it "Load" on the object "LevelLoader".
/// </summary>
public class LevelLoader : MonoBehaviour
{
	void Load(int level)
	{
		Application.LoadLevel(level);
	}
}
