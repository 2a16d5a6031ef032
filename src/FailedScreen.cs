using GameSettingsNameSpace;
using UnityEngine;
using UnityEngine.UI;
public class FailedScreen : MonoBehaviour   
{
	public Text Kills_Text;
	public Text Coins_Text;
	public Text Accuracy_Text;
	public Text headshot_Text;
	float accuracy;
	int score;
	public Loading loading;
	void Start () { 
	}   
	void OnEnable ()
	{
		CalculateScore();
		Kills_Text.text = GameManager.enemyKilled.ToString();
		Coins_Text.text = GameManager.Coins.ToString(); 
       Accuracy_Text.text = Mathf.Round(accuracy).ToString() + "%";
		headshot_Text.text = GameManager.headShots.ToString("N0");
			  AdsManager.ShowBannerAd();
			 AdsManager.ShowAd();
	}
	void OnDisable()
	{
		Time.timeScale=1;
		AdsManager.HideAdMobBanner();
	}
	
	void Update () {
		
	}
	public void On_ContinueButtonClicked()
	{
		loading.LevelToLoad="Store"; 
		gameObject.SetActive(false);
	}
	public void On_MenuButtonClicked()
	{
		loading.LevelToLoad="MainMenu"; 
		gameObject.SetActive(false);
	} 
	public void On_SubmitButtonClicked()
	{     
	   
	} 
	 void CalculateScore()
	{
		GameData.settCoins(GameManager.Coins); 
		accuracy = GameManager.bulletsFire > 0 ? (float)GameManager.bulletsHit / GameManager.bulletsFire * 100 : 0;
	}
	void Load()
	{                  
#if UNITY_ANDROID
	  Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
      Handheld.StartActivityIndicator ();
	  
#endif
	}
}
