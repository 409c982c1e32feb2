using System;
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

/// <summary>
/// Ts ads manager.
/// </summary>
public class TsAdsManager : MonoBehaviour {


	[HeaderAttribute("Google Ad Id's")]
	public string PSBannerID  = string.Empty;
	[SpaceAttribute(8f)]
	public string PSInterstitialID  = string.Empty;
	[SpaceAttribute(8f)]	
	public string PSUnityID  = string.Empty;

	[SpaceAttribute(20f)]
	public string GooglePackage  = string.Empty;
	

	
	
	[HeaderAttribute("Apple Ad Id's")]
	[SpaceAttribute(8f)]	
	public string APBannerID  = string.Empty;
	[SpaceAttribute(8f)]
	public string APInterstitialID  = string.Empty;
	[SpaceAttribute(8f)]
	public string APUnityID  = string.Empty;
	[SpaceAttribute(8f)]
	public string AppleURL  = string.Empty;
	

	
	[SpaceAttribute(20f)]
	public AMPosition BannerPosition;
	
	
	[SpaceAttribute(20f)]
	public AccountName GameAccount;

	public bool IOSBannerTest = false;
	static string AMBannerLoc = null;
	static string AMInterstitialLoc  = null ;
	
	static string AndroidUnityIDLoc;
	static string IOSUnityIDLoc;
	static string AppleUrlLoc;
	static string BannerPosLoc;
	static string GooglePackageLoc;

	static string AccountNameLoc;
	static bool BannerTestLoc = false;
	


	public static bool FirstTimeFlag = false;
	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start (){
		if (!FirstTimeFlag) 
		{
			FirstTimeFlag = true;
			BannerPosLoc = BannerPosition.ToString();
			AccountNameLoc = GameAccount.ToString ();
			
			AMBannerLoc = PSBannerID;
			AMInterstitialLoc = PSInterstitialID ;
			AndroidUnityIDLoc = PSUnityID;
			
			#if UNITY_IOS
			AMBannerLoc = APBannerID;
			AMInterstitialLoc = APInterstitialID;
			#endif
			IOSUnityIDLoc = APUnityID;
			AppleUrlLoc = AppleURL;

			
			GooglePackageLoc = GooglePackage;
				 
			InitializeAdmobBanner ();
			InitializeAdmobInterstitial ();
			InitializeUnityAds ();
			InitializeChartboost ();
		}
	}
	
	/// <summary>
	/// Initializes the google banner.
	/// </summary>
	static void InitializeAdmobBanner ()
	{
		if(BannerPosLoc.Equals ("Top"))
		{
			banner = new BannerView(AMBannerLoc,AdSize.SmartBanner, AdPosition.Top);
		}
		else
		{
			banner = new BannerView(AMBannerLoc,AdSize.SmartBanner, AdPosition.Bottom);
		}
		banner.LoadAd(createAdRequest());
		banner.Show ();
	}
	

	public static BannerView banner;
	
	public static InterstitialAd interstitial;
	
	/// <summary>
	/// Initializes the google interstitial.
	/// </summary>
	public static void InitializeAdmobInterstitial ()
	{
		interstitial = new InterstitialAd(AMInterstitialLoc);
		interstitial.LoadAd(createAdRequest());
	}

	public static void ShowAdmobInterstitial ()
	{
		interstitial.Show ();
		// An interstitial shows once per load, so the next one is requested straight away.
		InitializeAdmobInterstitial ();
	}
	
	static AdRequest createAdRequest()
	{
		return new AdRequest.Builder().TagForChildDirectedTreatment (true).Build();
	}

	public static void VisibleAdmob ()
	{
		banner.Show ();
	}
	
	public static void HideAdmob ()
	{
		banner.Hide ();	
	}
	
	
	/// <summary>
	/// Initializes the unity ads.
	/// </summary>
	public void InitializeUnityAds ()
	{
		
		string projectIDLoc = null;
		#if UNITY_ANDROID
		projectIDLoc = AndroidUnityIDLoc;
		#endif
		#if UNITY_IOS
		projectIDLoc = IOSUnityIDLoc;
		#endif
		
		if(UnityEngine.Advertisements.Advertisement.isSupported)
		{
			UnityEngine.Advertisements.Advertisement.Initialize(projectIDLoc);	
		}
	}
	
	/// <summary>
	/// Shows the unity ad.
	/// </summary>
	public static void ShowUnityAd ()
	{
		string projectIDLoc = null;
		#if UNITY_ANDROID
		projectIDLoc = AndroidUnityIDLoc;
		#endif
		#if UNITY_IOS
		projectIDLoc = IOSUnityIDLoc;
		#endif
		
		if (UnityEngine.Advertisements.Advertisement.IsReady())
		{
			UnityEngine.Advertisements.Advertisement.Show();	
		}	
		else
		{
			ShowAdmobInterstitial();
		}
	}
	
	//Chartboost Integration
	private void InitializeChartboost ()
	{
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
	}
	
	public static void ShowChartboost(){
		ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	}
	
	/// <summary>
	/// Rates the us.
	/// </summary>
	public static void RateUs ()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
			#if UNITY_ANDROID
			Application.OpenURL("market://details?id=" + GooglePackageLoc);
			#endif
			#if UNITY_IOS
			Application.OpenURL(AppleUrlLoc);
			#endif
		}
		
	}
	
	/// <summary>
	/// Loads the more fun.
	/// </summary>
	public static void LoadMoreFun ()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
			if(AccountNameLoc.Equals ("JalvaNex"))
			{
				Application.OpenURL("market://search?q=pub:JalvaNex");
			}
			else if(AccountNameLoc.Equals ("DorralorStudio"))
			{
				Application.OpenURL("market://search?q=pub:Dorralor Studio");
			}
			else if(AccountNameLoc.Equals ("BrameFen"))
			{
				Application.OpenURL("market://search?q=pub:BrameFen");
			}
			else if(AccountNameLoc.Equals ("TalriZa"))
			{
				Application.OpenURL("market://search?q=pub:TalriZa");
			}
			else if(AccountNameLoc.Equals ("BrataLio"))
			{
				Application.OpenURL("market://search?q=pub:Top 3D Gamers");
			}
			else if(AccountNameLoc.Equals ("SelvaLin"))
			{
				Application.OpenURL("market://search?q=pub:SelvaLin");
			}
			else if(AccountNameLoc.Equals ("RenbeBex"))
			{
				Application.OpenURL("market://search?q=pub:RenbeBex");
			}
		}
	}
}
