/// <summary>The store accounts that TsAdsManager.LoadMoreFun opens a search for.</summary>
public enum AccountName { JalvaNex, DorralorStudio, BrameFen, TalriZa, BrataLio, SelvaLin, RenbeBex }
