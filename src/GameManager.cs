/*
 * Holds game-wide state as public counters, flags, selections and positions on one lazily created
 * object that any script reaches through GameManager.Instance. It is a plain class held in a
 * static field rather than a scene component, so its values stay as they are across scene loads
 * for the life of the process. Scripts read and write the fields directly: RollerCollision reads
 * CounterAgain to build object names, and TsAdsManager checks b_ExitDialogEnable before opening
 * store pages.
 */
using UnityEngine;

/// <summary>
/// Game manager.
/// </summary>
public class GameManager  
{
	/// <summary>
	/// Null until Instance is first read; after that it keeps the one shared object.
	/// </summary>
	private static GameManager instance;
	/// <summary>
	/// Private, so code outside this class can only get the object through Instance.
	/// </summary>
	private GameManager(){}
	public static GameManager Instance
	{
		get
		{
			// The first read creates the object and every later read returns that same one, so a
			// value set by one script is what every other script sees.
			if(instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}

	/// <summary>
	/// RollerCollision appends this to "TopMud" and "TopDig" to choose which pair shrinks, so the
	/// value 1 targets TopMud1 and TopDig1.
	/// </summary>
	public int CounterAgain = 1;
	public int Windows = 1;     
	public int Doors = 1;
	public int Balconys = 1;
	public int Decos1 = 1;
	public int Decos2 = 1;
	public int Decos3 = 1;
	public int Decos4 = 1;
	public int Decos5 = 1;
	public int Decos6 = 1;
	public int DecoCounter = 1;
	public int Window1 = 1;
	public int Window2 = 1;
	public int Window3 = 1;
	public int Window4 = 1;
	public int Window5 = 1;
	public int Window6 = 1;
	public int Window7 = 1;
	public int Window8 = 1;
	public int Window9 = 1;
	public int Window10 = 1;
	public int Window11 = 1;
	public int Window12 = 1;

	public bool CarStp;

	public bool PopupsShow;

	public bool Brush1ClassPaint;
	public bool Brush2ClassPaint;
	public bool Brush3ClassPaint;
	public int Front1Paint = 1;
	public int Front2Paint = 2;
	public int Front3Paint = 3;
	public int Front4Paint = 4;
	public int PaintBack = 1;
	public int PaintSide = 3;

	public int TablePartCount = 1;
	public int ChairPartCount = 1;
	public int HammerCount = 1;
	public int DotsCounter = 1;
	public int CementCount = 1;
	public int Floor1BackWallCounter = 1;
	public int TopFloor1BackWallCounter = 1;
	public int Floor1SideWallCounter = 1;
	public int TopFloor1SideWallCounter = 1;
	public int Floor1FrontWallCounter = 1;
	public int TopFloor1FrontWallCounter = 1;
	public int MiniPartCount = 1;
	public int TopMiniPartCount = 1;
	
	public bool BrushP1;
	public bool BrushP2;
	public bool BrushPAll;
	
	public bool FrontPaint1;
	public bool FrontPaint2;
	public bool FrontPaint3;
	public bool FrontPaint4;

	public bool Pencil1;
	public bool Pencil2;
	public bool Pencil3;
	public bool Pencil4;
	public bool Pencil5;
	public bool Pencil6;

	public bool Cutter1;
	public bool Cutter2;
	public bool Cutter3;
	public bool Cutter4;
	public bool Cutter5;
	public bool Cutter6;

	public bool Shovel1;
	public bool Shovel2;
	public bool Sand1;
	public bool Sand2;
	
	public bool FirstMini;
	public bool SecondMini;

	public bool SanderConstructionBowl;
	public bool SanderConstructionWall;
	public bool TopSanderConstructionBowl;
	public bool TopSanderConstructionWall;
	public bool SanderConstruction1Bowl;
	public bool SanderConstruction1Wall;
	public bool SanderConstructionFront1Bowl;
	public bool SanderConstructionFront2Bowl;
	public bool SanderConstructionFront3Bowl;
	public bool SanderConstructionFront4Bowl;
	public bool SanderConstructionFront5Bowl;
	public bool SanderConstructionFront6Bowl;
	public bool SanderConstructionFront1Wall;
	public bool SanderConstructionFront2Wall;
	public bool SanderConstructionFront3Wall;
	public bool SanderConstructionFront4Wall;
	public bool SanderConstructionFront5Wall;
	public bool SanderConstructionFront6Wall;

	 
	public bool b_FirstTimeGame;
	public bool b_IsFirstTime;
	public bool b_ratingDialogShown;
	public bool b_OneDirtDone;
	public bool b_TwoDirtDone;
	public bool b_ThreeDirtDone;
	public bool b_FourDirtDone;
	public bool b_FiveDirtDone;
	public bool b_SixDirtDone;
	public bool b_DirstCompleted;
	
	public bool b_SecondTyreDone;
	public bool b_ThirdTyreDone;
	public bool b_FirstTyreDone;
	public bool b_AllTyreDone;
	
	public bool b_SoapFirstPos;
	public bool b_SoapCompleted;
	public bool b_SoapUpdateStopper;
	
	public bool b_WaterShowerDone;
	public bool b_WaterShowerFirst;
	public bool b_WaterCompleted;
	
	public bool b_TowelDone;
	public bool b_TowelCompleted;
	
	public bool b_ShinerDone;
	public bool b_ShinerCompleted;
	
	public bool b_CrackFirstDone;
	public bool b_CrackSecondDone;
	public bool b_AllCrackDone;
	/// <summary>
	/// While true, TsAdsManager.RateUs and LoadMoreFun return without opening any store page.
	/// </summary>
	public bool b_ExitDialogEnable;

	public bool b_BtnEnabled ;

	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;
	
	public int i_SelectedSticker;
	public int i_SelectedAddon;
	public int i_SelectedLight;
	public int i_SelectedSmiley;
	/// <summary>
	/// Selections without an initializer start at 0. Car, color, truck and tyre start at 1, and
	/// truck color starts at 3.
	/// </summary>
	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_SelectedBg;

	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;
	public int i_SelectedTyre = 1;

	public float f_StickerX;
	public float f_StickerY;
	public float f_SmileyX;
	public float f_SmileyY;
	public float f_AddonX;
	public float f_AddonY;

	public float f_SoapDummyValue , f_ShowerDummyValue;

	/// <summary>
	/// Starts as an empty string rather than null.
	/// </summary>
	public string s_DialogObjectName = string.Empty;

	/// <summary>
	/// This scene object reference lives on an object that outlives scene loads, so the object it
	/// points to can be destroyed while the field still holds it; Unity's null check then reports
	/// it as null.
	/// </summary>
	public GameObject	HandObject ;
	public bool isCarrotEnabled;
}
