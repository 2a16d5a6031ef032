/*
 * Pauses game time and shows ads whenever this object becomes enabled.
 */
using UnityEngine;

public class Over : MonoBehaviour   
{
	void Start () {		
	}
	
	void Update() {		
	}   
	void OnEnable()
	{
		Time.timeScale=0;
		 AdsManager.ShowBannerAd();
			 AdsManager.ShowAd();
	}
	void OnDisable()
	{
      
    }
}
