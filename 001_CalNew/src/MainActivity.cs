using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using Android.Views.Animations;
using VelbeVel;

namespace CalNew
{
	[Activity (Label = "CalNew", MainLauncher = false,Theme="@style/AppTheme",ScreenOrientation =ScreenOrientation.Portrait,LaunchMode=LaunchMode.SingleTop)]
	public partial class MainActivity : Activity
	{
		//Financial DataCalculation object,used to add DataSet Statistical Analysis
		DataCalculation DataCal;
		//Financial BreakEvenCalculation object,Used to Financial BreakEven Analysis
		BreakEvenCalculation BreakEvenCal;
		//Financial DepreciationCalculation object,Used TO Financial Depreciation Calculations
		DepreciationCalculation DeprecCal;
		//Financial BondCalculation object,Used To Financial Bond Calculations
		BondCalculation BondCal;
		//Instance For keypad Button
		Button ZeroBtn, ZeroZeroBtn, OneBtn, TwoBtn, ThreeBtn, FourBtn, FiveBtn, SixBtn, SevenBtn, EightBtn, NineBtn, MinusBtn, AddBtn, DivBtn, MultBtn, DecBtn, DelBtn,CEBtn, EqualBtn, SignBtn;
		//Instance For FinanceKeyPad Button
		Button NBtn, IBtn, IRRBtn, NPVBtn, EnterBtn, PVBtn, FVBtn, PMTBtn, CFBtn, CPTBtn, PYBtn, CYBtn, BEGBtn;
		//Instance For ArrowButton
		Button UpBtn, DownBtn;
		//Instance For MathematicalFunction Button
		Button LnBtn, LogBtn, InvBtn, XyBtn, ExBtn, PercentBtn, RTBtn, SqrtBtn, SqBtn, TenxBtn, OpenBracketBtn, CloseBracketBtn;
		//Intance For Financial Button, fincial function button(EFF, NOM, BOND, AMRT, DEPR, BRKEVN, ADDDATA, MIRR)
		Button EFFBtn, NomBtn, BondBtn, AmrtBtn, DeprBtn, BreakEvnBtn, DataBtn, MIRRBtn;
		//Instance For Trigonomentric Button
		Button DegBtn, VarIBtn, FactBtn, SumBtn, CubeBtn, CubeRtBtn, SinBtn, CosBtn, TanBtn, SinInvBtn, CosInvBtn, TanInvBtn;
		//Instance For Side Menu
		LinearLayout LinSideMenu, LinShadeMenu, LinAboutThisApp, LinShare, LinRate, LinSendFeedback, LinSettings, LinHistory,LinUpdateToPro,LinQuit;
		LinearLayout lb1, lb2, lb3, lb4;

		//Instance For Main Activity
		LinearLayout LinHoriz, LinScroll, LinHorzMain, LinFinMain, LinFinMain1, LinTopSubMenu,LinTextViews,LinUpper,LinLower,LinTele;
		//Instance For ScrollView
		ScrollView ScrollViewPad;
		//Instance For TextView
		TextView TextViewMain,TextViewTele,TextViewExp, TextViewErr, TextViewBegEnd,TextViewMenu,TextViewTrigram,TextViewDeg,TextViewRegister,TextViewEmail,TextViewHi,TextViewName, TextViewAbout, TextViewHistory, TextViewContact, TextViewOn, TextViewRate, TextViewSetting, TextViewShare ,TextViewUpgrade;
		//String to Compare Value
		private const string ZERO = "0";
		//Animation Declaration
		Animation slideUpanim, slideDownanim, slideUpOutanim, scaleIn, scaleOut, fadeInanim, fadeOutanim, blinkUpanim,blinkDownanim;
		TooltipCustom tip;
		//Constants Used for History
		public const String HISTORYEQUAL = " = ";
		public const String HISTORYCOMMA = " , ";
		public const String SPACE = " ";
		public const String VERTICAL = "|";

		float textsize;
		int padding;
		Typeface roboRegular;
		Animation blink, translate, alpha, scale;

		protected override void OnCreate (Bundle bundle)
		{
			// Any failure during setup is shown as an alert instead of closing the app, and the
			// remaining setup steps are skipped.
			try
			{
				// The help-text lists are static and outlive this activity, so they are loaded
				// only when either list is still empty, not on every recreation.
				if (FinTeleTextStatements.Statements.Count== 0 || FinTeleTextStatements.Descriptions.Count == 0)
					FinTeleTextStatements.InitializeStatements ();
				base.OnCreate (bundle);
				// Any theme value other than "Black" gets the light layout. The layout is chosen
				// only here, so a theme change needs the activity rebuilt.
				if (HomeActivity.configApp.theme.Equals ("Black"))
					SetContentView (Resource.Layout.Main);
				else
					SetContentView (Resource.Layout.MainLight);
				//Initializing Animation
				slideUpanim = AnimationUtils.LoadAnimation (this, Resource.Animation.slide_up);
				slideDownanim = AnimationUtils.LoadAnimation (this, Resource.Animation.slide_down);
				slideUpOutanim = AnimationUtils.LoadAnimation (this, Resource.Animation.slide_up_out);
				fadeInanim = AnimationUtils.LoadAnimation (this, Resource.Animation.fade_in);
				fadeOutanim = AnimationUtils.LoadAnimation (this, Resource.Animation.fade_out);
				scaleIn = AnimationUtils.LoadAnimation (this, Resource.Animation.scale_in);
				scaleOut = AnimationUtils.LoadAnimation (this, Resource.Animation.scale_out);
				blinkUpanim = AnimationUtils.LoadAnimation (this, Resource.Animation.blink_up);
				blinkDownanim = AnimationUtils.LoadAnimation (this, Resource.Animation.blink_down);
				//Bind The Controls In Form
				BindControls ();
				// Start with no pending operation.
				CurrSumOpp = CurrentOperation.NULL;
				// The saved payments and compounding periods per year are copied in after the
				// controls are bound, on every creation.
				FinanceCal.PY = HomeActivity.configApp.payment;
				FinanceCal.CY = HomeActivity.configApp.compounding;

			}
			catch (Exception e)
			{
				ShowErrorAlert (e);
			}
		}
		protected override void OnResume()
		{
			try
			{
				base.OnResume ();
				if (HomeActivity.settingVisit)
				{
					// Clear the flag before calling Recreate, because the recreated activity runs
					// OnResume again and would otherwise keep recreating itself.
					HomeActivity.settingVisit = false;
					// Recreating runs OnCreate again, so a changed theme, payment or compounding
					// setting from the settings screen takes effect.
					this.Recreate ();
				}
			}
			catch (Exception e)
			{
				ShowErrorAlert (e);
			}
		}
	 	
 	}
}
