// Stand-in for the ad service: shows nothing, prints what it would show or hide.
using System;

public static class AdsManager
{
	public static void ShowBannerAd() => Console.WriteLine("ads: banner shown");
	public static void ShowAd() => Console.WriteLine("ads: full-screen ad shown");
	public static void HideAdMobBanner() => Console.WriteLine("ads: banner hidden");
}
