/// <summary>Where TsAdsManager puts the banner.</summary>
public enum AMPosition { Top, Bottom }
