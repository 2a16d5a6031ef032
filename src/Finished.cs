/*
 * Pauses game time whenever this object becomes enabled.
 */
using UnityEngine;

public class Finished : MonoBehaviour   
{
	void Start () {		
	}
	
	void Update() {		
	}   
	void OnEnable()
	{
		Time.timeScale=0;
	}
	void OnDisable()
	{
      
    }
}
