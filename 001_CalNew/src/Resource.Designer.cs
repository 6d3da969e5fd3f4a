#pragma warning disable 1591

namespace CalNew
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{

		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
			global::VelbeVel.Resource.String.ApplicationName = global::CalNew.Resource.String.ApplicationName;
			global::VelbeVel.Resource.String.Hello = global::CalNew.Resource.String.Hello;
		}

		public partial class Animation
		{
			
			// aapt resource value: 0x7f010000
			public const int blinkDown = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int blinkUp = 2130771969;
			
			// aapt resource value: 0x7f01000c
			public const int blink_down = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int blink_up = 2130771981;
			
			// aapt resource value: 0x7f010002
			public const int fadeIn = 2130771970;
			
			// aapt resource value: 0x7f01000e
			public const int fadeInAnimator = 2130771982;
			
			// aapt resource value: 0x7f010003
			public const int fadeOut = 2130771971;
			
			// aapt resource value: 0x7f01000f
			public const int fade_in = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int fade_out = 2130771984;
			
			// aapt resource value: 0x7f010004
			public const int rotate = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int scaleIn = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int scaleOut = 2130771974;
			
			// aapt resource value: 0x7f010011
			public const int scale_in = 2130771985;
			
			// aapt resource value: 0x7f010012
			public const int scale_out = 2130771986;
			
			// aapt resource value: 0x7f010007
			public const int slideDown = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int slideIn = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int slideOut = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int slideUp = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int slideUpOut = 2130771979;
			
			// aapt resource value: 0x7f010013
			public const int slide_down = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int slide_up = 2130771988;
			
			// aapt resource value: 0x7f010015
			public const int slide_up_out = 2130771989;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public partial class Array
		{
			
			// aapt resource value: 0x7f020000
			public const int colors = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int decimals = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int deprConv = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int fontsize = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int months = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int payments = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int scrollThumb = 2130837510;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
		
		public partial class Attribute
		{
			
			// aapt resource value: 0x7f0a0000
			public const int popupMenuStyle = 2131361792;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f030000
			public const int Black = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Blue = 2130903041;
			
			// aapt resource value: 0x7f03001f
			public const int blueTheme = 2130903071;
			
			// aapt resource value: 0x7f030002
			public const int Brown = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Cyan = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int FinPadBlack = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int FinPadBlue = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int FinPadBrown = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int FinPadCyan = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int FinPadGreen = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int FinPadIndigo = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int FinPadTeal = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int FinPadWhite = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int Gray = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int Green = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int Indigo = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int LightGray = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int NumPadBlack = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int NumPadBlue = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int NumPadBrown = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int NumPadCyan = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int NumPadGreen = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int NumPadIndigo = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int NumPadTeal = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int NumPadWhite = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int Teal = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int Transparent = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int TxtBlack = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int TxtGrey = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int TxtOffWhite = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int TxtWhite = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int White = 2130903070;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f040000
			public const int aboutthisapp = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int actionBar = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int actionBarCircle = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int actionBarCircle2 = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int actionBarCircle3 = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int actionBarCircle4 = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int animlistNumpad = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int arrow = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int arrow3 = 2130968584;
			
			// aapt resource value: 0x7f04007f
			public const int arrowfoward = 2130968703;
			
			// aapt resource value: 0x7f040009
			public const int Black_triangleNew = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int blackActionBar = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int blackArthpad = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int blackEnterBtn = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int blackFinPad = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int blackNumpad = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int blackTopPad = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int bottomLayoutBack = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int bottomLayoutBackW = 2130968593;
			
			// aapt resource value: 0x7f040080
			public const int btn_circle_orig = 2130968704;
			
			// aapt resource value: 0x7f040081
			public const int btn_circle_rever = 2130968705;
			
			// aapt resource value: 0x7f040012
			public const int busySignB = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int checkboxLayerList = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int checkboxLayerListEmpty = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int checkboxStatelist = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int checkedBox = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int checkedEmpty = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int checkedEmpty2 = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int checkmark = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int checkmark3 = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int copy = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int copy1 = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int deleteCross = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int divider = 2130968606;
			
			// aapt resource value: 0x7f040082
			public const int downarrow = 2130968706;
			
			// aapt resource value: 0x7f04001f
			public const int downdown = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int Erase1 = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int error = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int feedback = 2130968610;
			
			// aapt resource value: 0x7f040083
			public const int fin_btn_circle_orig = 2130968707;
			
			// aapt resource value: 0x7f040084
			public const int fin_btn_circle_reverse = 2130968708;
			
			// aapt resource value: 0x7f040085
			public const int gif = 2130968709;
			
			// aapt resource value: 0x7f040023
			public const int history = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int historyGradientBackground1 = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int historyGradientBackground2 = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int historyGradientBackground3 = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int historyGradientBackground4 = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int historyGradientBackground5 = 2130968616;
			
			// aapt resource value: 0x7f04002b
			public const int Icon = 2130968619;
			
			// aapt resource value: 0x7f040029
			public const int ic_clear_search_api_disabled_holo_dark = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int ic_clear_search_api_holo_dark = 2130968618;
			
			// aapt resource value: 0x7f04002c
			public const int layerListActionBar = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int layerListActionBar2 = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public const int layerListActionBar3 = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public const int layerListActionBar4 = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int layerListActionBarBackBtn = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int layerListActionBarBackBtn2 = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int layerListActionBarBackBtn3 = 2130968626;
			
			// aapt resource value: 0x7f040033
			public const int layerListActionBarBackBtn4 = 2130968627;
			
			// aapt resource value: 0x7f040034
			public const int layerListFillNum = 2130968628;
			
			// aapt resource value: 0x7f040035
			public const int layerListFin = 2130968629;
			
			// aapt resource value: 0x7f040036
			public const int layerListFin2 = 2130968630;
			
			// aapt resource value: 0x7f040037
			public const int layerListFin3 = 2130968631;
			
			// aapt resource value: 0x7f040038
			public const int layerListFin4 = 2130968632;
			
			// aapt resource value: 0x7f040039
			public const int layerListFinWhite = 2130968633;
			
			// aapt resource value: 0x7f04003a
			public const int layerListFinWhite2 = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int layerListFinWhite3 = 2130968635;
			
			// aapt resource value: 0x7f04003c
			public const int layerListFinWhite4 = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public const int layerListNum = 2130968637;
			
			// aapt resource value: 0x7f04003e
			public const int layerListNum2 = 2130968638;
			
			// aapt resource value: 0x7f04003f
			public const int layerListNum3 = 2130968639;
			
			// aapt resource value: 0x7f040040
			public const int layerListNum4 = 2130968640;
			
			// aapt resource value: 0x7f040041
			public const int layerListNumWhite = 2130968641;
			
			// aapt resource value: 0x7f040042
			public const int layerListNumWhite2 = 2130968642;
			
			// aapt resource value: 0x7f040043
			public const int layerListNumWhite3 = 2130968643;
			
			// aapt resource value: 0x7f040044
			public const int layerListNumWhite4 = 2130968644;
			
			// aapt resource value: 0x7f040045
			public const int layerListSide2 = 2130968645;
			
			// aapt resource value: 0x7f040046
			public const int layerListSide3 = 2130968646;
			
			// aapt resource value: 0x7f040047
			public const int layerListSide4 = 2130968647;
			
			// aapt resource value: 0x7f040048
			public const int layerListTop = 2130968648;
			
			// aapt resource value: 0x7f040049
			public const int layerListTop2 = 2130968649;
			
			// aapt resource value: 0x7f04004a
			public const int layerListTop3 = 2130968650;
			
			// aapt resource value: 0x7f04004b
			public const int levelListBackground = 2130968651;
			
			// aapt resource value: 0x7f040086
			public const int line = 2130968710;
			
			// aapt resource value: 0x7f04004c
			public const int logo = 2130968652;
			
			// aapt resource value: 0x7f04004d
			public const int logo2 = 2130968653;
			
			// aapt resource value: 0x7f04004e
			public const int logoCaldalia = 2130968654;
			
			// aapt resource value: 0x7f04004f
			public const int numBtnAnimator = 2130968655;
			
			// aapt resource value: 0x7f040050
			public const int numCircleFillPad = 2130968656;
			
			// aapt resource value: 0x7f040051
			public const int numCirclePad = 2130968657;
			
			// aapt resource value: 0x7f040052
			public const int numCirclePad2 = 2130968658;
			
			// aapt resource value: 0x7f040053
			public const int numCirclePad3 = 2130968659;
			
			// aapt resource value: 0x7f040054
			public const int numCirclePad4 = 2130968660;
			
			// aapt resource value: 0x7f040055
			public const int numCirclePadWhite = 2130968661;
			
			// aapt resource value: 0x7f040056
			public const int numCirclePadWhite2 = 2130968662;
			
			// aapt resource value: 0x7f040057
			public const int numCirclePadWhite3 = 2130968663;
			
			// aapt resource value: 0x7f040058
			public const int numCirclePadWhite4 = 2130968664;
			
			// aapt resource value: 0x7f040059
			public const int numPickerDivider = 2130968665;
			
			// aapt resource value: 0x7f04005a
			public const int numRectPad = 2130968666;
			
			// aapt resource value: 0x7f04005b
			public const int popupBack = 2130968667;
			
			// aapt resource value: 0x7f04005c
			public const int profile1 = 2130968668;
			
			// aapt resource value: 0x7f04005d
			public const int progressBar = 2130968669;
			
			// aapt resource value: 0x7f04005e
			public const int quit = 2130968670;
			
			// aapt resource value: 0x7f04005f
			public const int rate = 2130968671;
			
			// aapt resource value: 0x7f040060
			public const int scrollbarThumb = 2130968672;
			
			// aapt resource value: 0x7f040061
			public const int settingsBlack = 2130968673;
			
			// aapt resource value: 0x7f040062
			public const int shadeBackW = 2130968674;
			
			// aapt resource value: 0x7f040063
			public const int share = 2130968675;
			
			// aapt resource value: 0x7f040064
			public const int share1 = 2130968676;
			
			// aapt resource value: 0x7f040065
			public const int share12 = 2130968677;
			
			// aapt resource value: 0x7f040066
			public const int sideCirclePad2 = 2130968678;
			
			// aapt resource value: 0x7f040067
			public const int sideCirclePad3 = 2130968679;
			
			// aapt resource value: 0x7f040068
			public const int sideCirclePad4 = 2130968680;
			
			// aapt resource value: 0x7f040069
			public const int sideRectPad = 2130968681;
			
			// aapt resource value: 0x7f04006a
			public const int switchBackground = 2130968682;
			
			// aapt resource value: 0x7f04006b
			public const int switchThumb = 2130968683;
			
			// aapt resource value: 0x7f04006c
			public const int test = 2130968684;
			
			// aapt resource value: 0x7f04006d
			public const int test2 = 2130968685;
			
			// aapt resource value: 0x7f04006e
			public const int toolTipLayoutBack = 2130968686;
			
			// aapt resource value: 0x7f04006f
			public const int topBtnAnimator = 2130968687;
			
			// aapt resource value: 0x7f040070
			public const int topBtnRecPad = 2130968688;
			
			// aapt resource value: 0x7f040071
			public const int topBtnRecPadShaded = 2130968689;
			
			// aapt resource value: 0x7f040072
			public const int topCirclePad = 2130968690;
			
			// aapt resource value: 0x7f040073
			public const int topCirclePad2 = 2130968691;
			
			// aapt resource value: 0x7f040074
			public const int topCirclePad3 = 2130968692;
			
			// aapt resource value: 0x7f040075
			public const int topLayoutBack = 2130968693;
			
			// aapt resource value: 0x7f040076
			public const int topLayoutBackW = 2130968694;
			
			// aapt resource value: 0x7f040077
			public const int transActionBar = 2130968695;
			
			// aapt resource value: 0x7f040078
			public const int transDrawableBtn = 2130968696;
			
			// aapt resource value: 0x7f040079
			public const int trash = 2130968697;
			
			// aapt resource value: 0x7f04007a
			public const int upgrade = 2130968698;
			
			// aapt resource value: 0x7f04007b
			public const int upup = 2130968699;
			
			// aapt resource value: 0x7f04007c
			public const int whiteArthpad = 2130968700;
			
			// aapt resource value: 0x7f04007d
			public const int whiteFinPad = 2130968701;
			
			// aapt resource value: 0x7f04007e
			public const int whiteNumpad = 2130968702;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f05038d
			public const int AddBtn = 2131035021;
			
			// aapt resource value: 0x7f05038e
			public const int AmrtBtn = 2131035022;
			
			// aapt resource value: 0x7f05038f
			public const int BEGBtn = 2131035023;
			
			// aapt resource value: 0x7f050390
			public const int BackImageBtn = 2131035024;
			
			// aapt resource value: 0x7f050391
			public const int BondBtn = 2131035025;
			
			// aapt resource value: 0x7f050392
			public const int BreakEvenBtn = 2131035026;
			
			// aapt resource value: 0x7f050393
			public const int CEBtn = 2131035027;
			
			// aapt resource value: 0x7f050394
			public const int CFBtn = 2131035028;
			
			// aapt resource value: 0x7f050395
			public const int CPTBtn = 2131035029;
			
			// aapt resource value: 0x7f050396
			public const int CYBtn = 2131035030;
			
			// aapt resource value: 0x7f050397
			public const int CloseBracketBtn = 2131035031;
			
			// aapt resource value: 0x7f050398
			public const int CosBtn = 2131035032;
			
			// aapt resource value: 0x7f050399
			public const int CosInvBtn = 2131035033;
			
			// aapt resource value: 0x7f05039a
			public const int CubeBtn = 2131035034;
			
			// aapt resource value: 0x7f05039b
			public const int CubeRtBtn = 2131035035;
			
			// aapt resource value: 0x7f05039c
			public const int DataBtn = 2131035036;
			
			// aapt resource value: 0x7f05039d
			public const int DecBtn = 2131035037;
			
			// aapt resource value: 0x7f05039e
			public const int DegBtn = 2131035038;
			
			// aapt resource value: 0x7f05039f
			public const int DelBtn = 2131035039;
			
			// aapt resource value: 0x7f0503a0
			public const int DeprBtn = 2131035040;
			
			// aapt resource value: 0x7f0503a1
			public const int DivBtn = 2131035041;
			
			// aapt resource value: 0x7f0503a2
			public const int DownBtn = 2131035042;
			
			// aapt resource value: 0x7f0503a3
			public const int EFFBtn = 2131035043;
			
			// aapt resource value: 0x7f0503a4
			public const int EightBtn = 2131035044;
			
			// aapt resource value: 0x7f0503a5
			public const int EnterBtn = 2131035045;
			
			// aapt resource value: 0x7f0503a6
			public const int EqualsBtn = 2131035046;
			
			// aapt resource value: 0x7f0503a7
			public const int ExBtn = 2131035047;
			
			// aapt resource value: 0x7f0503a8
			public const int FVBtn = 2131035048;
			
			// aapt resource value: 0x7f0503a9
			public const int FactBtn = 2131035049;
			
			// aapt resource value: 0x7f0503aa
			public const int FiveBtn = 2131035050;
			
			// aapt resource value: 0x7f0503ab
			public const int FourBtn = 2131035051;
			
			// aapt resource value: 0x7f0503ac
			public const int HistoryListView = 2131035052;
			
			// aapt resource value: 0x7f0503ad
			public const int IBtn = 2131035053;
			
			// aapt resource value: 0x7f0503ae
			public const int IRRBtn = 2131035054;
			
			// aapt resource value: 0x7f0503af
			public const int ImageAboutArrow = 2131035055;
			
			// aapt resource value: 0x7f0503b0
			public const int ImageTermArrow = 2131035056;
			
			// aapt resource value: 0x7f0503b1
			public const int ImageUsageArrow = 2131035057;
			
			// aapt resource value: 0x7f050000
			public const int ImageViewAboutDown = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int ImageViewTermDown = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int ImageViewUsageDown = 2131034114;
			
			// aapt resource value: 0x7f0503b2
			public const int ImgBackBtn = 2131035058;
			
			// aapt resource value: 0x7f0503b3
			public const int InvBtn = 2131035059;
			
			// aapt resource value: 0x7f0503b4
			public const int LinAboutMain = 2131035060;
			
			// aapt resource value: 0x7f0503b5
			public const int LinAboutOut = 2131035061;
			
			// aapt resource value: 0x7f0503b6
			public const int LinAboutTerm = 2131035062;
			
			// aapt resource value: 0x7f0503b7
			public const int LinAboutTermAll = 2131035063;
			
			// aapt resource value: 0x7f0503b8
			public const int LinAboutTermOut = 2131035064;
			
			// aapt resource value: 0x7f0503b9
			public const int LinAboutThis = 2131035065;
			
			// aapt resource value: 0x7f0503ba
			public const int LinAboutThisAll = 2131035066;
			
			// aapt resource value: 0x7f0503bb
			public const int LinAboutThisApp = 2131035067;
			
			// aapt resource value: 0x7f0503bc
			public const int LinAboutTop = 2131035068;
			
			// aapt resource value: 0x7f0503bd
			public const int LinAboutUsage = 2131035069;
			
			// aapt resource value: 0x7f0503be
			public const int LinAboutUsageAll = 2131035070;
			
			// aapt resource value: 0x7f0503bf
			public const int LinAboutUsageOut = 2131035071;
			
			// aapt resource value: 0x7f0503c0
			public const int LinDeprOut = 2131035072;
			
			// aapt resource value: 0x7f0503c1
			public const int LinFontOut = 2131035073;
			
			// aapt resource value: 0x7f0503c2
			public const int LinHistory = 2131035074;
			
			// aapt resource value: 0x7f0503c3
			public const int LinHistoryTop = 2131035075;
			
			// aapt resource value: 0x7f0503c4
			public const int LinImg = 2131035076;
			
			// aapt resource value: 0x7f0503c5
			public const int LinLower = 2131035077;
			
			// aapt resource value: 0x7f0503c6
			public const int LinPaymentsOut = 2131035078;
			
			// aapt resource value: 0x7f0503c7
			public const int LinQuit = 2131035079;
			
			// aapt resource value: 0x7f0503c8
			public const int LinRate = 2131035080;
			
			// aapt resource value: 0x7f0503c9
			public const int LinScroll = 2131035081;
			
			// aapt resource value: 0x7f0503ca
			public const int LinSendFeedback = 2131035082;
			
			// aapt resource value: 0x7f0503cb
			public const int LinSettings = 2131035083;
			
			// aapt resource value: 0x7f0503cc
			public const int LinShadeMenu = 2131035084;
			
			// aapt resource value: 0x7f0503cd
			public const int LinShare = 2131035085;
			
			// aapt resource value: 0x7f0503ce
			public const int LinSideMenu = 2131035086;
			
			// aapt resource value: 0x7f0503cf
			public const int LinTele = 2131035087;
			
			// aapt resource value: 0x7f0503d0
			public const int LinText = 2131035088;
			
			// aapt resource value: 0x7f0503d1
			public const int LinTextViews = 2131035089;
			
			// aapt resource value: 0x7f0503d2
			public const int LinTopSubMenu = 2131035090;
			
			// aapt resource value: 0x7f0503d3
			public const int LinUpdateToPro = 2131035091;
			
			// aapt resource value: 0x7f0503d4
			public const int LinUpper = 2131035092;
			
			// aapt resource value: 0x7f0503d5
			public const int LnBtn = 2131035093;
			
			// aapt resource value: 0x7f0503d6
			public const int LogBtn = 2131035094;
			
			// aapt resource value: 0x7f0503d7
			public const int MIRRBtn = 2131035095;
			
			// aapt resource value: 0x7f0503d8
			public const int MinusBtn = 2131035096;
			
			// aapt resource value: 0x7f0503d9
			public const int MultBtn = 2131035097;
			
			// aapt resource value: 0x7f0503da
			public const int NBtn = 2131035098;
			
			// aapt resource value: 0x7f0503db
			public const int NPVBtn = 2131035099;
			
			// aapt resource value: 0x7f0503dc
			public const int NineBtn = 2131035100;
			
			// aapt resource value: 0x7f0503dd
			public const int NomBtn = 2131035101;
			
			// aapt resource value: 0x7f0503de
			public const int OneBtn = 2131035102;
			
			// aapt resource value: 0x7f0503df
			public const int OpenBracketBtn = 2131035103;
			
			// aapt resource value: 0x7f0503e0
			public const int PMTBtn = 2131035104;
			
			// aapt resource value: 0x7f0503e1
			public const int PSIBtn = 2131035105;
			
			// aapt resource value: 0x7f0503e2
			public const int PVBtn = 2131035106;
			
			// aapt resource value: 0x7f0503e3
			public const int PYBtn = 2131035107;
			
			// aapt resource value: 0x7f0503e4
			public const int PcBtn = 2131035108;
			
			// aapt resource value: 0x7f0503e5
			public const int ProImg = 2131035109;
			
			// aapt resource value: 0x7f0503e6
			public const int RTBtn = 2131035110;
			
			// aapt resource value: 0x7f0503e7
			public const int RelHistoryMain = 2131035111;
			
			// aapt resource value: 0x7f0503e8
			public const int ScrollThumb = 2131035112;
			
			// aapt resource value: 0x7f0503e9
			public const int ScrollViewPad = 2131035113;
			
			// aapt resource value: 0x7f0503ea
			public const int SevenBtn = 2131035114;
			
			// aapt resource value: 0x7f0503eb
			public const int SignBtn = 2131035115;
			
			// aapt resource value: 0x7f0503ec
			public const int SinBtn = 2131035116;
			
			// aapt resource value: 0x7f0503ed
			public const int SinInvBtn = 2131035117;
			
			// aapt resource value: 0x7f0503ee
			public const int SixBtn = 2131035118;
			
			// aapt resource value: 0x7f0503ef
			public const int SpaceBeg = 2131035119;
			
			// aapt resource value: 0x7f0503f0
			public const int SpaceBegDep = 2131035120;
			
			// aapt resource value: 0x7f0503f1
			public const int SpaceBegFont = 2131035121;
			
			// aapt resource value: 0x7f0503f2
			public const int SpaceBegPay = 2131035122;
			
			// aapt resource value: 0x7f0503f3
			public const int SpaceEnd = 2131035123;
			
			// aapt resource value: 0x7f0503f4
			public const int SpacePayBottom = 2131035124;
			
			// aapt resource value: 0x7f0503f5
			public const int SqBtn = 2131035125;
			
			// aapt resource value: 0x7f0503f6
			public const int SqrtBtn = 2131035126;
			
			// aapt resource value: 0x7f0503f7
			public const int SumBtn = 2131035127;
			
			// aapt resource value: 0x7f0503f8
			public const int TanBtn = 2131035128;
			
			// aapt resource value: 0x7f0503f9
			public const int TanInvBtn = 2131035129;
			
			// aapt resource value: 0x7f0503fa
			public const int TenxBtn = 2131035130;
			
			// aapt resource value: 0x7f0503fb
			public const int TextView10 = 2131035131;
			
			// aapt resource value: 0x7f0503fc
			public const int TextViewAbout = 2131035132;
			
			// aapt resource value: 0x7f0503fd
			public const int TextViewAboutUs = 2131035133;
			
			// aapt resource value: 0x7f0503fe
			public const int TextViewAboutUsPara = 2131035134;
			
			// aapt resource value: 0x7f0503ff
			public const int TextViewActionBar = 2131035135;
			
			// aapt resource value: 0x7f050400
			public const int TextViewAmendment = 2131035136;
			
			// aapt resource value: 0x7f050401
			public const int TextViewAmendmentPoints = 2131035137;
			
			// aapt resource value: 0x7f050402
			public const int TextViewBegEnd = 2131035138;
			
			// aapt resource value: 0x7f050403
			public const int TextViewContact = 2131035139;
			
			// aapt resource value: 0x7f050404
			public const int TextViewDefin = 2131035140;
			
			// aapt resource value: 0x7f050405
			public const int TextViewDefinPoints = 2131035141;
			
			// aapt resource value: 0x7f050406
			public const int TextViewDeg = 2131035142;
			
			// aapt resource value: 0x7f050407
			public const int TextViewDepr = 2131035143;
			
			// aapt resource value: 0x7f050408
			public const int TextViewDisclaimer = 2131035144;
			
			// aapt resource value: 0x7f050409
			public const int TextViewDisclaimerPoints = 2131035145;
			
			// aapt resource value: 0x7f05040a
			public const int TextViewEmail = 2131035146;
			
			// aapt resource value: 0x7f05040b
			public const int TextViewErr = 2131035147;
			
			// aapt resource value: 0x7f05040c
			public const int TextViewExp = 2131035148;
			
			// aapt resource value: 0x7f05040d
			public const int TextViewFirstPara = 2131035149;
			
			// aapt resource value: 0x7f05040e
			public const int TextViewFont = 2131035150;
			
			// aapt resource value: 0x7f05040f
			public const int TextViewHelp = 2131035151;
			
			// aapt resource value: 0x7f050410
			public const int TextViewHelpPoints = 2131035152;
			
			// aapt resource value: 0x7f050411
			public const int TextViewHi = 2131035153;
			
			// aapt resource value: 0x7f050412
			public const int TextViewHistory = 2131035154;
			
			// aapt resource value: 0x7f050413
			public const int TextViewIndemnity = 2131035155;
			
			// aapt resource value: 0x7f050414
			public const int TextViewIndemnityPoints = 2131035156;
			
			// aapt resource value: 0x7f050415
			public const int TextViewIntellectual = 2131035157;
			
			// aapt resource value: 0x7f050416
			public const int TextViewIntellectualPoints = 2131035158;
			
			// aapt resource value: 0x7f050417
			public const int TextViewLastPara = 2131035159;
			
			// aapt resource value: 0x7f050418
			public const int TextViewLicense = 2131035160;
			
			// aapt resource value: 0x7f050419
			public const int TextViewLicensePoints = 2131035161;
			
			// aapt resource value: 0x7f05041a
			public const int TextViewMain = 2131035162;
			
			// aapt resource value: 0x7f05041b
			public const int TextViewMenu = 2131035163;
			
			// aapt resource value: 0x7f05041c
			public const int TextViewName = 2131035164;
			
			// aapt resource value: 0x7f05041d
			public const int TextViewNoHistory = 2131035165;
			
			// aapt resource value: 0x7f05041e
			public const int TextViewOn = 2131035166;
			
			// aapt resource value: 0x7f05041f
			public const int TextViewPayment = 2131035167;
			
			// aapt resource value: 0x7f050420
			public const int TextViewPrivacy = 2131035168;
			
			// aapt resource value: 0x7f050421
			public const int TextViewPrivacyPoints = 2131035169;
			
			// aapt resource value: 0x7f050422
			public const int TextViewRate = 2131035170;
			
			// aapt resource value: 0x7f050423
			public const int TextViewRegister = 2131035171;
			
			// aapt resource value: 0x7f050424
			public const int TextViewSetting = 2131035172;
			
			// aapt resource value: 0x7f050425
			public const int TextViewShare = 2131035173;
			
			// aapt resource value: 0x7f050426
			public const int TextViewTele = 2131035174;
			
			// aapt resource value: 0x7f050427
			public const int TextViewTerms = 2131035175;
			
			// aapt resource value: 0x7f050428
			public const int TextViewTrigram = 2131035176;
			
			// aapt resource value: 0x7f050429
			public const int TextViewUpgrade = 2131035177;
			
			// aapt resource value: 0x7f05042a
			public const int TextViewUsageTips = 2131035178;
			
			// aapt resource value: 0x7f05042b
			public const int TextViewUsageTipsPara = 2131035179;
			
			// aapt resource value: 0x7f05042c
			public const int ThreeBtn = 2131035180;
			
			// aapt resource value: 0x7f05042d
			public const int TrigramBtn = 2131035181;
			
			// aapt resource value: 0x7f05042e
			public const int TwoBtn = 2131035182;
			
			// aapt resource value: 0x7f05042f
			public const int UpBtn = 2131035183;
			
			// aapt resource value: 0x7f050430
			public const int VarIBtn = 2131035184;
			
			// aapt resource value: 0x7f050431
			public const int XyBtn = 2131035185;
			
			// aapt resource value: 0x7f050432
			public const int ZeroBtn = 2131035186;
			
			// aapt resource value: 0x7f050433
			public const int ZeroZeroBtn = 2131035187;
			
			// aapt resource value: 0x7f050003
			public const int aboutBackBtn = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int aboutusTopView = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int acctBtnBack = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int anim123 = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int back = 2131034119;
			
			// aapt resource value: 0x7f050434
			public const int backImageBtn = 2131035188;
			
			// aapt resource value: 0x7f050008
			public const int btnCancel = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int btnOk = 2131034121;
			
			// aapt resource value: 0x7f050435
			public const int btn_cancel = 2131035189;
			
			// aapt resource value: 0x7f050436
			public const int btn_ok = 2131035190;
			
			// aapt resource value: 0x7f05000a
			public const int button0 = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int button00 = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int button1 = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int button2 = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int button3 = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int button4 = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int button5 = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int button6 = 2131034129;
			
			// aapt resource value: 0x7f050012
			public const int button7 = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int button8 = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int button9 = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int buttonAboutTri = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int buttonAmrt = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int buttonBEG = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int buttonBond = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int buttonBreak = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int buttonCE = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int buttonCF = 2131034139;
			
			// aapt resource value: 0x7f05001c
			public const int buttonCPT = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int buttonCbrack = 2131034141;
			
			// aapt resource value: 0x7f05001e
			public const int buttonCos = 2131034142;
			
			// aapt resource value: 0x7f05001f
			public const int buttonCosInv = 2131034143;
			
			// aapt resource value: 0x7f050020
			public const int buttonCube = 2131034144;
			
			// aapt resource value: 0x7f050021
			public const int buttonCubert = 2131034145;
			
			// aapt resource value: 0x7f050022
			public const int buttonCy = 2131034146;
			
			// aapt resource value: 0x7f050023
			public const int buttonData = 2131034147;
			
			// aapt resource value: 0x7f050024
			public const int buttonDec = 2131034148;
			
			// aapt resource value: 0x7f050025
			public const int buttonDeg = 2131034149;
			
			// aapt resource value: 0x7f050026
			public const int buttonDel = 2131034150;
			
			// aapt resource value: 0x7f050027
			public const int buttonDepr = 2131034151;
			
			// aapt resource value: 0x7f050028
			public const int buttonDiv = 2131034152;
			
			// aapt resource value: 0x7f050029
			public const int buttonDownArrow = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int buttonEf = 2131034154;
			
			// aapt resource value: 0x7f05002b
			public const int buttonEnter = 2131034155;
			
			// aapt resource value: 0x7f05002c
			public const int buttonEqual = 2131034156;
			
			// aapt resource value: 0x7f05002d
			public const int buttonEx = 2131034157;
			
			// aapt resource value: 0x7f05002e
			public const int buttonFV = 2131034158;
			
			// aapt resource value: 0x7f05002f
			public const int buttonFact = 2131034159;
			
			// aapt resource value: 0x7f050030
			public const int buttonHistoryTri = 2131034160;
			
			// aapt resource value: 0x7f050031
			public const int buttonIRR = 2131034161;
			
			// aapt resource value: 0x7f050032
			public const int buttonIYr = 2131034162;
			
			// aapt resource value: 0x7f050033
			public const int buttonInv = 2131034163;
			
			// aapt resource value: 0x7f050034
			public const int buttonLn = 2131034164;
			
			// aapt resource value: 0x7f050035
			public const int buttonLog = 2131034165;
			
			// aapt resource value: 0x7f050036
			public const int buttonMinus = 2131034166;
			
			// aapt resource value: 0x7f050037
			public const int buttonMirr = 2131034167;
			
			// aapt resource value: 0x7f050038
			public const int buttonMult = 2131034168;
			
			// aapt resource value: 0x7f050039
			public const int buttonN = 2131034169;
			
			// aapt resource value: 0x7f05003a
			public const int buttonNPV = 2131034170;
			
			// aapt resource value: 0x7f05003b
			public const int buttonNom = 2131034171;
			
			// aapt resource value: 0x7f05003c
			public const int buttonObrack = 2131034172;
			
			// aapt resource value: 0x7f05003d
			public const int buttonPMT = 2131034173;
			
			// aapt resource value: 0x7f05003e
			public const int buttonPV = 2131034174;
			
			// aapt resource value: 0x7f05003f
			public const int buttonPYr = 2131034175;
			
			// aapt resource value: 0x7f050040
			public const int buttonPercen = 2131034176;
			
			// aapt resource value: 0x7f050041
			public const int buttonPlus = 2131034177;
			
			// aapt resource value: 0x7f050042
			public const int buttonRoot = 2131034178;
			
			// aapt resource value: 0x7f050043
			public const int buttonSettingsTri = 2131034179;
			
			// aapt resource value: 0x7f050044
			public const int buttonSign = 2131034180;
			
			// aapt resource value: 0x7f050045
			public const int buttonSin = 2131034181;
			
			// aapt resource value: 0x7f050046
			public const int buttonSinInv = 2131034182;
			
			// aapt resource value: 0x7f050047
			public const int buttonSqrt = 2131034183;
			
			// aapt resource value: 0x7f050048
			public const int buttonSquare = 2131034184;
			
			// aapt resource value: 0x7f050049
			public const int buttonSummation = 2131034185;
			
			// aapt resource value: 0x7f05004a
			public const int buttonTan = 2131034186;
			
			// aapt resource value: 0x7f05004b
			public const int buttonTanInv = 2131034187;
			
			// aapt resource value: 0x7f05004c
			public const int buttonTenX = 2131034188;
			
			// aapt resource value: 0x7f05004d
			public const int buttonUpArrow = 2131034189;
			
			// aapt resource value: 0x7f05004e
			public const int buttonXpy = 2131034190;
			
			// aapt resource value: 0x7f05004f
			public const int buttoni = 2131034191;
			
			// aapt resource value: 0x7f050050
			public const int checkSeparator = 2131034192;
			
			// aapt resource value: 0x7f050437
			public const int checkSettingsSeparator = 2131035191;
			
			// aapt resource value: 0x7f050438
			public const int checkSettingsSound = 2131035192;
			
			// aapt resource value: 0x7f050439
			public const int checkSettingsToolTip = 2131035193;
			
			// aapt resource value: 0x7f05043a
			public const int checkSettingsVibrate = 2131035194;
			
			// aapt resource value: 0x7f050051
			public const int checkSound = 2131034193;
			
			// aapt resource value: 0x7f050052
			public const int checkToolTip = 2131034194;
			
			// aapt resource value: 0x7f050053
			public const int checkVibrate = 2131034195;
			
			// aapt resource value: 0x7f050054
			public const int circle = 2131034196;
			
			// aapt resource value: 0x7f05043b
			public const int cnstDecimalOut = 2131035195;
			
			// aapt resource value: 0x7f050055
			public const int compoundBtnBack = 2131034197;
			
			// aapt resource value: 0x7f050056
			public const int compoundRadioBtn1 = 2131034198;
			
			// aapt resource value: 0x7f050057
			public const int compoundRadioBtn10 = 2131034199;
			
			// aapt resource value: 0x7f050058
			public const int compoundRadioBtn11 = 2131034200;
			
			// aapt resource value: 0x7f050059
			public const int compoundRadioBtn12 = 2131034201;
			
			// aapt resource value: 0x7f05005a
			public const int compoundRadioBtn13 = 2131034202;
			
			// aapt resource value: 0x7f05005b
			public const int compoundRadioBtn14 = 2131034203;
			
			// aapt resource value: 0x7f05005c
			public const int compoundRadioBtn15 = 2131034204;
			
			// aapt resource value: 0x7f05005d
			public const int compoundRadioBtn16 = 2131034205;
			
			// aapt resource value: 0x7f05005e
			public const int compoundRadioBtn17 = 2131034206;
			
			// aapt resource value: 0x7f05005f
			public const int compoundRadioBtn18 = 2131034207;
			
			// aapt resource value: 0x7f050060
			public const int compoundRadioBtn19 = 2131034208;
			
			// aapt resource value: 0x7f050061
			public const int compoundRadioBtn2 = 2131034209;
			
			// aapt resource value: 0x7f050062
			public const int compoundRadioBtn20 = 2131034210;
			
			// aapt resource value: 0x7f050063
			public const int compoundRadioBtn21 = 2131034211;
			
			// aapt resource value: 0x7f050064
			public const int compoundRadioBtn22 = 2131034212;
			
			// aapt resource value: 0x7f050065
			public const int compoundRadioBtn23 = 2131034213;
			
			// aapt resource value: 0x7f050066
			public const int compoundRadioBtn24 = 2131034214;
			
			// aapt resource value: 0x7f050067
			public const int compoundRadioBtn25 = 2131034215;
			
			// aapt resource value: 0x7f050068
			public const int compoundRadioBtn26 = 2131034216;
			
			// aapt resource value: 0x7f050069
			public const int compoundRadioBtn27 = 2131034217;
			
			// aapt resource value: 0x7f05006a
			public const int compoundRadioBtn28 = 2131034218;
			
			// aapt resource value: 0x7f05006b
			public const int compoundRadioBtn29 = 2131034219;
			
			// aapt resource value: 0x7f05006c
			public const int compoundRadioBtn3 = 2131034220;
			
			// aapt resource value: 0x7f05006d
			public const int compoundRadioBtn30 = 2131034221;
			
			// aapt resource value: 0x7f05006e
			public const int compoundRadioBtn31 = 2131034222;
			
			// aapt resource value: 0x7f05006f
			public const int compoundRadioBtn32 = 2131034223;
			
			// aapt resource value: 0x7f050070
			public const int compoundRadioBtn33 = 2131034224;
			
			// aapt resource value: 0x7f050071
			public const int compoundRadioBtn34 = 2131034225;
			
			// aapt resource value: 0x7f050072
			public const int compoundRadioBtn35 = 2131034226;
			
			// aapt resource value: 0x7f050073
			public const int compoundRadioBtn36 = 2131034227;
			
			// aapt resource value: 0x7f050074
			public const int compoundRadioBtn37 = 2131034228;
			
			// aapt resource value: 0x7f050075
			public const int compoundRadioBtn38 = 2131034229;
			
			// aapt resource value: 0x7f050076
			public const int compoundRadioBtn39 = 2131034230;
			
			// aapt resource value: 0x7f050077
			public const int compoundRadioBtn4 = 2131034231;
			
			// aapt resource value: 0x7f050078
			public const int compoundRadioBtn40 = 2131034232;
			
			// aapt resource value: 0x7f050079
			public const int compoundRadioBtn41 = 2131034233;
			
			// aapt resource value: 0x7f05007a
			public const int compoundRadioBtn42 = 2131034234;
			
			// aapt resource value: 0x7f05007b
			public const int compoundRadioBtn43 = 2131034235;
			
			// aapt resource value: 0x7f05007c
			public const int compoundRadioBtn44 = 2131034236;
			
			// aapt resource value: 0x7f05007d
			public const int compoundRadioBtn45 = 2131034237;
			
			// aapt resource value: 0x7f05007e
			public const int compoundRadioBtn46 = 2131034238;
			
			// aapt resource value: 0x7f05007f
			public const int compoundRadioBtn47 = 2131034239;
			
			// aapt resource value: 0x7f050080
			public const int compoundRadioBtn48 = 2131034240;
			
			// aapt resource value: 0x7f050081
			public const int compoundRadioBtn5 = 2131034241;
			
			// aapt resource value: 0x7f050082
			public const int compoundRadioBtn6 = 2131034242;
			
			// aapt resource value: 0x7f050083
			public const int compoundRadioBtn7 = 2131034243;
			
			// aapt resource value: 0x7f050084
			public const int compoundRadioBtn8 = 2131034244;
			
			// aapt resource value: 0x7f050085
			public const int compoundRadioBtn9 = 2131034245;
			
			// aapt resource value: 0x7f05043c
			public const int compoundingOuterLin = 2131035196;
			
			// aapt resource value: 0x7f05043d
			public const int compoundingTextView = 2131035197;
			
			// aapt resource value: 0x7f050086
			public const int decimalBtnBack = 2131034246;
			
			// aapt resource value: 0x7f050087
			public const int decimalRadioBtn1 = 2131034247;
			
			// aapt resource value: 0x7f050088
			public const int decimalRadioBtn10 = 2131034248;
			
			// aapt resource value: 0x7f050089
			public const int decimalRadioBtn2 = 2131034249;
			
			// aapt resource value: 0x7f05008a
			public const int decimalRadioBtn3 = 2131034250;
			
			// aapt resource value: 0x7f05008b
			public const int decimalRadioBtn4 = 2131034251;
			
			// aapt resource value: 0x7f05008c
			public const int decimalRadioBtn5 = 2131034252;
			
			// aapt resource value: 0x7f05008d
			public const int decimalRadioBtn6 = 2131034253;
			
			// aapt resource value: 0x7f05008e
			public const int decimalRadioBtn7 = 2131034254;
			
			// aapt resource value: 0x7f05008f
			public const int decimalRadioBtn8 = 2131034255;
			
			// aapt resource value: 0x7f050090
			public const int deprBtnBack = 2131034256;
			
			// aapt resource value: 0x7f050091
			public const int deprRadioBtn1 = 2131034257;
			
			// aapt resource value: 0x7f050092
			public const int deprRadioBtn2 = 2131034258;
			
			// aapt resource value: 0x7f050093
			public const int deprRadioBtn3 = 2131034259;
			
			// aapt resource value: 0x7f050094
			public const int deprRadioBtn4 = 2131034260;
			
			// aapt resource value: 0x7f050095
			public const int deprRadioBtn5 = 2131034261;
			
			// aapt resource value: 0x7f050096
			public const int deprRadioBtn6 = 2131034262;
			
			// aapt resource value: 0x7f050097
			public const int deprRadioBtn7 = 2131034263;
			
			// aapt resource value: 0x7f05043e
			public const int deprRadioBtn8 = 2131035198;
			
			// aapt resource value: 0x7f05043f
			public const int deprRadioBtn9 = 2131035199;
			
			// aapt resource value: 0x7f050098
			public const int fontBtnBack = 2131034264;
			
			// aapt resource value: 0x7f050099
			public const int fontRadioBtn1 = 2131034265;
			
			// aapt resource value: 0x7f05009a
			public const int fontRadioBtn2 = 2131034266;
			
			// aapt resource value: 0x7f05009b
			public const int fontRadioBtn3 = 2131034267;
			
			// aapt resource value: 0x7f05009c
			public const int fontRadioBtn4 = 2131034268;
			
			// aapt resource value: 0x7f05009d
			public const int fontRadioBtn5 = 2131034269;
			
			// aapt resource value: 0x7f05009e
			public const int historyBtnBack = 2131034270;
			
			// aapt resource value: 0x7f05009f
			public const int historyTopView = 2131034271;
			
			// aapt resource value: 0x7f0500a0
			public const int historyView = 2131034272;
			
			// aapt resource value: 0x7f0500a1
			public const int imageAboutBtn = 2131034273;
			
			// aapt resource value: 0x7f0500a2
			public const int imageButtonCopy = 2131034274;
			
			// aapt resource value: 0x7f050440
			public const int imageButtonScroll = 2131035200;
			
			// aapt resource value: 0x7f0500a3
			public const int imageButtonShare = 2131034275;
			
			// aapt resource value: 0x7f0500a4
			public const int imageButtonTrash = 2131034276;
			
			// aapt resource value: 0x7f0500a5
			public const int imageContactBtn = 2131034277;
			
			// aapt resource value: 0x7f0500a6
			public const int imageOnBtn = 2131034278;
			
			// aapt resource value: 0x7f0500a7
			public const int imageRateBtn = 2131034279;
			
			// aapt resource value: 0x7f0500a8
			public const int imageShareBtn = 2131034280;
			
			// aapt resource value: 0x7f0500a9
			public const int imageUpgradeBtn = 2131034281;
			
			// aapt resource value: 0x7f0500aa
			public const int imageView1 = 2131034282;
			
			// aapt resource value: 0x7f0500ab
			public const int imageViewArrow = 2131034283;
			
			// aapt resource value: 0x7f0500ac
			public const int imageViewBusy = 2131034284;
			
			// aapt resource value: 0x7f0500ad
			public const int imageViewLogo = 2131034285;
			
			// aapt resource value: 0x7f050441
			public const int imgbtnsettingsback = 2131035201;
			
			// aapt resource value: 0x7f050442
			public const int lb1 = 2131035202;
			
			// aapt resource value: 0x7f050443
			public const int lb2 = 2131035203;
			
			// aapt resource value: 0x7f050444
			public const int lb3 = 2131035204;
			
			// aapt resource value: 0x7f050445
			public const int lb4 = 2131035205;
			
			// aapt resource value: 0x7f050446
			public const int linFinMain = 2131035206;
			
			// aapt resource value: 0x7f050447
			public const int linHoriz = 2131035207;
			
			// aapt resource value: 0x7f050448
			public const int linHorzMain = 2131035208;
			
			// aapt resource value: 0x7f050449
			public const int linThemeOut = 2131035209;
			
			// aapt resource value: 0x7f0500ae
			public const int linearLayout1 = 2131034286;
			
			// aapt resource value: 0x7f0500af
			public const int linearLayout5 = 2131034287;
			
			// aapt resource value: 0x7f0500b0
			public const int linearLayoutAboutAll = 2131034288;
			
			// aapt resource value: 0x7f0500b1
			public const int linearLayoutAboutMain = 2131034289;
			
			// aapt resource value: 0x7f0500b2
			public const int linearLayoutAboutTitle = 2131034290;
			
			// aapt resource value: 0x7f0500b3
			public const int linearLayoutAboutthisApp = 2131034291;
			
			// aapt resource value: 0x7f0500b4
			public const int linearLayoutAccHor = 2131034292;
			
			// aapt resource value: 0x7f0500b5
			public const int linearLayoutAcctOut = 2131034293;
			
			// aapt resource value: 0x7f0500b6
			public const int linearLayoutAcctTop = 2131034294;
			
			// aapt resource value: 0x7f0500b7
			public const int linearLayoutAct = 2131034295;
			
			// aapt resource value: 0x7f0500b8
			public const int linearLayoutActDesc = 2131034296;
			
			// aapt resource value: 0x7f0500b9
			public const int linearLayoutActDescVal = 2131034297;
			
			// aapt resource value: 0x7f0500ba
			public const int linearLayoutAlertOut = 2131034298;
			
			// aapt resource value: 0x7f0500bb
			public const int linearLayoutAlertText = 2131034299;
			
			// aapt resource value: 0x7f0500bc
			public const int linearLayoutAlertTop = 2131034300;
			
			// aapt resource value: 0x7f0500bd
			public const int linearLayoutBottomHoriz = 2131034301;
			
			// aapt resource value: 0x7f0500be
			public const int linearLayoutBusy = 2131034302;
			
			// aapt resource value: 0x7f0500bf
			public const int linearLayoutCol1 = 2131034303;
			
			// aapt resource value: 0x7f0500c0
			public const int linearLayoutCol2 = 2131034304;
			
			// aapt resource value: 0x7f0500c1
			public const int linearLayoutCol3 = 2131034305;
			
			// aapt resource value: 0x7f0500c2
			public const int linearLayoutCol4 = 2131034306;
			
			// aapt resource value: 0x7f0500c3
			public const int linearLayoutCompound = 2131034307;
			
			// aapt resource value: 0x7f0500c4
			public const int linearLayoutCompoundDesc = 2131034308;
			
			// aapt resource value: 0x7f0500c5
			public const int linearLayoutCompoundDescVal = 2131034309;
			
			// aapt resource value: 0x7f0500c6
			public const int linearLayoutCompoundOut = 2131034310;
			
			// aapt resource value: 0x7f0500c7
			public const int linearLayoutCompoundTop = 2131034311;
			
			// aapt resource value: 0x7f0500c8
			public const int linearLayoutDecimal = 2131034312;
			
			// aapt resource value: 0x7f0500c9
			public const int linearLayoutDecimalDesc = 2131034313;
			
			// aapt resource value: 0x7f0500ca
			public const int linearLayoutDecimalDescVal = 2131034314;
			
			// aapt resource value: 0x7f0500cb
			public const int linearLayoutDecimalOut = 2131034315;
			
			// aapt resource value: 0x7f0500cc
			public const int linearLayoutDecimalTop = 2131034316;
			
			// aapt resource value: 0x7f0500cd
			public const int linearLayoutDelCopy = 2131034317;
			
			// aapt resource value: 0x7f0500ce
			public const int linearLayoutDelCopyOuter1 = 2131034318;
			
			// aapt resource value: 0x7f0500cf
			public const int linearLayoutDelCopyOuter2 = 2131034319;
			
			// aapt resource value: 0x7f0500d0
			public const int linearLayoutDepr = 2131034320;
			
			// aapt resource value: 0x7f0500d1
			public const int linearLayoutDeprDesc = 2131034321;
			
			// aapt resource value: 0x7f0500d2
			public const int linearLayoutDeprDescVal = 2131034322;
			
			// aapt resource value: 0x7f0500d3
			public const int linearLayoutDeprOut = 2131034323;
			
			// aapt resource value: 0x7f0500d4
			public const int linearLayoutDeprTop = 2131034324;
			
			// aapt resource value: 0x7f0500d5
			public const int linearLayoutFin1 = 2131034325;
			
			// aapt resource value: 0x7f0500d6
			public const int linearLayoutFin4 = 2131034326;
			
			// aapt resource value: 0x7f0500d7
			public const int linearLayoutFinMan = 2131034327;
			
			// aapt resource value: 0x7f0500d8
			public const int linearLayoutFont = 2131034328;
			
			// aapt resource value: 0x7f0500d9
			public const int linearLayoutFontDesc = 2131034329;
			
			// aapt resource value: 0x7f0500da
			public const int linearLayoutFontDescVal = 2131034330;
			
			// aapt resource value: 0x7f0500db
			public const int linearLayoutFontOut = 2131034331;
			
			// aapt resource value: 0x7f0500dc
			public const int linearLayoutFontTop = 2131034332;
			
			// aapt resource value: 0x7f0500dd
			public const int linearLayoutHi = 2131034333;
			
			// aapt resource value: 0x7f0500de
			public const int linearLayoutHomeBottom = 2131034334;
			
			// aapt resource value: 0x7f0500df
			public const int linearLayoutHomeMiddle = 2131034335;
			
			// aapt resource value: 0x7f0500e0
			public const int linearLayoutHomeTop = 2131034336;
			
			// aapt resource value: 0x7f0500e1
			public const int linearLayoutHoriz = 2131034337;
			
			// aapt resource value: 0x7f0500e2
			public const int linearLayoutHorizMain = 2131034338;
			
			// aapt resource value: 0x7f0500e3
			public const int linearLayoutImage = 2131034339;
			
			// aapt resource value: 0x7f0500e4
			public const int linearLayoutImg1 = 2131034340;
			
			// aapt resource value: 0x7f0500e5
			public const int linearLayoutImg2 = 2131034341;
			
			// aapt resource value: 0x7f0500e6
			public const int linearLayoutImg3 = 2131034342;
			
			// aapt resource value: 0x7f0500e7
			public const int linearLayoutImg4 = 2131034343;
			
			// aapt resource value: 0x7f0500e8
			public const int linearLayoutImg5 = 2131034344;
			
			// aapt resource value: 0x7f0500e9
			public const int linearLayoutImg6 = 2131034345;
			
			// aapt resource value: 0x7f0500ea
			public const int linearLayoutImg8 = 2131034346;
			
			// aapt resource value: 0x7f0500eb
			public const int linearLayoutImg9 = 2131034347;
			
			// aapt resource value: 0x7f0500ec
			public const int linearLayoutItem = 2131034348;
			
			// aapt resource value: 0x7f0500ed
			public const int linearLayoutItem1 = 2131034349;
			
			// aapt resource value: 0x7f0500ee
			public const int linearLayoutItem2 = 2131034350;
			
			// aapt resource value: 0x7f0500ef
			public const int linearLayoutItem3 = 2131034351;
			
			// aapt resource value: 0x7f0500f0
			public const int linearLayoutItem4 = 2131034352;
			
			// aapt resource value: 0x7f0500f1
			public const int linearLayoutItem5 = 2131034353;
			
			// aapt resource value: 0x7f0500f2
			public const int linearLayoutItem6 = 2131034354;
			
			// aapt resource value: 0x7f0500f3
			public const int linearLayoutItem8 = 2131034355;
			
			// aapt resource value: 0x7f0500f4
			public const int linearLayoutItem9 = 2131034356;
			
			// aapt resource value: 0x7f0500f5
			public const int linearLayoutItemInner = 2131034357;
			
			// aapt resource value: 0x7f0500f6
			public const int linearLayoutLowerBottom = 2131034358;
			
			// aapt resource value: 0x7f0500f7
			public const int linearLayoutMain = 2131034359;
			
			// aapt resource value: 0x7f0500f8
			public const int linearLayoutOut = 2131034360;
			
			// aapt resource value: 0x7f0500f9
			public const int linearLayoutOutline = 2131034361;
			
			// aapt resource value: 0x7f0500fa
			public const int linearLayoutPayment = 2131034362;
			
			// aapt resource value: 0x7f0500fb
			public const int linearLayoutPaymentDesc = 2131034363;
			
			// aapt resource value: 0x7f0500fc
			public const int linearLayoutPaymentDescVal = 2131034364;
			
			// aapt resource value: 0x7f0500fd
			public const int linearLayoutPaymentOut = 2131034365;
			
			// aapt resource value: 0x7f0500fe
			public const int linearLayoutPaymentTop = 2131034366;
			
			// aapt resource value: 0x7f0500ff
			public const int linearLayoutPopWindow = 2131034367;
			
			// aapt resource value: 0x7f050100
			public const int linearLayoutProfileHi = 2131034368;
			
			// aapt resource value: 0x7f050101
			public const int linearLayoutRadio1 = 2131034369;
			
			// aapt resource value: 0x7f050102
			public const int linearLayoutRadio10 = 2131034370;
			
			// aapt resource value: 0x7f050103
			public const int linearLayoutRadio11 = 2131034371;
			
			// aapt resource value: 0x7f050104
			public const int linearLayoutRadio12 = 2131034372;
			
			// aapt resource value: 0x7f050105
			public const int linearLayoutRadio13 = 2131034373;
			
			// aapt resource value: 0x7f050106
			public const int linearLayoutRadio14 = 2131034374;
			
			// aapt resource value: 0x7f050107
			public const int linearLayoutRadio15 = 2131034375;
			
			// aapt resource value: 0x7f050108
			public const int linearLayoutRadio16 = 2131034376;
			
			// aapt resource value: 0x7f050109
			public const int linearLayoutRadio17 = 2131034377;
			
			// aapt resource value: 0x7f05010a
			public const int linearLayoutRadio18 = 2131034378;
			
			// aapt resource value: 0x7f05010b
			public const int linearLayoutRadio19 = 2131034379;
			
			// aapt resource value: 0x7f05010c
			public const int linearLayoutRadio2 = 2131034380;
			
			// aapt resource value: 0x7f05010d
			public const int linearLayoutRadio20 = 2131034381;
			
			// aapt resource value: 0x7f05010e
			public const int linearLayoutRadio21 = 2131034382;
			
			// aapt resource value: 0x7f05010f
			public const int linearLayoutRadio22 = 2131034383;
			
			// aapt resource value: 0x7f050110
			public const int linearLayoutRadio23 = 2131034384;
			
			// aapt resource value: 0x7f050111
			public const int linearLayoutRadio24 = 2131034385;
			
			// aapt resource value: 0x7f050112
			public const int linearLayoutRadio25 = 2131034386;
			
			// aapt resource value: 0x7f050113
			public const int linearLayoutRadio26 = 2131034387;
			
			// aapt resource value: 0x7f050114
			public const int linearLayoutRadio27 = 2131034388;
			
			// aapt resource value: 0x7f050115
			public const int linearLayoutRadio28 = 2131034389;
			
			// aapt resource value: 0x7f050116
			public const int linearLayoutRadio29 = 2131034390;
			
			// aapt resource value: 0x7f050117
			public const int linearLayoutRadio3 = 2131034391;
			
			// aapt resource value: 0x7f050118
			public const int linearLayoutRadio30 = 2131034392;
			
			// aapt resource value: 0x7f050119
			public const int linearLayoutRadio31 = 2131034393;
			
			// aapt resource value: 0x7f05011a
			public const int linearLayoutRadio32 = 2131034394;
			
			// aapt resource value: 0x7f05011b
			public const int linearLayoutRadio33 = 2131034395;
			
			// aapt resource value: 0x7f05011c
			public const int linearLayoutRadio34 = 2131034396;
			
			// aapt resource value: 0x7f05011d
			public const int linearLayoutRadio35 = 2131034397;
			
			// aapt resource value: 0x7f05011e
			public const int linearLayoutRadio36 = 2131034398;
			
			// aapt resource value: 0x7f05011f
			public const int linearLayoutRadio37 = 2131034399;
			
			// aapt resource value: 0x7f050120
			public const int linearLayoutRadio38 = 2131034400;
			
			// aapt resource value: 0x7f050121
			public const int linearLayoutRadio39 = 2131034401;
			
			// aapt resource value: 0x7f050122
			public const int linearLayoutRadio4 = 2131034402;
			
			// aapt resource value: 0x7f050123
			public const int linearLayoutRadio40 = 2131034403;
			
			// aapt resource value: 0x7f050124
			public const int linearLayoutRadio41 = 2131034404;
			
			// aapt resource value: 0x7f050125
			public const int linearLayoutRadio42 = 2131034405;
			
			// aapt resource value: 0x7f050126
			public const int linearLayoutRadio43 = 2131034406;
			
			// aapt resource value: 0x7f050127
			public const int linearLayoutRadio44 = 2131034407;
			
			// aapt resource value: 0x7f050128
			public const int linearLayoutRadio45 = 2131034408;
			
			// aapt resource value: 0x7f050129
			public const int linearLayoutRadio46 = 2131034409;
			
			// aapt resource value: 0x7f05012a
			public const int linearLayoutRadio47 = 2131034410;
			
			// aapt resource value: 0x7f05012b
			public const int linearLayoutRadio48 = 2131034411;
			
			// aapt resource value: 0x7f05012c
			public const int linearLayoutRadio5 = 2131034412;
			
			// aapt resource value: 0x7f05012d
			public const int linearLayoutRadio6 = 2131034413;
			
			// aapt resource value: 0x7f05012e
			public const int linearLayoutRadio7 = 2131034414;
			
			// aapt resource value: 0x7f05012f
			public const int linearLayoutRadio8 = 2131034415;
			
			// aapt resource value: 0x7f050130
			public const int linearLayoutRadio9 = 2131034416;
			
			// aapt resource value: 0x7f050131
			public const int linearLayoutRadioD1 = 2131034417;
			
			// aapt resource value: 0x7f050132
			public const int linearLayoutRadioD10 = 2131034418;
			
			// aapt resource value: 0x7f050133
			public const int linearLayoutRadioD2 = 2131034419;
			
			// aapt resource value: 0x7f050134
			public const int linearLayoutRadioD3 = 2131034420;
			
			// aapt resource value: 0x7f050135
			public const int linearLayoutRadioD4 = 2131034421;
			
			// aapt resource value: 0x7f050136
			public const int linearLayoutRadioD5 = 2131034422;
			
			// aapt resource value: 0x7f050137
			public const int linearLayoutRadioD6 = 2131034423;
			
			// aapt resource value: 0x7f050138
			public const int linearLayoutRadioD7 = 2131034424;
			
			// aapt resource value: 0x7f050139
			public const int linearLayoutRadioD8 = 2131034425;
			
			// aapt resource value: 0x7f05013a
			public const int linearLayoutRadioDepr1 = 2131034426;
			
			// aapt resource value: 0x7f05013b
			public const int linearLayoutRadioDepr2 = 2131034427;
			
			// aapt resource value: 0x7f05013c
			public const int linearLayoutRadioDepr3 = 2131034428;
			
			// aapt resource value: 0x7f05013d
			public const int linearLayoutRadioDepr4 = 2131034429;
			
			// aapt resource value: 0x7f05013e
			public const int linearLayoutRadioDepr5 = 2131034430;
			
			// aapt resource value: 0x7f05013f
			public const int linearLayoutRadioDepr6 = 2131034431;
			
			// aapt resource value: 0x7f050140
			public const int linearLayoutRadioDepr7 = 2131034432;
			
			// aapt resource value: 0x7f05044a
			public const int linearLayoutRadioDepr8 = 2131035210;
			
			// aapt resource value: 0x7f05044b
			public const int linearLayoutRadioDepr9 = 2131035211;
			
			// aapt resource value: 0x7f050141
			public const int linearLayoutRadioF1 = 2131034433;
			
			// aapt resource value: 0x7f050142
			public const int linearLayoutRadioF2 = 2131034434;
			
			// aapt resource value: 0x7f050143
			public const int linearLayoutRadioF3 = 2131034435;
			
			// aapt resource value: 0x7f050144
			public const int linearLayoutRadioF4 = 2131034436;
			
			// aapt resource value: 0x7f050145
			public const int linearLayoutRadioF5 = 2131034437;
			
			// aapt resource value: 0x7f050146
			public const int linearLayoutRadioInset1 = 2131034438;
			
			// aapt resource value: 0x7f050147
			public const int linearLayoutRadioInset10 = 2131034439;
			
			// aapt resource value: 0x7f050148
			public const int linearLayoutRadioInset11 = 2131034440;
			
			// aapt resource value: 0x7f050149
			public const int linearLayoutRadioInset12 = 2131034441;
			
			// aapt resource value: 0x7f05014a
			public const int linearLayoutRadioInset13 = 2131034442;
			
			// aapt resource value: 0x7f05014b
			public const int linearLayoutRadioInset14 = 2131034443;
			
			// aapt resource value: 0x7f05014c
			public const int linearLayoutRadioInset15 = 2131034444;
			
			// aapt resource value: 0x7f05014d
			public const int linearLayoutRadioInset16 = 2131034445;
			
			// aapt resource value: 0x7f05014e
			public const int linearLayoutRadioInset17 = 2131034446;
			
			// aapt resource value: 0x7f05014f
			public const int linearLayoutRadioInset18 = 2131034447;
			
			// aapt resource value: 0x7f050150
			public const int linearLayoutRadioInset19 = 2131034448;
			
			// aapt resource value: 0x7f050151
			public const int linearLayoutRadioInset2 = 2131034449;
			
			// aapt resource value: 0x7f050152
			public const int linearLayoutRadioInset20 = 2131034450;
			
			// aapt resource value: 0x7f050153
			public const int linearLayoutRadioInset21 = 2131034451;
			
			// aapt resource value: 0x7f050154
			public const int linearLayoutRadioInset22 = 2131034452;
			
			// aapt resource value: 0x7f050155
			public const int linearLayoutRadioInset23 = 2131034453;
			
			// aapt resource value: 0x7f050156
			public const int linearLayoutRadioInset24 = 2131034454;
			
			// aapt resource value: 0x7f050157
			public const int linearLayoutRadioInset25 = 2131034455;
			
			// aapt resource value: 0x7f050158
			public const int linearLayoutRadioInset26 = 2131034456;
			
			// aapt resource value: 0x7f050159
			public const int linearLayoutRadioInset27 = 2131034457;
			
			// aapt resource value: 0x7f05015a
			public const int linearLayoutRadioInset28 = 2131034458;
			
			// aapt resource value: 0x7f05015b
			public const int linearLayoutRadioInset29 = 2131034459;
			
			// aapt resource value: 0x7f05015c
			public const int linearLayoutRadioInset3 = 2131034460;
			
			// aapt resource value: 0x7f05015d
			public const int linearLayoutRadioInset30 = 2131034461;
			
			// aapt resource value: 0x7f05015e
			public const int linearLayoutRadioInset31 = 2131034462;
			
			// aapt resource value: 0x7f05015f
			public const int linearLayoutRadioInset32 = 2131034463;
			
			// aapt resource value: 0x7f050160
			public const int linearLayoutRadioInset33 = 2131034464;
			
			// aapt resource value: 0x7f050161
			public const int linearLayoutRadioInset34 = 2131034465;
			
			// aapt resource value: 0x7f050162
			public const int linearLayoutRadioInset35 = 2131034466;
			
			// aapt resource value: 0x7f050163
			public const int linearLayoutRadioInset36 = 2131034467;
			
			// aapt resource value: 0x7f050164
			public const int linearLayoutRadioInset37 = 2131034468;
			
			// aapt resource value: 0x7f050165
			public const int linearLayoutRadioInset38 = 2131034469;
			
			// aapt resource value: 0x7f050166
			public const int linearLayoutRadioInset39 = 2131034470;
			
			// aapt resource value: 0x7f050167
			public const int linearLayoutRadioInset4 = 2131034471;
			
			// aapt resource value: 0x7f050168
			public const int linearLayoutRadioInset40 = 2131034472;
			
			// aapt resource value: 0x7f050169
			public const int linearLayoutRadioInset41 = 2131034473;
			
			// aapt resource value: 0x7f05016a
			public const int linearLayoutRadioInset42 = 2131034474;
			
			// aapt resource value: 0x7f05016b
			public const int linearLayoutRadioInset43 = 2131034475;
			
			// aapt resource value: 0x7f05016c
			public const int linearLayoutRadioInset44 = 2131034476;
			
			// aapt resource value: 0x7f05016d
			public const int linearLayoutRadioInset45 = 2131034477;
			
			// aapt resource value: 0x7f05016e
			public const int linearLayoutRadioInset46 = 2131034478;
			
			// aapt resource value: 0x7f05016f
			public const int linearLayoutRadioInset47 = 2131034479;
			
			// aapt resource value: 0x7f050170
			public const int linearLayoutRadioInset48 = 2131034480;
			
			// aapt resource value: 0x7f050171
			public const int linearLayoutRadioInset5 = 2131034481;
			
			// aapt resource value: 0x7f050172
			public const int linearLayoutRadioInset6 = 2131034482;
			
			// aapt resource value: 0x7f050173
			public const int linearLayoutRadioInset7 = 2131034483;
			
			// aapt resource value: 0x7f050174
			public const int linearLayoutRadioInset8 = 2131034484;
			
			// aapt resource value: 0x7f050175
			public const int linearLayoutRadioInset9 = 2131034485;
			
			// aapt resource value: 0x7f050176
			public const int linearLayoutRadioInsetD1 = 2131034486;
			
			// aapt resource value: 0x7f050177
			public const int linearLayoutRadioInsetD10 = 2131034487;
			
			// aapt resource value: 0x7f050178
			public const int linearLayoutRadioInsetD2 = 2131034488;
			
			// aapt resource value: 0x7f050179
			public const int linearLayoutRadioInsetD3 = 2131034489;
			
			// aapt resource value: 0x7f05017a
			public const int linearLayoutRadioInsetD4 = 2131034490;
			
			// aapt resource value: 0x7f05017b
			public const int linearLayoutRadioInsetD5 = 2131034491;
			
			// aapt resource value: 0x7f05017c
			public const int linearLayoutRadioInsetD6 = 2131034492;
			
			// aapt resource value: 0x7f05017d
			public const int linearLayoutRadioInsetD7 = 2131034493;
			
			// aapt resource value: 0x7f05017e
			public const int linearLayoutRadioInsetD8 = 2131034494;
			
			// aapt resource value: 0x7f05017f
			public const int linearLayoutRadioInsetDepr1 = 2131034495;
			
			// aapt resource value: 0x7f050180
			public const int linearLayoutRadioInsetDepr2 = 2131034496;
			
			// aapt resource value: 0x7f050181
			public const int linearLayoutRadioInsetDepr3 = 2131034497;
			
			// aapt resource value: 0x7f050182
			public const int linearLayoutRadioInsetDepr4 = 2131034498;
			
			// aapt resource value: 0x7f050183
			public const int linearLayoutRadioInsetDepr5 = 2131034499;
			
			// aapt resource value: 0x7f050184
			public const int linearLayoutRadioInsetDepr6 = 2131034500;
			
			// aapt resource value: 0x7f050185
			public const int linearLayoutRadioInsetDepr7 = 2131034501;
			
			// aapt resource value: 0x7f050186
			public const int linearLayoutRadioInsetF1 = 2131034502;
			
			// aapt resource value: 0x7f050187
			public const int linearLayoutRadioInsetF2 = 2131034503;
			
			// aapt resource value: 0x7f050188
			public const int linearLayoutRadioInsetF3 = 2131034504;
			
			// aapt resource value: 0x7f050189
			public const int linearLayoutRadioInsetF4 = 2131034505;
			
			// aapt resource value: 0x7f05018a
			public const int linearLayoutRadioInsetF5 = 2131034506;
			
			// aapt resource value: 0x7f05018b
			public const int linearLayoutRadioInsetP1 = 2131034507;
			
			// aapt resource value: 0x7f05018c
			public const int linearLayoutRadioInsetP10 = 2131034508;
			
			// aapt resource value: 0x7f05018d
			public const int linearLayoutRadioInsetP11 = 2131034509;
			
			// aapt resource value: 0x7f05018e
			public const int linearLayoutRadioInsetP12 = 2131034510;
			
			// aapt resource value: 0x7f05018f
			public const int linearLayoutRadioInsetP13 = 2131034511;
			
			// aapt resource value: 0x7f050190
			public const int linearLayoutRadioInsetP14 = 2131034512;
			
			// aapt resource value: 0x7f050191
			public const int linearLayoutRadioInsetP15 = 2131034513;
			
			// aapt resource value: 0x7f050192
			public const int linearLayoutRadioInsetP16 = 2131034514;
			
			// aapt resource value: 0x7f050193
			public const int linearLayoutRadioInsetP17 = 2131034515;
			
			// aapt resource value: 0x7f050194
			public const int linearLayoutRadioInsetP18 = 2131034516;
			
			// aapt resource value: 0x7f050195
			public const int linearLayoutRadioInsetP19 = 2131034517;
			
			// aapt resource value: 0x7f050196
			public const int linearLayoutRadioInsetP2 = 2131034518;
			
			// aapt resource value: 0x7f050197
			public const int linearLayoutRadioInsetP20 = 2131034519;
			
			// aapt resource value: 0x7f050198
			public const int linearLayoutRadioInsetP21 = 2131034520;
			
			// aapt resource value: 0x7f050199
			public const int linearLayoutRadioInsetP22 = 2131034521;
			
			// aapt resource value: 0x7f05019a
			public const int linearLayoutRadioInsetP23 = 2131034522;
			
			// aapt resource value: 0x7f05019b
			public const int linearLayoutRadioInsetP24 = 2131034523;
			
			// aapt resource value: 0x7f05019c
			public const int linearLayoutRadioInsetP25 = 2131034524;
			
			// aapt resource value: 0x7f05019d
			public const int linearLayoutRadioInsetP26 = 2131034525;
			
			// aapt resource value: 0x7f05019e
			public const int linearLayoutRadioInsetP27 = 2131034526;
			
			// aapt resource value: 0x7f05019f
			public const int linearLayoutRadioInsetP28 = 2131034527;
			
			// aapt resource value: 0x7f0501a0
			public const int linearLayoutRadioInsetP29 = 2131034528;
			
			// aapt resource value: 0x7f0501a1
			public const int linearLayoutRadioInsetP3 = 2131034529;
			
			// aapt resource value: 0x7f0501a2
			public const int linearLayoutRadioInsetP30 = 2131034530;
			
			// aapt resource value: 0x7f0501a3
			public const int linearLayoutRadioInsetP31 = 2131034531;
			
			// aapt resource value: 0x7f0501a4
			public const int linearLayoutRadioInsetP32 = 2131034532;
			
			// aapt resource value: 0x7f0501a5
			public const int linearLayoutRadioInsetP33 = 2131034533;
			
			// aapt resource value: 0x7f0501a6
			public const int linearLayoutRadioInsetP34 = 2131034534;
			
			// aapt resource value: 0x7f0501a7
			public const int linearLayoutRadioInsetP35 = 2131034535;
			
			// aapt resource value: 0x7f0501a8
			public const int linearLayoutRadioInsetP36 = 2131034536;
			
			// aapt resource value: 0x7f0501a9
			public const int linearLayoutRadioInsetP37 = 2131034537;
			
			// aapt resource value: 0x7f0501aa
			public const int linearLayoutRadioInsetP38 = 2131034538;
			
			// aapt resource value: 0x7f0501ab
			public const int linearLayoutRadioInsetP39 = 2131034539;
			
			// aapt resource value: 0x7f0501ac
			public const int linearLayoutRadioInsetP4 = 2131034540;
			
			// aapt resource value: 0x7f0501ad
			public const int linearLayoutRadioInsetP40 = 2131034541;
			
			// aapt resource value: 0x7f0501ae
			public const int linearLayoutRadioInsetP41 = 2131034542;
			
			// aapt resource value: 0x7f0501af
			public const int linearLayoutRadioInsetP42 = 2131034543;
			
			// aapt resource value: 0x7f0501b0
			public const int linearLayoutRadioInsetP43 = 2131034544;
			
			// aapt resource value: 0x7f0501b1
			public const int linearLayoutRadioInsetP44 = 2131034545;
			
			// aapt resource value: 0x7f0501b2
			public const int linearLayoutRadioInsetP45 = 2131034546;
			
			// aapt resource value: 0x7f0501b3
			public const int linearLayoutRadioInsetP46 = 2131034547;
			
			// aapt resource value: 0x7f0501b4
			public const int linearLayoutRadioInsetP47 = 2131034548;
			
			// aapt resource value: 0x7f0501b5
			public const int linearLayoutRadioInsetP48 = 2131034549;
			
			// aapt resource value: 0x7f0501b6
			public const int linearLayoutRadioInsetP5 = 2131034550;
			
			// aapt resource value: 0x7f0501b7
			public const int linearLayoutRadioInsetP6 = 2131034551;
			
			// aapt resource value: 0x7f0501b8
			public const int linearLayoutRadioInsetP7 = 2131034552;
			
			// aapt resource value: 0x7f0501b9
			public const int linearLayoutRadioInsetP8 = 2131034553;
			
			// aapt resource value: 0x7f0501ba
			public const int linearLayoutRadioInsetP9 = 2131034554;
			
			// aapt resource value: 0x7f0501bb
			public const int linearLayoutRadioInsetS1 = 2131034555;
			
			// aapt resource value: 0x7f0501bc
			public const int linearLayoutRadioInsetS2 = 2131034556;
			
			// aapt resource value: 0x7f0501bd
			public const int linearLayoutRadioInsetS3 = 2131034557;
			
			// aapt resource value: 0x7f0501be
			public const int linearLayoutRadioInsetT1 = 2131034558;
			
			// aapt resource value: 0x7f0501bf
			public const int linearLayoutRadioInsetT2 = 2131034559;
			
			// aapt resource value: 0x7f0501c0
			public const int linearLayoutRadioP1 = 2131034560;
			
			// aapt resource value: 0x7f0501c1
			public const int linearLayoutRadioP10 = 2131034561;
			
			// aapt resource value: 0x7f0501c2
			public const int linearLayoutRadioP11 = 2131034562;
			
			// aapt resource value: 0x7f0501c3
			public const int linearLayoutRadioP12 = 2131034563;
			
			// aapt resource value: 0x7f0501c4
			public const int linearLayoutRadioP13 = 2131034564;
			
			// aapt resource value: 0x7f0501c5
			public const int linearLayoutRadioP14 = 2131034565;
			
			// aapt resource value: 0x7f0501c6
			public const int linearLayoutRadioP15 = 2131034566;
			
			// aapt resource value: 0x7f0501c7
			public const int linearLayoutRadioP16 = 2131034567;
			
			// aapt resource value: 0x7f0501c8
			public const int linearLayoutRadioP17 = 2131034568;
			
			// aapt resource value: 0x7f0501c9
			public const int linearLayoutRadioP18 = 2131034569;
			
			// aapt resource value: 0x7f0501ca
			public const int linearLayoutRadioP19 = 2131034570;
			
			// aapt resource value: 0x7f0501cb
			public const int linearLayoutRadioP2 = 2131034571;
			
			// aapt resource value: 0x7f0501cc
			public const int linearLayoutRadioP20 = 2131034572;
			
			// aapt resource value: 0x7f0501cd
			public const int linearLayoutRadioP21 = 2131034573;
			
			// aapt resource value: 0x7f0501ce
			public const int linearLayoutRadioP22 = 2131034574;
			
			// aapt resource value: 0x7f0501cf
			public const int linearLayoutRadioP23 = 2131034575;
			
			// aapt resource value: 0x7f0501d0
			public const int linearLayoutRadioP24 = 2131034576;
			
			// aapt resource value: 0x7f0501d1
			public const int linearLayoutRadioP25 = 2131034577;
			
			// aapt resource value: 0x7f0501d2
			public const int linearLayoutRadioP26 = 2131034578;
			
			// aapt resource value: 0x7f0501d3
			public const int linearLayoutRadioP27 = 2131034579;
			
			// aapt resource value: 0x7f0501d4
			public const int linearLayoutRadioP28 = 2131034580;
			
			// aapt resource value: 0x7f0501d5
			public const int linearLayoutRadioP29 = 2131034581;
			
			// aapt resource value: 0x7f0501d6
			public const int linearLayoutRadioP3 = 2131034582;
			
			// aapt resource value: 0x7f0501d7
			public const int linearLayoutRadioP30 = 2131034583;
			
			// aapt resource value: 0x7f0501d8
			public const int linearLayoutRadioP31 = 2131034584;
			
			// aapt resource value: 0x7f0501d9
			public const int linearLayoutRadioP32 = 2131034585;
			
			// aapt resource value: 0x7f0501da
			public const int linearLayoutRadioP33 = 2131034586;
			
			// aapt resource value: 0x7f0501db
			public const int linearLayoutRadioP34 = 2131034587;
			
			// aapt resource value: 0x7f0501dc
			public const int linearLayoutRadioP35 = 2131034588;
			
			// aapt resource value: 0x7f0501dd
			public const int linearLayoutRadioP36 = 2131034589;
			
			// aapt resource value: 0x7f0501de
			public const int linearLayoutRadioP37 = 2131034590;
			
			// aapt resource value: 0x7f0501df
			public const int linearLayoutRadioP38 = 2131034591;
			
			// aapt resource value: 0x7f0501e0
			public const int linearLayoutRadioP39 = 2131034592;
			
			// aapt resource value: 0x7f0501e1
			public const int linearLayoutRadioP4 = 2131034593;
			
			// aapt resource value: 0x7f0501e2
			public const int linearLayoutRadioP40 = 2131034594;
			
			// aapt resource value: 0x7f0501e3
			public const int linearLayoutRadioP41 = 2131034595;
			
			// aapt resource value: 0x7f0501e4
			public const int linearLayoutRadioP42 = 2131034596;
			
			// aapt resource value: 0x7f0501e5
			public const int linearLayoutRadioP43 = 2131034597;
			
			// aapt resource value: 0x7f0501e6
			public const int linearLayoutRadioP44 = 2131034598;
			
			// aapt resource value: 0x7f0501e7
			public const int linearLayoutRadioP45 = 2131034599;
			
			// aapt resource value: 0x7f0501e8
			public const int linearLayoutRadioP46 = 2131034600;
			
			// aapt resource value: 0x7f0501e9
			public const int linearLayoutRadioP47 = 2131034601;
			
			// aapt resource value: 0x7f0501ea
			public const int linearLayoutRadioP48 = 2131034602;
			
			// aapt resource value: 0x7f0501eb
			public const int linearLayoutRadioP5 = 2131034603;
			
			// aapt resource value: 0x7f0501ec
			public const int linearLayoutRadioP6 = 2131034604;
			
			// aapt resource value: 0x7f0501ed
			public const int linearLayoutRadioP7 = 2131034605;
			
			// aapt resource value: 0x7f0501ee
			public const int linearLayoutRadioP8 = 2131034606;
			
			// aapt resource value: 0x7f0501ef
			public const int linearLayoutRadioP9 = 2131034607;
			
			// aapt resource value: 0x7f0501f0
			public const int linearLayoutRadioS1 = 2131034608;
			
			// aapt resource value: 0x7f0501f1
			public const int linearLayoutRadioS2 = 2131034609;
			
			// aapt resource value: 0x7f0501f2
			public const int linearLayoutRadioS3 = 2131034610;
			
			// aapt resource value: 0x7f0501f3
			public const int linearLayoutRadioT1 = 2131034611;
			
			// aapt resource value: 0x7f0501f4
			public const int linearLayoutRadioT2 = 2131034612;
			
			// aapt resource value: 0x7f0501f5
			public const int linearLayoutScroll = 2131034613;
			
			// aapt resource value: 0x7f0501f6
			public const int linearLayoutScroll1 = 2131034614;
			
			// aapt resource value: 0x7f0501f7
			public const int linearLayoutScrollDesc = 2131034615;
			
			// aapt resource value: 0x7f0501f8
			public const int linearLayoutScrollDescVal = 2131034616;
			
			// aapt resource value: 0x7f0501f9
			public const int linearLayoutScrollOut = 2131034617;
			
			// aapt resource value: 0x7f0501fa
			public const int linearLayoutScrollTop = 2131034618;
			
			// aapt resource value: 0x7f0501fb
			public const int linearLayoutSeparator = 2131034619;
			
			// aapt resource value: 0x7f0501fc
			public const int linearLayoutSeparatorDesc = 2131034620;
			
			// aapt resource value: 0x7f0501fd
			public const int linearLayoutSeparatorDescCheck = 2131034621;
			
			// aapt resource value: 0x7f0501fe
			public const int linearLayoutSettingOut = 2131034622;
			
			// aapt resource value: 0x7f0501ff
			public const int linearLayoutSettingOut1 = 2131034623;
			
			// aapt resource value: 0x7f050200
			public const int linearLayoutSettingTop = 2131034624;
			
			// aapt resource value: 0x7f050201
			public const int linearLayoutShade = 2131034625;
			
			// aapt resource value: 0x7f050202
			public const int linearLayoutSideBottom = 2131034626;
			
			// aapt resource value: 0x7f050203
			public const int linearLayoutSideMid = 2131034627;
			
			// aapt resource value: 0x7f050204
			public const int linearLayoutSideMidVert = 2131034628;
			
			// aapt resource value: 0x7f050205
			public const int linearLayoutSidebar = 2131034629;
			
			// aapt resource value: 0x7f050206
			public const int linearLayoutSound = 2131034630;
			
			// aapt resource value: 0x7f050207
			public const int linearLayoutSoundDesc = 2131034631;
			
			// aapt resource value: 0x7f050208
			public const int linearLayoutSoundDescCheck = 2131034632;
			
			// aapt resource value: 0x7f050209
			public const int linearLayoutTeleTxt = 2131034633;
			
			// aapt resource value: 0x7f05020a
			public const int linearLayoutTermTitle = 2131034634;
			
			// aapt resource value: 0x7f05020b
			public const int linearLayoutTerms = 2131034635;
			
			// aapt resource value: 0x7f05020c
			public const int linearLayoutTermsAll = 2131034636;
			
			// aapt resource value: 0x7f05020d
			public const int linearLayoutText = 2131034637;
			
			// aapt resource value: 0x7f05020e
			public const int linearLayoutTextInside = 2131034638;
			
			// aapt resource value: 0x7f05020f
			public const int linearLayoutTheme = 2131034639;
			
			// aapt resource value: 0x7f050210
			public const int linearLayoutThemeDesc = 2131034640;
			
			// aapt resource value: 0x7f050211
			public const int linearLayoutThemeDescVal = 2131034641;
			
			// aapt resource value: 0x7f050212
			public const int linearLayoutThemeOut = 2131034642;
			
			// aapt resource value: 0x7f050213
			public const int linearLayoutThemeTop = 2131034643;
			
			// aapt resource value: 0x7f050214
			public const int linearLayoutToolTip = 2131034644;
			
			// aapt resource value: 0x7f050215
			public const int linearLayoutToolTipDesc = 2131034645;
			
			// aapt resource value: 0x7f050216
			public const int linearLayoutTooltipArrow = 2131034646;
			
			// aapt resource value: 0x7f050217
			public const int linearLayoutTooltipText = 2131034647;
			
			// aapt resource value: 0x7f050218
			public const int linearLayoutTopSubMenu = 2131034648;
			
			// aapt resource value: 0x7f050219
			public const int linearLayoutTopSubMenu1 = 2131034649;
			
			// aapt resource value: 0x7f05021a
			public const int linearLayoutTxtView = 2131034650;
			
			// aapt resource value: 0x7f05021b
			public const int linearLayoutUpper = 2131034651;
			
			// aapt resource value: 0x7f05021c
			public const int linearLayoutUsageAll = 2131034652;
			
			// aapt resource value: 0x7f05021d
			public const int linearLayoutUsageTips = 2131034653;
			
			// aapt resource value: 0x7f05021e
			public const int linearLayoutUsageTitle = 2131034654;
			
			// aapt resource value: 0x7f05021f
			public const int linearLayoutVibrate = 2131034655;
			
			// aapt resource value: 0x7f050220
			public const int linearLayoutVibrateCheck = 2131034656;
			
			// aapt resource value: 0x7f050221
			public const int linearLayoutVibrateDesc = 2131034657;
			
			// aapt resource value: 0x7f050222
			public const int listViewHistory = 2131034658;
			
			// aapt resource value: 0x7f05044c
			public const int mainHolderAlert = 2131035212;
			
			// aapt resource value: 0x7f05044d
			public const int mainHolderLayoutAlert = 2131035213;
			
			// aapt resource value: 0x7f05044e
			public const int message_template = 2131035214;
			
			// aapt resource value: 0x7f050223
			public const int numberPickerDate = 2131034659;
			
			// aapt resource value: 0x7f050224
			public const int numberPickerMonth = 2131034660;
			
			// aapt resource value: 0x7f050225
			public const int paymentBtnBack = 2131034661;
			
			// aapt resource value: 0x7f050226
			public const int paymentRadioBtn1 = 2131034662;
			
			// aapt resource value: 0x7f050227
			public const int paymentRadioBtn10 = 2131034663;
			
			// aapt resource value: 0x7f050228
			public const int paymentRadioBtn11 = 2131034664;
			
			// aapt resource value: 0x7f050229
			public const int paymentRadioBtn12 = 2131034665;
			
			// aapt resource value: 0x7f05022a
			public const int paymentRadioBtn13 = 2131034666;
			
			// aapt resource value: 0x7f05022b
			public const int paymentRadioBtn14 = 2131034667;
			
			// aapt resource value: 0x7f05022c
			public const int paymentRadioBtn15 = 2131034668;
			
			// aapt resource value: 0x7f05022d
			public const int paymentRadioBtn16 = 2131034669;
			
			// aapt resource value: 0x7f05022e
			public const int paymentRadioBtn17 = 2131034670;
			
			// aapt resource value: 0x7f05022f
			public const int paymentRadioBtn18 = 2131034671;
			
			// aapt resource value: 0x7f050230
			public const int paymentRadioBtn19 = 2131034672;
			
			// aapt resource value: 0x7f050231
			public const int paymentRadioBtn2 = 2131034673;
			
			// aapt resource value: 0x7f050232
			public const int paymentRadioBtn20 = 2131034674;
			
			// aapt resource value: 0x7f050233
			public const int paymentRadioBtn21 = 2131034675;
			
			// aapt resource value: 0x7f050234
			public const int paymentRadioBtn22 = 2131034676;
			
			// aapt resource value: 0x7f050235
			public const int paymentRadioBtn23 = 2131034677;
			
			// aapt resource value: 0x7f050236
			public const int paymentRadioBtn24 = 2131034678;
			
			// aapt resource value: 0x7f050237
			public const int paymentRadioBtn25 = 2131034679;
			
			// aapt resource value: 0x7f050238
			public const int paymentRadioBtn26 = 2131034680;
			
			// aapt resource value: 0x7f050239
			public const int paymentRadioBtn27 = 2131034681;
			
			// aapt resource value: 0x7f05023a
			public const int paymentRadioBtn28 = 2131034682;
			
			// aapt resource value: 0x7f05023b
			public const int paymentRadioBtn29 = 2131034683;
			
			// aapt resource value: 0x7f05023c
			public const int paymentRadioBtn3 = 2131034684;
			
			// aapt resource value: 0x7f05023d
			public const int paymentRadioBtn30 = 2131034685;
			
			// aapt resource value: 0x7f05023e
			public const int paymentRadioBtn31 = 2131034686;
			
			// aapt resource value: 0x7f05023f
			public const int paymentRadioBtn32 = 2131034687;
			
			// aapt resource value: 0x7f050240
			public const int paymentRadioBtn33 = 2131034688;
			
			// aapt resource value: 0x7f050241
			public const int paymentRadioBtn34 = 2131034689;
			
			// aapt resource value: 0x7f050242
			public const int paymentRadioBtn35 = 2131034690;
			
			// aapt resource value: 0x7f050243
			public const int paymentRadioBtn36 = 2131034691;
			
			// aapt resource value: 0x7f050244
			public const int paymentRadioBtn37 = 2131034692;
			
			// aapt resource value: 0x7f050245
			public const int paymentRadioBtn38 = 2131034693;
			
			// aapt resource value: 0x7f050246
			public const int paymentRadioBtn39 = 2131034694;
			
			// aapt resource value: 0x7f050247
			public const int paymentRadioBtn4 = 2131034695;
			
			// aapt resource value: 0x7f050248
			public const int paymentRadioBtn40 = 2131034696;
			
			// aapt resource value: 0x7f050249
			public const int paymentRadioBtn41 = 2131034697;
			
			// aapt resource value: 0x7f05024a
			public const int paymentRadioBtn42 = 2131034698;
			
			// aapt resource value: 0x7f05024b
			public const int paymentRadioBtn43 = 2131034699;
			
			// aapt resource value: 0x7f05024c
			public const int paymentRadioBtn44 = 2131034700;
			
			// aapt resource value: 0x7f05024d
			public const int paymentRadioBtn45 = 2131034701;
			
			// aapt resource value: 0x7f05024e
			public const int paymentRadioBtn46 = 2131034702;
			
			// aapt resource value: 0x7f05024f
			public const int paymentRadioBtn47 = 2131034703;
			
			// aapt resource value: 0x7f050250
			public const int paymentRadioBtn48 = 2131034704;
			
			// aapt resource value: 0x7f050251
			public const int paymentRadioBtn5 = 2131034705;
			
			// aapt resource value: 0x7f050252
			public const int paymentRadioBtn6 = 2131034706;
			
			// aapt resource value: 0x7f050253
			public const int paymentRadioBtn7 = 2131034707;
			
			// aapt resource value: 0x7f050254
			public const int paymentRadioBtn8 = 2131034708;
			
			// aapt resource value: 0x7f050255
			public const int paymentRadioBtn9 = 2131034709;
			
			// aapt resource value: 0x7f050256
			public const int progressBar1 = 2131034710;
			
			// aapt resource value: 0x7f050257
			public const int relativeLayout = 2131034711;
			
			// aapt resource value: 0x7f050258
			public const int relativeLayoutExp = 2131034712;
			
			// aapt resource value: 0x7f050259
			public const int relativeLayoutHistoryMain = 2131034713;
			
			// aapt resource value: 0x7f05025a
			public const int relativeLayoutTop = 2131034714;
			
			// aapt resource value: 0x7f05044f
			public const int scrollAlert = 2131035215;
			
			// aapt resource value: 0x7f05025b
			public const int scrollBtnBack = 2131034715;
			
			// aapt resource value: 0x7f05025c
			public const int scrollRadioBtn1 = 2131034716;
			
			// aapt resource value: 0x7f05025d
			public const int scrollRadioBtn2 = 2131034717;
			
			// aapt resource value: 0x7f05025e
			public const int scrollRadioBtn3 = 2131034718;
			
			// aapt resource value: 0x7f05025f
			public const int scrollView1 = 2131034719;
			
			// aapt resource value: 0x7f050260
			public const int scrollView4 = 2131034720;
			
			// aapt resource value: 0x7f050261
			public const int scrollViewCompound = 2131034721;
			
			// aapt resource value: 0x7f050262
			public const int scrollViewPayment = 2131034722;
			
			// aapt resource value: 0x7f050263
			public const int scrollViewSettings = 2131034723;
			
			// aapt resource value: 0x7f050264
			public const int settingBtnBack = 2131034724;
			
			// aapt resource value: 0x7f050450
			public const int settingsAcc = 2131035216;
			
			// aapt resource value: 0x7f050451
			public const int settingsCompound = 2131035217;
			
			// aapt resource value: 0x7f050452
			public const int settingsDecimal = 2131035218;
			
			// aapt resource value: 0x7f050453
			public const int settingsDepr = 2131035219;
			
			// aapt resource value: 0x7f050454
			public const int settingsFont = 2131035220;
			
			// aapt resource value: 0x7f050455
			public const int settingsOut = 2131035221;
			
			// aapt resource value: 0x7f050456
			public const int settingsPayment = 2131035222;
			
			// aapt resource value: 0x7f050457
			public const int settingsScroll = 2131035223;
			
			// aapt resource value: 0x7f050458
			public const int settingsSeparator = 2131035224;
			
			// aapt resource value: 0x7f050459
			public const int settingsSound = 2131035225;
			
			// aapt resource value: 0x7f05045a
			public const int settingsTheme = 2131035226;
			
			// aapt resource value: 0x7f05045b
			public const int settingsTooltip = 2131035227;
			
			// aapt resource value: 0x7f05045c
			public const int settingsTop = 2131035228;
			
			// aapt resource value: 0x7f05045d
			public const int settingsVibrate = 2131035229;
			
			// aapt resource value: 0x7f05045e
			public const int space1 = 2131035230;
			
			// aapt resource value: 0x7f050265
			public const int space1c = 2131034725;
			
			// aapt resource value: 0x7f050266
			public const int space1n = 2131034726;
			
			// aapt resource value: 0x7f050267
			public const int space2c = 2131034727;
			
			// aapt resource value: 0x7f050268
			public const int space2n = 2131034728;
			
			// aapt resource value: 0x7f050269
			public const int space3 = 2131034729;
			
			// aapt resource value: 0x7f05026a
			public const int space3c = 2131034730;
			
			// aapt resource value: 0x7f05026b
			public const int space3n = 2131034731;
			
			// aapt resource value: 0x7f05026c
			public const int space4 = 2131034732;
			
			// aapt resource value: 0x7f05026d
			public const int space40d = 2131034733;
			
			// aapt resource value: 0x7f05026e
			public const int space41b = 2131034734;
			
			// aapt resource value: 0x7f05026f
			public const int space41d = 2131034735;
			
			// aapt resource value: 0x7f050270
			public const int space42b = 2131034736;
			
			// aapt resource value: 0x7f050271
			public const int space43b = 2131034737;
			
			// aapt resource value: 0x7f050272
			public const int space44b = 2131034738;
			
			// aapt resource value: 0x7f050273
			public const int space45b = 2131034739;
			
			// aapt resource value: 0x7f050274
			public const int space47b = 2131034740;
			
			// aapt resource value: 0x7f050275
			public const int space48b = 2131034741;
			
			// aapt resource value: 0x7f050276
			public const int space49b = 2131034742;
			
			// aapt resource value: 0x7f050277
			public const int space4c = 2131034743;
			
			// aapt resource value: 0x7f050278
			public const int space4d = 2131034744;
			
			// aapt resource value: 0x7f050279
			public const int space50b = 2131034745;
			
			// aapt resource value: 0x7f05027a
			public const int space51b = 2131034746;
			
			// aapt resource value: 0x7f05027b
			public const int space52b = 2131034747;
			
			// aapt resource value: 0x7f05027c
			public const int space56b = 2131034748;
			
			// aapt resource value: 0x7f05027d
			public const int space57b = 2131034749;
			
			// aapt resource value: 0x7f05027e
			public const int space59b = 2131034750;
			
			// aapt resource value: 0x7f05027f
			public const int space5c = 2131034751;
			
			// aapt resource value: 0x7f050280
			public const int space60b = 2131034752;
			
			// aapt resource value: 0x7f050281
			public const int space6c = 2131034753;
			
			// aapt resource value: 0x7f050282
			public const int spaceAbout2 = 2131034754;
			
			// aapt resource value: 0x7f050283
			public const int spaceBeg = 2131034755;
			
			// aapt resource value: 0x7f050284
			public const int spaceBegComp = 2131034756;
			
			// aapt resource value: 0x7f050285
			public const int spaceBegDec = 2131034757;
			
			// aapt resource value: 0x7f050286
			public const int spaceBegDep = 2131034758;
			
			// aapt resource value: 0x7f050287
			public const int spaceBegFont = 2131034759;
			
			// aapt resource value: 0x7f050288
			public const int spaceBegPay = 2131034760;
			
			// aapt resource value: 0x7f050289
			public const int spaceBegTheme = 2131034761;
			
			// aapt resource value: 0x7f05028a
			public const int spaceBegThumb = 2131034762;
			
			// aapt resource value: 0x7f05028b
			public const int spaceBtnAcctTri = 2131034763;
			
			// aapt resource value: 0x7f05028c
			public const int spaceComp1 = 2131034764;
			
			// aapt resource value: 0x7f05045f
			public const int spaceCompBottom = 2131035231;
			
			// aapt resource value: 0x7f05028d
			public const int spaceCompoundTri = 2131034765;
			
			// aapt resource value: 0x7f05028e
			public const int spaceDecimalTri = 2131034766;
			
			// aapt resource value: 0x7f05028f
			public const int spaceDeprTri = 2131034767;
			
			// aapt resource value: 0x7f050290
			public const int spaceEnd = 2131034768;
			
			// aapt resource value: 0x7f050291
			public const int spaceFontTri = 2131034769;
			
			// aapt resource value: 0x7f050292
			public const int spaceHis1 = 2131034770;
			
			// aapt resource value: 0x7f050293
			public const int spaceMargin1 = 2131034771;
			
			// aapt resource value: 0x7f050294
			public const int spaceMargin2 = 2131034772;
			
			// aapt resource value: 0x7f050295
			public const int spaceMargin3 = 2131034773;
			
			// aapt resource value: 0x7f050296
			public const int spaceMargin4 = 2131034774;
			
			// aapt resource value: 0x7f050297
			public const int spaceMargin5 = 2131034775;
			
			// aapt resource value: 0x7f050298
			public const int spaceMargin6 = 2131034776;
			
			// aapt resource value: 0x7f050299
			public const int spaceMargin7 = 2131034777;
			
			// aapt resource value: 0x7f05029b
			public const int spacePayP1 = 2131034779;
			
			// aapt resource value: 0x7f05029a
			public const int spaceP4c = 2131034778;
			
			// aapt resource value: 0x7f05029c
			public const int spacePaymentTri = 2131034780;
			
			// aapt resource value: 0x7f05029d
			public const int spaceScrollTri = 2131034781;
			
			// aapt resource value: 0x7f05029e
			public const int spaceSide1 = 2131034782;
			
			// aapt resource value: 0x7f05029f
			public const int spaceSide2 = 2131034783;
			
			// aapt resource value: 0x7f0502a0
			public const int spaceSide3 = 2131034784;
			
			// aapt resource value: 0x7f0502a1
			public const int spaceSide4 = 2131034785;
			
			// aapt resource value: 0x7f0502a2
			public const int spaceThemeTri = 2131034786;
			
			// aapt resource value: 0x7f0502a3
			public const int spaceTooltip2 = 2131034787;
			
			// aapt resource value: 0x7f0502a4
			public const int spaceTooltip4 = 2131034788;
			
			// aapt resource value: 0x7f050460
			public const int textActionbar = 2131035232;
			
			// aapt resource value: 0x7f050461
			public const int textDecimalSel = 2131035233;
			
			// aapt resource value: 0x7f050462
			public const int textFontSel = 2131035234;
			
			// aapt resource value: 0x7f050463
			public const int textSettingsAcc = 2131035235;
			
			// aapt resource value: 0x7f050464
			public const int textSettingsAccDesc = 2131035236;
			
			// aapt resource value: 0x7f050465
			public const int textSettingsAccSel = 2131035237;
			
			// aapt resource value: 0x7f050466
			public const int textSettingsCompound = 2131035238;
			
			// aapt resource value: 0x7f050467
			public const int textSettingsCompoundDesc = 2131035239;
			
			// aapt resource value: 0x7f050468
			public const int textSettingsCompoundSel = 2131035240;
			
			// aapt resource value: 0x7f050469
			public const int textSettingsDecimal = 2131035241;
			
			// aapt resource value: 0x7f05046a
			public const int textSettingsDecimalDesc = 2131035242;
			
			// aapt resource value: 0x7f05046b
			public const int textSettingsDepr = 2131035243;
			
			// aapt resource value: 0x7f05046c
			public const int textSettingsDeprDesc = 2131035244;
			
			// aapt resource value: 0x7f05046d
			public const int textSettingsDeprSel = 2131035245;
			
			// aapt resource value: 0x7f05046e
			public const int textSettingsFont = 2131035246;
			
			// aapt resource value: 0x7f05046f
			public const int textSettingsFontDesc = 2131035247;
			
			// aapt resource value: 0x7f050470
			public const int textSettingsPayment = 2131035248;
			
			// aapt resource value: 0x7f050471
			public const int textSettingsPaymentDesc = 2131035249;
			
			// aapt resource value: 0x7f050472
			public const int textSettingsPaymentSel = 2131035250;
			
			// aapt resource value: 0x7f050473
			public const int textSettingsScroll = 2131035251;
			
			// aapt resource value: 0x7f050474
			public const int textSettingsScrollDesc = 2131035252;
			
			// aapt resource value: 0x7f050475
			public const int textSettingsScrollSel = 2131035253;
			
			// aapt resource value: 0x7f050476
			public const int textSettingsSeparator = 2131035254;
			
			// aapt resource value: 0x7f050477
			public const int textSettingsSeparatorDesc = 2131035255;
			
			// aapt resource value: 0x7f050478
			public const int textSettingsSound = 2131035256;
			
			// aapt resource value: 0x7f050479
			public const int textSettingsSoundDesc = 2131035257;
			
			// aapt resource value: 0x7f05047a
			public const int textSettingsTheme = 2131035258;
			
			// aapt resource value: 0x7f05047b
			public const int textSettingsThemeDesc = 2131035259;
			
			// aapt resource value: 0x7f05047c
			public const int textSettingsToolTip = 2131035260;
			
			// aapt resource value: 0x7f05047d
			public const int textSettingsToolTipDesc = 2131035261;
			
			// aapt resource value: 0x7f05047e
			public const int textSettingsVibrate = 2131035262;
			
			// aapt resource value: 0x7f05047f
			public const int textSettingsVibrateDesc = 2131035263;
			
			// aapt resource value: 0x7f050480
			public const int textThemeSel = 2131035264;
			
			// aapt resource value: 0x7f0502a5
			public const int textView1 = 2131034789;
			
			// aapt resource value: 0x7f0502a6
			public const int textView2 = 2131034790;
			
			// aapt resource value: 0x7f0502a7
			public const int textView3 = 2131034791;
			
			// aapt resource value: 0x7f0502a8
			public const int textView4 = 2131034792;
			
			// aapt resource value: 0x7f0502a9
			public const int textView5 = 2131034793;
			
			// aapt resource value: 0x7f0502aa
			public const int textViewAboutPara = 2131034794;
			
			// aapt resource value: 0x7f0502ab
			public const int textViewAboutTitle = 2131034795;
			
			// aapt resource value: 0x7f0502ac
			public const int textViewAboutUs = 2131034796;
			
			// aapt resource value: 0x7f0502ad
			public const int textViewAct = 2131034797;
			
			// aapt resource value: 0x7f0502ae
			public const int textViewActDesc = 2131034798;
			
			// aapt resource value: 0x7f0502af
			public const int textViewActSel = 2131034799;
			
			// aapt resource value: 0x7f0502b0
			public const int textViewActionBarAboutUs = 2131034800;
			
			// aapt resource value: 0x7f0502b1
			public const int textViewActionBarAcct = 2131034801;
			
			// aapt resource value: 0x7f0502b2
			public const int textViewActionBarCompound = 2131034802;
			
			// aapt resource value: 0x7f0502b3
			public const int textViewActionBarDecimal = 2131034803;
			
			// aapt resource value: 0x7f0502b4
			public const int textViewActionBarDepr = 2131034804;
			
			// aapt resource value: 0x7f0502b5
			public const int textViewActionBarFont = 2131034805;
			
			// aapt resource value: 0x7f0502b6
			public const int textViewActionBarHistory = 2131034806;
			
			// aapt resource value: 0x7f0502b7
			public const int textViewActionBarPayment = 2131034807;
			
			// aapt resource value: 0x7f0502b8
			public const int textViewActionBarScroll = 2131034808;
			
			// aapt resource value: 0x7f0502b9
			public const int textViewActionBarSettings = 2131034809;
			
			// aapt resource value: 0x7f0502ba
			public const int textViewActionBarTheme = 2131034810;
			
			// aapt resource value: 0x7f0502bb
			public const int textViewAmendment = 2131034811;
			
			// aapt resource value: 0x7f0502bc
			public const int textViewAmendmentPoints = 2131034812;
			
			// aapt resource value: 0x7f0502bd
			public const int textViewAns = 2131034813;
			
			// aapt resource value: 0x7f0502be
			public const int textViewBegEnd = 2131034814;
			
			// aapt resource value: 0x7f0502bf
			public const int textViewCompound = 2131034815;
			
			// aapt resource value: 0x7f0502c0
			public const int textViewCompoundDesc = 2131034816;
			
			// aapt resource value: 0x7f0502c1
			public const int textViewCompoundingValue = 2131034817;
			
			// aapt resource value: 0x7f0502c2
			public const int textViewDate = 2131034818;
			
			// aapt resource value: 0x7f0502c3
			public const int textViewDecimal = 2131034819;
			
			// aapt resource value: 0x7f0502c4
			public const int textViewDecimalDesc = 2131034820;
			
			// aapt resource value: 0x7f0502c5
			public const int textViewDecimalSel = 2131034821;
			
			// aapt resource value: 0x7f0502c6
			public const int textViewDefin = 2131034822;
			
			// aapt resource value: 0x7f0502c7
			public const int textViewDefinPoints = 2131034823;
			
			// aapt resource value: 0x7f0502c8
			public const int textViewDeg = 2131034824;
			
			// aapt resource value: 0x7f0502c9
			public const int textViewDepr = 2131034825;
			
			// aapt resource value: 0x7f0502ca
			public const int textViewDeprDesc = 2131034826;
			
			// aapt resource value: 0x7f0502cb
			public const int textViewDeprSel = 2131034827;
			
			// aapt resource value: 0x7f0502cc
			public const int textViewDisclaimer = 2131034828;
			
			// aapt resource value: 0x7f0502cd
			public const int textViewDisclaimerPoints = 2131034829;
			
			// aapt resource value: 0x7f0502ce
			public const int textViewEmail = 2131034830;
			
			// aapt resource value: 0x7f0502cf
			public const int textViewErr = 2131034831;
			
			// aapt resource value: 0x7f0502d0
			public const int textViewExp = 2131034832;
			
			// aapt resource value: 0x7f0502d1
			public const int textViewFeedback = 2131034833;
			
			// aapt resource value: 0x7f0502d2
			public const int textViewFirstPara = 2131034834;
			
			// aapt resource value: 0x7f0502d3
			public const int textViewFont = 2131034835;
			
			// aapt resource value: 0x7f0502d4
			public const int textViewFontDesc = 2131034836;
			
			// aapt resource value: 0x7f0502d5
			public const int textViewFontSel = 2131034837;
			
			// aapt resource value: 0x7f0502d6
			public const int textViewHeading = 2131034838;
			
			// aapt resource value: 0x7f0502d7
			public const int textViewHelp = 2131034839;
			
			// aapt resource value: 0x7f0502d8
			public const int textViewHelpPoints = 2131034840;
			
			// aapt resource value: 0x7f0502d9
			public const int textViewHi = 2131034841;
			
			// aapt resource value: 0x7f0502da
			public const int textViewHisBeg = 2131034842;
			
			// aapt resource value: 0x7f0502db
			public const int textViewHisEnd = 2131034843;
			
			// aapt resource value: 0x7f0502dc
			public const int textViewHisMid = 2131034844;
			
			// aapt resource value: 0x7f0502dd
			public const int textViewHistory = 2131034845;
			
			// aapt resource value: 0x7f0502de
			public const int textViewIndemnity = 2131034846;
			
			// aapt resource value: 0x7f0502df
			public const int textViewIndemnityPoints = 2131034847;
			
			// aapt resource value: 0x7f0502e0
			public const int textViewIntellectual = 2131034848;
			
			// aapt resource value: 0x7f0502e1
			public const int textViewIntellectualPoints = 2131034849;
			
			// aapt resource value: 0x7f0502e2
			public const int textViewLastPara = 2131034850;
			
			// aapt resource value: 0x7f0502e3
			public const int textViewLicense = 2131034851;
			
			// aapt resource value: 0x7f0502e4
			public const int textViewLicensePoints = 2131034852;
			
			// aapt resource value: 0x7f0502e5
			public const int textViewLoading = 2131034853;
			
			// aapt resource value: 0x7f0502e6
			public const int textViewMenu = 2131034854;
			
			// aapt resource value: 0x7f0502e7
			public const int textViewMessage = 2131034855;
			
			// aapt resource value: 0x7f0502e8
			public const int textViewName = 2131034856;
			
			// aapt resource value: 0x7f0502e9
			public const int textViewNoHistory = 2131034857;
			
			// aapt resource value: 0x7f0502ea
			public const int textViewOff = 2131034858;
			
			// aapt resource value: 0x7f0502eb
			public const int textViewPayment = 2131034859;
			
			// aapt resource value: 0x7f0502ec
			public const int textViewPaymentDesc = 2131034860;
			
			// aapt resource value: 0x7f0502ed
			public const int textViewPaymentValue = 2131034861;
			
			// aapt resource value: 0x7f0502ee
			public const int textViewPrivacy = 2131034862;
			
			// aapt resource value: 0x7f0502ef
			public const int textViewPrivacyPoints = 2131034863;
			
			// aapt resource value: 0x7f0502f0
			public const int textViewRadioBtn1 = 2131034864;
			
			// aapt resource value: 0x7f0502f1
			public const int textViewRadioBtn10 = 2131034865;
			
			// aapt resource value: 0x7f0502f2
			public const int textViewRadioBtn11 = 2131034866;
			
			// aapt resource value: 0x7f0502f3
			public const int textViewRadioBtn12 = 2131034867;
			
			// aapt resource value: 0x7f0502f4
			public const int textViewRadioBtn13 = 2131034868;
			
			// aapt resource value: 0x7f050481
			public const int textViewRadioBtn14 = 2131035265;
			
			// aapt resource value: 0x7f0502f5
			public const int textViewRadioBtn15 = 2131034869;
			
			// aapt resource value: 0x7f0502f6
			public const int textViewRadioBtn16 = 2131034870;
			
			// aapt resource value: 0x7f0502f7
			public const int textViewRadioBtn17 = 2131034871;
			
			// aapt resource value: 0x7f0502f8
			public const int textViewRadioBtn18 = 2131034872;
			
			// aapt resource value: 0x7f0502f9
			public const int textViewRadioBtn19 = 2131034873;
			
			// aapt resource value: 0x7f0502fa
			public const int textViewRadioBtn2 = 2131034874;
			
			// aapt resource value: 0x7f0502fb
			public const int textViewRadioBtn20 = 2131034875;
			
			// aapt resource value: 0x7f0502fc
			public const int textViewRadioBtn21 = 2131034876;
			
			// aapt resource value: 0x7f0502fd
			public const int textViewRadioBtn22 = 2131034877;
			
			// aapt resource value: 0x7f0502fe
			public const int textViewRadioBtn23 = 2131034878;
			
			// aapt resource value: 0x7f0502ff
			public const int textViewRadioBtn24 = 2131034879;
			
			// aapt resource value: 0x7f050300
			public const int textViewRadioBtn25 = 2131034880;
			
			// aapt resource value: 0x7f050301
			public const int textViewRadioBtn26 = 2131034881;
			
			// aapt resource value: 0x7f050302
			public const int textViewRadioBtn27 = 2131034882;
			
			// aapt resource value: 0x7f050303
			public const int textViewRadioBtn28 = 2131034883;
			
			// aapt resource value: 0x7f050304
			public const int textViewRadioBtn29 = 2131034884;
			
			// aapt resource value: 0x7f050305
			public const int textViewRadioBtn3 = 2131034885;
			
			// aapt resource value: 0x7f050306
			public const int textViewRadioBtn30 = 2131034886;
			
			// aapt resource value: 0x7f050307
			public const int textViewRadioBtn31 = 2131034887;
			
			// aapt resource value: 0x7f050308
			public const int textViewRadioBtn32 = 2131034888;
			
			// aapt resource value: 0x7f050309
			public const int textViewRadioBtn33 = 2131034889;
			
			// aapt resource value: 0x7f05030a
			public const int textViewRadioBtn34 = 2131034890;
			
			// aapt resource value: 0x7f05030b
			public const int textViewRadioBtn35 = 2131034891;
			
			// aapt resource value: 0x7f05030c
			public const int textViewRadioBtn36 = 2131034892;
			
			// aapt resource value: 0x7f05030d
			public const int textViewRadioBtn37 = 2131034893;
			
			// aapt resource value: 0x7f05030e
			public const int textViewRadioBtn38 = 2131034894;
			
			// aapt resource value: 0x7f05030f
			public const int textViewRadioBtn39 = 2131034895;
			
			// aapt resource value: 0x7f050310
			public const int textViewRadioBtn4 = 2131034896;
			
			// aapt resource value: 0x7f050311
			public const int textViewRadioBtn40 = 2131034897;
			
			// aapt resource value: 0x7f050312
			public const int textViewRadioBtn41 = 2131034898;
			
			// aapt resource value: 0x7f050313
			public const int textViewRadioBtn42 = 2131034899;
			
			// aapt resource value: 0x7f050314
			public const int textViewRadioBtn43 = 2131034900;
			
			// aapt resource value: 0x7f050315
			public const int textViewRadioBtn44 = 2131034901;
			
			// aapt resource value: 0x7f050316
			public const int textViewRadioBtn45 = 2131034902;
			
			// aapt resource value: 0x7f050317
			public const int textViewRadioBtn46 = 2131034903;
			
			// aapt resource value: 0x7f050318
			public const int textViewRadioBtn47 = 2131034904;
			
			// aapt resource value: 0x7f050319
			public const int textViewRadioBtn48 = 2131034905;
			
			// aapt resource value: 0x7f05031a
			public const int textViewRadioBtn5 = 2131034906;
			
			// aapt resource value: 0x7f05031b
			public const int textViewRadioBtn6 = 2131034907;
			
			// aapt resource value: 0x7f05031c
			public const int textViewRadioBtn7 = 2131034908;
			
			// aapt resource value: 0x7f05031d
			public const int textViewRadioBtn8 = 2131034909;
			
			// aapt resource value: 0x7f05031e
			public const int textViewRadioBtn9 = 2131034910;
			
			// aapt resource value: 0x7f05031f
			public const int textViewRadioBtnD1 = 2131034911;
			
			// aapt resource value: 0x7f050320
			public const int textViewRadioBtnD10 = 2131034912;
			
			// aapt resource value: 0x7f050321
			public const int textViewRadioBtnD2 = 2131034913;
			
			// aapt resource value: 0x7f050322
			public const int textViewRadioBtnD3 = 2131034914;
			
			// aapt resource value: 0x7f050323
			public const int textViewRadioBtnD4 = 2131034915;
			
			// aapt resource value: 0x7f050324
			public const int textViewRadioBtnD5 = 2131034916;
			
			// aapt resource value: 0x7f050325
			public const int textViewRadioBtnD6 = 2131034917;
			
			// aapt resource value: 0x7f050326
			public const int textViewRadioBtnD7 = 2131034918;
			
			// aapt resource value: 0x7f050327
			public const int textViewRadioBtnD8 = 2131034919;
			
			// aapt resource value: 0x7f050328
			public const int textViewRadioBtnDepr1 = 2131034920;
			
			// aapt resource value: 0x7f050329
			public const int textViewRadioBtnDepr2 = 2131034921;
			
			// aapt resource value: 0x7f05032a
			public const int textViewRadioBtnDepr3 = 2131034922;
			
			// aapt resource value: 0x7f05032b
			public const int textViewRadioBtnDepr4 = 2131034923;
			
			// aapt resource value: 0x7f05032c
			public const int textViewRadioBtnDepr5 = 2131034924;
			
			// aapt resource value: 0x7f05032d
			public const int textViewRadioBtnDepr6 = 2131034925;
			
			// aapt resource value: 0x7f05032e
			public const int textViewRadioBtnDepr7 = 2131034926;
			
			// aapt resource value: 0x7f050482
			public const int textViewRadioBtnDepr8 = 2131035266;
			
			// aapt resource value: 0x7f050483
			public const int textViewRadioBtnDepr9 = 2131035267;
			
			// aapt resource value: 0x7f05032f
			public const int textViewRadioBtnF1 = 2131034927;
			
			// aapt resource value: 0x7f050330
			public const int textViewRadioBtnF2 = 2131034928;
			
			// aapt resource value: 0x7f050331
			public const int textViewRadioBtnF3 = 2131034929;
			
			// aapt resource value: 0x7f050332
			public const int textViewRadioBtnF4 = 2131034930;
			
			// aapt resource value: 0x7f050333
			public const int textViewRadioBtnF5 = 2131034931;
			
			// aapt resource value: 0x7f050334
			public const int textViewRadioBtnP1 = 2131034932;
			
			// aapt resource value: 0x7f050335
			public const int textViewRadioBtnP10 = 2131034933;
			
			// aapt resource value: 0x7f050336
			public const int textViewRadioBtnP11 = 2131034934;
			
			// aapt resource value: 0x7f050337
			public const int textViewRadioBtnP12 = 2131034935;
			
			// aapt resource value: 0x7f050338
			public const int textViewRadioBtnP13 = 2131034936;
			
			// aapt resource value: 0x7f050339
			public const int textViewRadioBtnP14 = 2131034937;
			
			// aapt resource value: 0x7f05033a
			public const int textViewRadioBtnP15 = 2131034938;
			
			// aapt resource value: 0x7f05033b
			public const int textViewRadioBtnP16 = 2131034939;
			
			// aapt resource value: 0x7f05033c
			public const int textViewRadioBtnP17 = 2131034940;
			
			// aapt resource value: 0x7f05033d
			public const int textViewRadioBtnP18 = 2131034941;
			
			// aapt resource value: 0x7f05033e
			public const int textViewRadioBtnP19 = 2131034942;
			
			// aapt resource value: 0x7f05033f
			public const int textViewRadioBtnP2 = 2131034943;
			
			// aapt resource value: 0x7f050340
			public const int textViewRadioBtnP20 = 2131034944;
			
			// aapt resource value: 0x7f050341
			public const int textViewRadioBtnP21 = 2131034945;
			
			// aapt resource value: 0x7f050342
			public const int textViewRadioBtnP22 = 2131034946;
			
			// aapt resource value: 0x7f050343
			public const int textViewRadioBtnP23 = 2131034947;
			
			// aapt resource value: 0x7f050344
			public const int textViewRadioBtnP24 = 2131034948;
			
			// aapt resource value: 0x7f050345
			public const int textViewRadioBtnP25 = 2131034949;
			
			// aapt resource value: 0x7f050346
			public const int textViewRadioBtnP26 = 2131034950;
			
			// aapt resource value: 0x7f050347
			public const int textViewRadioBtnP27 = 2131034951;
			
			// aapt resource value: 0x7f050348
			public const int textViewRadioBtnP28 = 2131034952;
			
			// aapt resource value: 0x7f050349
			public const int textViewRadioBtnP29 = 2131034953;
			
			// aapt resource value: 0x7f05034a
			public const int textViewRadioBtnP3 = 2131034954;
			
			// aapt resource value: 0x7f05034b
			public const int textViewRadioBtnP30 = 2131034955;
			
			// aapt resource value: 0x7f05034c
			public const int textViewRadioBtnP31 = 2131034956;
			
			// aapt resource value: 0x7f05034d
			public const int textViewRadioBtnP32 = 2131034957;
			
			// aapt resource value: 0x7f05034e
			public const int textViewRadioBtnP33 = 2131034958;
			
			// aapt resource value: 0x7f05034f
			public const int textViewRadioBtnP34 = 2131034959;
			
			// aapt resource value: 0x7f050350
			public const int textViewRadioBtnP35 = 2131034960;
			
			// aapt resource value: 0x7f050351
			public const int textViewRadioBtnP36 = 2131034961;
			
			// aapt resource value: 0x7f050352
			public const int textViewRadioBtnP37 = 2131034962;
			
			// aapt resource value: 0x7f050353
			public const int textViewRadioBtnP38 = 2131034963;
			
			// aapt resource value: 0x7f050354
			public const int textViewRadioBtnP39 = 2131034964;
			
			// aapt resource value: 0x7f050355
			public const int textViewRadioBtnP4 = 2131034965;
			
			// aapt resource value: 0x7f050356
			public const int textViewRadioBtnP40 = 2131034966;
			
			// aapt resource value: 0x7f050357
			public const int textViewRadioBtnP41 = 2131034967;
			
			// aapt resource value: 0x7f050358
			public const int textViewRadioBtnP42 = 2131034968;
			
			// aapt resource value: 0x7f050359
			public const int textViewRadioBtnP43 = 2131034969;
			
			// aapt resource value: 0x7f05035a
			public const int textViewRadioBtnP44 = 2131034970;
			
			// aapt resource value: 0x7f05035b
			public const int textViewRadioBtnP45 = 2131034971;
			
			// aapt resource value: 0x7f05035c
			public const int textViewRadioBtnP46 = 2131034972;
			
			// aapt resource value: 0x7f05035d
			public const int textViewRadioBtnP47 = 2131034973;
			
			// aapt resource value: 0x7f05035e
			public const int textViewRadioBtnP48 = 2131034974;
			
			// aapt resource value: 0x7f05035f
			public const int textViewRadioBtnP5 = 2131034975;
			
			// aapt resource value: 0x7f050360
			public const int textViewRadioBtnP6 = 2131034976;
			
			// aapt resource value: 0x7f050361
			public const int textViewRadioBtnP7 = 2131034977;
			
			// aapt resource value: 0x7f050362
			public const int textViewRadioBtnP8 = 2131034978;
			
			// aapt resource value: 0x7f050363
			public const int textViewRadioBtnP9 = 2131034979;
			
			// aapt resource value: 0x7f050364
			public const int textViewRadioBtnS1 = 2131034980;
			
			// aapt resource value: 0x7f050365
			public const int textViewRadioBtnS2 = 2131034981;
			
			// aapt resource value: 0x7f050366
			public const int textViewRadioBtnS3 = 2131034982;
			
			// aapt resource value: 0x7f050367
			public const int textViewRadioBtnT1 = 2131034983;
			
			// aapt resource value: 0x7f050368
			public const int textViewRadioBtnT2 = 2131034984;
			
			// aapt resource value: 0x7f050369
			public const int textViewRate = 2131034985;
			
			// aapt resource value: 0x7f05036a
			public const int textViewRegistered = 2131034986;
			
			// aapt resource value: 0x7f05036b
			public const int textViewResult = 2131034987;
			
			// aapt resource value: 0x7f05036c
			public const int textViewScroll = 2131034988;
			
			// aapt resource value: 0x7f05036d
			public const int textViewScrollDesc = 2131034989;
			
			// aapt resource value: 0x7f05036e
			public const int textViewScrollSel = 2131034990;
			
			// aapt resource value: 0x7f05036f
			public const int textViewSeparator = 2131034991;
			
			// aapt resource value: 0x7f050370
			public const int textViewSeparatorDesc = 2131034992;
			
			// aapt resource value: 0x7f050371
			public const int textViewSettings = 2131034993;
			
			// aapt resource value: 0x7f050372
			public const int textViewShare = 2131034994;
			
			// aapt resource value: 0x7f050373
			public const int textViewSounDesc = 2131034995;
			
			// aapt resource value: 0x7f050374
			public const int textViewSound = 2131034996;
			
			// aapt resource value: 0x7f050375
			public const int textViewTele = 2131034997;
			
			// aapt resource value: 0x7f050376
			public const int textViewTeleText = 2131034998;
			
			// aapt resource value: 0x7f050377
			public const int textViewTermsTitle = 2131034999;
			
			// aapt resource value: 0x7f050378
			public const int textViewTheme = 2131035000;
			
			// aapt resource value: 0x7f050379
			public const int textViewThemeDesc = 2131035001;
			
			// aapt resource value: 0x7f05037a
			public const int textViewThemeSel = 2131035002;
			
			// aapt resource value: 0x7f05037b
			public const int textViewToolTip = 2131035003;
			
			// aapt resource value: 0x7f05037c
			public const int textViewToolTipDesc = 2131035004;
			
			// aapt resource value: 0x7f05037d
			public const int textViewTooltip = 2131035005;
			
			// aapt resource value: 0x7f05037e
			public const int textViewTooltipCross = 2131035006;
			
			// aapt resource value: 0x7f05037f
			public const int textViewTooltipMain = 2131035007;
			
			// aapt resource value: 0x7f050380
			public const int textViewTri = 2131035008;
			
			// aapt resource value: 0x7f050381
			public const int textViewUpgrade = 2131035009;
			
			// aapt resource value: 0x7f050382
			public const int textViewUsagePara = 2131035010;
			
			// aapt resource value: 0x7f050383
			public const int textViewUsageTitle = 2131035011;
			
			// aapt resource value: 0x7f050384
			public const int textViewVersion = 2131035012;
			
			// aapt resource value: 0x7f050385
			public const int textViewVibrate = 2131035013;
			
			// aapt resource value: 0x7f050386
			public const int textViewVibrateDesc = 2131035014;
			
			// aapt resource value: 0x7f050387
			public const int themeBtnBack = 2131035015;
			
			// aapt resource value: 0x7f050388
			public const int themeRadioBtn1 = 2131035016;
			
			// aapt resource value: 0x7f050389
			public const int themeRadioBtn2 = 2131035017;
			
			// aapt resource value: 0x7f050484
			public const int title_aboutApp = 2131035268;
			
			// aapt resource value: 0x7f050485
			public const int title_template = 2131035269;
			
			// aapt resource value: 0x7f050486
			public const int topmargin = 2131035270;
			
			// aapt resource value: 0x7f050487
			public const int txt1 = 2131035271;
			
			// aapt resource value: 0x7f050488
			public const int txt2 = 2131035272;
			
			// aapt resource value: 0x7f050489
			public const int txt3 = 2131035273;
			
			// aapt resource value: 0x7f05048a
			public const int txt4 = 2131035274;
			
			// aapt resource value: 0x7f05048b
			public const int txt5 = 2131035275;
			
			// aapt resource value: 0x7f05048c
			public const int txtSettingsAbout = 2131035276;
			
			// aapt resource value: 0x7f05048d
			public const int txtSettingsFbk = 2131035277;
			
			// aapt resource value: 0x7f05048e
			public const int txtSettingsHistory = 2131035278;
			
			// aapt resource value: 0x7f05048f
			public const int txtSettingsRate = 2131035279;
			
			// aapt resource value: 0x7f050490
			public const int txtSettingsdecimals = 2131035280;
			
			// aapt resource value: 0x7f05038a
			public const int viewHorizLine = 2131035018;
			
			// aapt resource value: 0x7f05038b
			public const int viewHorizLine2 = 2131035019;
			
			// aapt resource value: 0x7f05038c
			public const int viewMainHorizLineSpace = 2131035020;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f060000
			public const int AboutUs = 2131099648;
			
			// aapt resource value: 0x7f06001b
			public const int AboutUsActivityLayout = 2131099675;
			
			// aapt resource value: 0x7f060001
			public const int AccountingYear = 2131099649;
			
			// aapt resource value: 0x7f06001c
			public const int alert_custom = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int alert_error = 2131099677;
			
			// aapt resource value: 0x7f06001e
			public const int alert_permission = 2131099678;
			
			// aapt resource value: 0x7f060002
			public const int BlackTheme = 2131099650;
			
			// aapt resource value: 0x7f06001f
			public const int BusyPopLayout = 2131099679;
			
			// aapt resource value: 0x7f060020
			public const int BusyPopLayoutWhite = 2131099680;
			
			// aapt resource value: 0x7f060003
			public const int Compound = 2131099651;
			
			// aapt resource value: 0x7f060021
			public const int compoundingLayout = 2131099681;
			
			// aapt resource value: 0x7f060004
			public const int Decimal = 2131099652;
			
			// aapt resource value: 0x7f060022
			public const int DecimalActivity = 2131099682;
			
			// aapt resource value: 0x7f060005
			public const int Depreciation = 2131099653;
			
			// aapt resource value: 0x7f060023
			public const int DepreciationScreen = 2131099683;
			
			// aapt resource value: 0x7f060006
			public const int dialogAlert = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int dialogError = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int dialogPermission = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int dialogUpgrade = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int Font = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int History = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int Home = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int listviewItem = 2131099661;
			
			// aapt resource value: 0x7f060024
			public const int Main = 2131099684;
			
			// aapt resource value: 0x7f060025
			public const int MainLight = 2131099685;
			
			// aapt resource value: 0x7f06000e
			public const int Payment = 2131099662;
			
			// aapt resource value: 0x7f060026
			public const int PaymentLayout = 2131099686;
			
			// aapt resource value: 0x7f060027
			public const int Popup = 2131099687;
			
			// aapt resource value: 0x7f06000f
			public const int popupMenuAboutUs = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int popupMenuHistory = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int popupMenuSettings = 2131099665;
			
			// aapt resource value: 0x7f060012
			public const int ScrollThumb = 2131099666;
			
			// aapt resource value: 0x7f060028
			public const int Scroll_Thumb = 2131099688;
			
			// aapt resource value: 0x7f060013
			public const int Settings = 2131099667;
			
			// aapt resource value: 0x7f060014
			public const int shadeBusy1 = 2131099668;
			
			// aapt resource value: 0x7f060015
			public const int shadeBusyB = 2131099669;
			
			// aapt resource value: 0x7f060016
			public const int Test = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int Theme = 2131099671;
			
			// aapt resource value: 0x7f060018
			public const int tooltip = 2131099672;
			
			// aapt resource value: 0x7f060019
			public const int tooltipw = 2131099673;
			
			// aapt resource value: 0x7f060029
			public const int TrigBtnPopHis = 2131099689;
			
			// aapt resource value: 0x7f06002a
			public const int TrigramMenuPopUP = 2131099690;
			
			// aapt resource value: 0x7f06001a
			public const int WhiteTheme = 2131099674;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Raw
		{
			
			// aapt resource value: 0x7f070000
			public const int click2 = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int keypress_standard = 2131165185;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f080003
			public const int AboutUs = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int AboutUsDesc = 2131230724;
			
			// aapt resource value: 0x7f080000
			public const int ACos = 2131230720;
			
			// aapt resource value: 0x7f080005
			public const int Add = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int Advertise = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int AdvertisePoints = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int Amendment = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int AmendmentPoints = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int ApplicationName = 2131230730;
			
			// aapt resource value: 0x7f080001
			public const int ASin = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int ATan = 2131230722;
			
			// aapt resource value: 0x7f08000b
			public const int BEGEND = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int CBracket = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int CE = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int CF = 2131230734;
			
			// aapt resource value: 0x7f080010
			public const int Cos = 2131230736;
			
			// aapt resource value: 0x7f08000f
			public const int CPT = 2131230735;
			
			// aapt resource value: 0x7f080011
			public const int Cube = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int CubeRoot = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int DArrow = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int Dec = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int Defin = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int DefinPoints = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int Delete = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int Disclaimer = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int DisclaimerPoints = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int Divide = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int EF = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int Eight = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int Enter = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int Equal = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int Exponent = 2131230751;
			
			// aapt resource value: 0x7f080021
			public const int FirstPara = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int Five = 2131230754;
			
			// aapt resource value: 0x7f080023
			public const int Four = 2131230755;
			
			// aapt resource value: 0x7f080020
			public const int FV = 2131230752;
			
			// aapt resource value: 0x7f080024
			public const int Hello = 2131230756;
			
			// aapt resource value: 0x7f080025
			public const int Help = 2131230757;
			
			// aapt resource value: 0x7f080026
			public const int HelpPoints = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int History = 2131230759;
			
			// aapt resource value: 0x7f08002a
			public const int Indemnity = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int IndemnityPoints = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public const int Intellectual = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public const int IntellectualPoints = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int Inverse = 2131230766;
			
			// aapt resource value: 0x7f080028
			public const int IRR = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int IYr = 2131230761;
			
			// aapt resource value: 0x7f08002f
			public const int LastPara = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int License = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int LicensePoints = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int Ln = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int Log = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int Minus = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int Mirr = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int Multiply = 2131230774;
			
			// aapt resource value: 0x7f080038
			public const int Nine = 2131230776;
			
			// aapt resource value: 0x7f080037
			public const int NPV = 2131230775;
			
			// aapt resource value: 0x7f080039
			public const int Number = 2131230777;
			
			// aapt resource value: 0x7f08003a
			public const int OBracket = 2131230778;
			
			// aapt resource value: 0x7f08003b
			public const int One = 2131230779;
			
			// aapt resource value: 0x7f08003c
			public const int OpenPara = 2131230780;
			
			// aapt resource value: 0x7f080040
			public const int Per = 2131230784;
			
			// aapt resource value: 0x7f08003d
			public const int PMT = 2131230781;
			
			// aapt resource value: 0x7f080041
			public const int Precision = 2131230785;
			
			// aapt resource value: 0x7f080042
			public const int Privacy = 2131230786;
			
			// aapt resource value: 0x7f080043
			public const int PrivacyPoints = 2131230787;
			
			// aapt resource value: 0x7f08003e
			public const int PV = 2131230782;
			
			// aapt resource value: 0x7f08003f
			public const int PYR = 2131230783;
			
			// aapt resource value: 0x7f080044
			public const int Root = 2131230788;
			
			// aapt resource value: 0x7f080045
			public const int Settings1 = 2131230789;
			
			// aapt resource value: 0x7f080046
			public const int Seven = 2131230790;
			
			// aapt resource value: 0x7f080047
			public const int Sign = 2131230791;
			
			// aapt resource value: 0x7f080048
			public const int Sin = 2131230792;
			
			// aapt resource value: 0x7f080049
			public const int Six = 2131230793;
			
			// aapt resource value: 0x7f08004a
			public const int Square = 2131230794;
			
			// aapt resource value: 0x7f08004b
			public const int SquareRoot = 2131230795;
			
			// aapt resource value: 0x7f08004c
			public const int Summation = 2131230796;
			
			// aapt resource value: 0x7f08004d
			public const int Tan = 2131230797;
			
			// aapt resource value: 0x7f08004e
			public const int Tenx = 2131230798;
			
			// aapt resource value: 0x7f08004f
			public const int Terms = 2131230799;
			
			// aapt resource value: 0x7f080050
			public const int Three = 2131230800;
			
			// aapt resource value: 0x7f080051
			public const int Two = 2131230801;
			
			// aapt resource value: 0x7f080052
			public const int UArrow = 2131230802;
			
			// aapt resource value: 0x7f080053
			public const int XPowerY = 2131230803;
			
			// aapt resource value: 0x7f080056
			public const int xxSmalltextAllCaps = 2131230806;
			
			// aapt resource value: 0x7f080057
			public const int xxSmalltextColorB = 2131230807;
			
			// aapt resource value: 0x7f080058
			public const int xxSmalltextColorG = 2131230808;
			
			// aapt resource value: 0x7f080059
			public const int xxSmalltextColorR = 2131230809;
			
			// aapt resource value: 0x7f08005a
			public const int xxSmalltextSize = 2131230810;
			
			// aapt resource value: 0x7f080054
			public const int Zero = 2131230804;
			
			// aapt resource value: 0x7f080055
			public const int ZeroZero = 2131230805;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f090000
			public const int AlertDialog = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int AppTheme = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int AppThemeSettings = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int DropDownStyle = 2131296259;
			
			// aapt resource value: 0x7f090026
			public const int MyActionBar = 2131296294;
			
			// aapt resource value: 0x7f090004
			public const int PopupMenu = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int PopupMenuText = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int PopupMenuTextLarge = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int PopupMenuTextSmall = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int PopupWindow = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int Radio = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int RadioTheme = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int SwitchStyle = 2131296267;
			
			// aapt resource value: 0x7f090027
			public const int TrigramMenuAnimationStyle = 2131296295;
			
			// aapt resource value: 0x7f09000c
			public const int btn_textfontBlack = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int btn_textfontBold = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int btn_textfontBoldItalic = 2131296270;
			
			// aapt resource value: 0x7f09000f
			public const int btn_textfontCondLight = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int btn_textfontCondensed = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int btn_textfontLight = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int btn_textfontLightItalic = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int btn_textfontMedium = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int btn_textfontMediumItalic = 2131296276;
			
			// aapt resource value: 0x7f090015
			public const int btn_textfontNormal = 2131296277;
			
			// aapt resource value: 0x7f090016
			public const int btn_textfontRegular = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int btn_textfontThin = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int button_funcnew = 2131296280;
			
			// aapt resource value: 0x7f090019
			public const int button_padnew = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int image_Settings = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int numberPickerText = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int text_settings = 2131296284;
			
			// aapt resource value: 0x7f09001d
			public const int textview_Err = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int textview_Exp = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public const int textview_ExpAmber = 2131296287;
			
			// aapt resource value: 0x7f090020
			public const int textview_Formula = 2131296288;
			
			// aapt resource value: 0x7f090021
			public const int textview_FormulaAmber = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int textview_Main = 2131296290;
			
			// aapt resource value: 0x7f090023
			public const int textview_MainAmber = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int textview_Top = 2131296292;
			
			// aapt resource value: 0x7f090025
			public const int textview_TopAmber = 2131296293;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
