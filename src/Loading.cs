using UnityEngine;

public class Loading : MonoBehaviour
{
	// Once a level's name is given, the next frame loads it.
	public string LevelToLoad = "";

	void Update()
	{
		if (LevelToLoad != "")
			Application.LoadLevel(LevelToLoad);
	}
}
