using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using VelbeVel;
using CalNew.Animations;
using System;

namespace CalNew
{
    public partial class MainActivity : Activity
    {
		#region Financial Function Button Events

		/// <summary>
		/// Every finance key follows the same order: animation, vibration, sound, CE restore, then
		/// teletext, tooltip and FinFunction. FinFunction decides how the next main-pad input is
		/// treated.
		/// </summary>
		private void IRRBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(IRRBtn,true); // Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp); // Vibrate on click
				SettingsUtil.SoundOnOff(this,HomeActivity.configApp, IRRBtn); //Sound on click
				CEBtnTextRestore(); // restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.Irr).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.Irr).ToString()]);
				//Finfunction variable changed to EnumFinfunction.IRR to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.Irr;

			}
			catch (Exception ex)
			{
				// Any exception from the steps above, including a failed Statements or
				// Descriptions lookup, is passed to RaiseError instead of escaping the click.
				RaiseError(ex);
			}
		}

		/// <summary>
		/// The teletext for cash flows is looked up by enum name, while its tooltip is looked up by
		/// the enum's number. Both keys must exist.
		/// </summary>
		private void CFBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(CFBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this,HomeActivity.configApp, CFBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				FinFunction = EnumFinFunctions.Cf; //Finfunction variable changed to EnumFinfunction.cf to handled accordingly on next input of Main pad for finance
				WorkSheetMode = EnumWorkSheetModes.Cashflows;//worksheetmode changed to worksheet to able to show WorkSheetview
				// The key is the lowercased enum name plus "0", i.e. "cf0". This differs from the
				// numeric keys used for the worksheet functions.
				currentIndex = GetCurrentIndex((EnumFinFunctions.Cf.ToString().ToLower()) + 0.ToString());
				// CF++ puts the count from before the increment into the label, and the entries
				// key takes the same count, CF - 1. For example, CF = 0 shows "…0" plus
				// HISTORYEQUAL and the value of "cf0". Each press moves CF up by one. The stored
				// value is appended only while currentIndex is within entries; otherwise nothing
				// follows HISTORYEQUAL.
				ShowHideTeletxt(FinTeleTextStatements.Statements[EnumFinFunctions.Cf.ToString()] + CF++.ToString() + HISTORYEQUAL + (currentIndex <= entries.Count ? entries[(EnumFinFunctions.Cf.ToString().ToLower()) + (CF - 1).ToString()] : String.Empty));
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.Cf).ToString()]);
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void PMTBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(PMTBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, PMTBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.Pmt).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.Pmt).ToString()]);
				//Finfunction variable changed to EnumFinfunction.Pmt to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.Pmt;
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void FVBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(FVBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, FVBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.Fv).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.Fv).ToString()]);
				//Finfunction variable changed to EnumFinfunction.Fv to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.Fv;
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void PVBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(PVBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, PVBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.Pv).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.Pv).ToString()]);
				//Finfunction variable changed to EnumFinfunction.PV to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.Pv;
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void NPVBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(NPVBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, NPVBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.Npv).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.Npv).ToString()]);
				//Finfunction variable changed to EnumFinfunction.Npv to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.Npv;
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void IBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(IBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, IBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.IYr).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.IYr).ToString()]);
				//Finfunction variable changed to EnumFinfunction.IYr to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.IYr;
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void NBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(NBtn, true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, NBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.N).ToString()] + MainActivity.HISTORYEQUAL);
				//Finfunction variable changed to EnumFinfunction.N to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.N;
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.N).ToString()]);
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}

		/// <summary>
		/// The strip shows the stored payments-per-year value after HISTORYEQUAL.
		/// </summary>
		private void PYBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(PYBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, PYBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up with current payments per year
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.PYr).ToString()] + MainActivity.HISTORYEQUAL + FinanceCal.PY);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.PYr).ToString()]);
				//Finfunction variable changed to EnumFinfunction.PY to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.PYr;
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void BEGBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(BEGBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, BEGBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				// finmode toggled between beg and end
				FinMode = FinMode != EnumFinModes.Beg ? EnumFinModes.Beg : EnumFinModes.End;
				TextViewBegEnd.Text = (FinMode == EnumFinModes.Beg) ? "BGN" : EnumFinModes.End.ToString().ToUpper();
				BEGBtn.Text = (FinMode == EnumFinModes.Beg) ? EnumFinModes.End.ToString().ToUpper() : "BGN";
				// Keeps the calculator's flag in step with FinMode.
				FinanceCal.BEG = FinMode == EnumFinModes.Beg;
			}
			catch (Exception ex)
			{
                RaiseError(ex);
			}
		}

		private void DataBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(DataBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, DataBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				FinFunction = EnumFinFunctions.DataX; //Finfunction variable changed to EnumFinfunction.DataX to handled accordingly on next input of Main pad for finance
				WorkSheetMode = EnumWorkSheetModes.Data; // worksheetmode changed to worksheet to able to show WorkSheetview
				// A new object on every press, so earlier data entries are not kept in it.
				DataCal = new DataCalculation(); // DatgaCalculation object initialized to facilitate data calculation
				// The key starts with the character whose code point is DataX's numeric value (an
				// enum's GetHashCode returns its underlying value), followed by "0".
				// ConvertFromUtf32 throws for negative, surrogate-range or above-0x10FFFF values,
				// and that exception reaches RaiseError.
				currentIndex = GetCurrentIndex(Char.ConvertFromUtf32(EnumFinFunctions.DataX.GetHashCode()) + 0.ToString());
				// Same pattern as the cash-flow key: dataX is placed in the label before it is
				// incremented, and the entries key uses the incremented value. Every press
				// advances dataX by one.
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.DataX).ToString()] + dataX++.ToString() + HISTORYEQUAL + (currentIndex < entries.Count - 1 ? entries[Char.ConvertFromUtf32(EnumFinFunctions.DataX.GetHashCode()) + dataX.ToString()] : String.Empty));
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.DataX).ToString()]);
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}


		private void BreakEvnBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(BreakEvnBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, BreakEvnBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.BreakEvenVc).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.BreakEvenVc).ToString()]);
				//Finfunction variable changed to EnumFinfunction.BreakEvenVC to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.BreakEvenVc;
				WorkSheetMode = EnumWorkSheetModes.BreakEven; // WorkSheet Mode changed
				// A new object on every press, so earlier break-even values are not kept.
				BreakEvenCal = new BreakEvenCalculation(); // BreakEvenCalculation objec tinitialized
				FillBreakEvenWorkSheet();// fill breakeven workSheet
				currentIndex = GetCurrentIndex(Convert.ToInt32(EnumFinFunctions.BreakEvenVc).ToString());
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void AmrtBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(AmrtBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, AmrtBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.AmrtP).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.AmrtP).ToString()]);
				//Finfunction variable changed to EnumFinfunction.AmrtP to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.AmrtP;
				WorkSheetMode = EnumWorkSheetModes.Amortization; //WorkSheetMode chagned
				// Rebuilt on every press with a reference to FinanceCal, so it works from the
				// calculator's current values.
				FinanceCal.Amortize = new Amortization(FinanceCal); // Amortization object instanciated with reference of FinanceCalculation object
				FillAmortWorkSheet();// fill amortize worksheet
				currentIndex = GetCurrentIndex(Convert.ToInt32(EnumFinFunctions.AmrtP).ToString());
			}
			catch(Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void BondBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(BondBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, BondBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.BondSDT).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.BondSDT).ToString()]);
				//Finfunction variable changed to EnumFinfunction.BondSDT to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.BondSDT;
				WorkSheetMode = EnumWorkSheetModes.Bond; // WorkSheetMode changed
				BondCal = new BondCalculation(); // Bond calculation object initialized
				FillBondWorkSheet(); // fill bond worksheet
				// Every press resets compounding to semiannual, the period to years and
				// BondCalculated to false, together with a new BondCalculation.
				bondCompounding = EnumBondCompunding.SemiAnnual;// initilize semiannually for bond compounding
				bondPeriodType = EnumBondPeriod.ActualCountYear;// initilize Years for bond period type
				BondCalculated = false;// Bond Calculated set to false
				currentIndex = GetCurrentIndex(Convert.ToInt32(EnumFinFunctions.BondSDT).ToString());
			}
			catch(Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void NomBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(NomBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, NomBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.Nom).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.Nom).ToString()]);
				//Finfunction variable changed to EnumFinfunction.Nom to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.Nom;
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void DeprBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(DeprBtn, true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, DeprBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				// Must come before the teletext, because the strip shows DeprecCal.DeprMethod.
				// Each press builds a new object from the configured accounting year and convention.
				DeprecCal = new DepreciationCalculation(HomeActivity.configApp.accountingYear); //Depreciation Calculation object instanciated with accountingYear
				DeprecCal.DepreConvention = HomeActivity.configApp.depreciationConv; // the convention chosen in settings
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.DeprMethod).ToString()] + (MainActivity.HISTORYEQUAL) + DeprecCal.DeprMethod);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.DeprMethod).ToString()]);
				//Finfunction variable changed to EnumFinfunction.DeprMethod to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.DeprMethod;
				WorkSheetMode = EnumWorkSheetModes.Depreciation; //WorkSheetMode changed
				FillDepreciationWorkSheet(); // fill depreciation workSheet
				currentIndex = GetCurrentIndex(Convert.ToInt32(EnumFinFunctions.DeprMethod).ToString());
			}
			catch(Exception ex)
			{
				RaiseError(ex);
			}
		}

		/// <summary>
		/// The strip shows the stored FinanceCal.CY value after HISTORYEQUAL.
		/// </summary>
		private void CYBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(CYBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, CYBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.CYr).ToString()] + (MainActivity.HISTORYEQUAL) + FinanceCal.CY);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.CYr).ToString()]);
				//Finfunction variable changed to EnumFinfunction.CY to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.CYr;
			}
			catch (Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void MIRRBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(MIRRBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, MIRRBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.Mirr).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.Mirr).ToString()]);
				//Finfunction variable changed to EnumFinfunction.MIRR to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.Mirr;
			}
			catch(Exception ex)
			{
				RaiseError(ex);
			}
		}

		private void EFFBtn_Click(object sender, EventArgs e)
		{
			try
			{
				ShowRoundCircle(EFFBtn,true);// Round animation shows up on click
				SettingsUtil.VibrateOnOff(this, HomeActivity.configApp);// Vibrate on click
				SettingsUtil.SoundOnOff(this, HomeActivity.configApp, EFFBtn);//Sound on click
				CEBtnTextRestore();// restore text of CE button
				//teletext shows up
				ShowHideTeletxt(FinTeleTextStatements.Statements[Convert.ToInt32(EnumFinFunctions.Eff).ToString()] + MainActivity.HISTORYEQUAL);
				//tooltip handled on CT hold
				Showtooltip(FinTeleTextStatements.Descriptions[Convert.ToInt32(EnumFinFunctions.Eff).ToString()]);
				//Finfunction variable changed to EnumFinfunction.EFF to handled accordingly on next input of Main pad for finance
				FinFunction = EnumFinFunctions.Eff;
			}
			catch(Exception ex)
			{
				RaiseError(ex);
			}
		}
		#endregion


        /// <summary>
        /// To handle rounded animation shows on pressing number
        /// </summary>
        /// <param name="button">Button to show animation for</param>
        /// <param name="fin">true is finacial; false if is number</param>
        public void ShowRoundCircle(Button button,bool fin=false)
		{
			AnimationDrawable roundedAnim;
			Drawable imgDrawable;
			if(!fin)
			{
				roundedAnim = new NumBtnAnimationDrawable(this, HomeActivity.configApp.theme.ToString());
				imgDrawable = HomeActivity.configApp.theme.ToString().Equals("Black") ? GetDrawable(Resource.Drawable.btn_circle_rever) : GetDrawable(Resource.Drawable.btn_circle_orig);
			}
            else
			{
				roundedAnim = new FinBtnAnimationDrawable(this, HomeActivity.configApp.theme.ToString());
				imgDrawable = HomeActivity.configApp.theme.ToString().Equals("Black") ? GetDrawable(Resource.Drawable.fin_btn_circle_reverse) : GetDrawable(Resource.Drawable.fin_btn_circle_orig);
			}
            // A new drawable is set as the background on each press. The Black theme uses the
            // reversed circle resources.
            button.SetBackgroundDrawable(roundedAnim);
			if (roundedAnim.IsRunning)
			{
				roundedAnim.Stop();
				roundedAnim.Start();
			}
			else
				roundedAnim.Start();
		}

        /// <summary>
        /// To handle ripple animation on sidebar buttons either Quit, UpdateToPRo, Settings or History linearLayout
        /// </summary>
        /// <param name="layout">linearLayout to be asigned</param>
        public void ShowRippleEffect(LinearLayout layout)
		{
			SideBarAnimationDrawable sideRippleAnim = new SideBarAnimationDrawable(this);
			// Each call installs a new ripple drawable as the background.
			layout.SetBackgroundDrawable(sideRippleAnim);
			
			if (sideRippleAnim.IsRunning)
			{
				sideRippleAnim.Stop();
				sideRippleAnim.Start();
			}
			else
				sideRippleAnim.Start();
		}

        /// <summary>
        /// To handle ripple animation effect on top four buttons
        /// </summary>
        /// <param name="button">buttons</param>
        public void ShowTopButtonRipple(Button button)
		{
			Color endColor;
			// The key is dimmed at once with normal weight. CE uses fixed end colours for each
			// theme, while the other top keys take the matching pad colour.
			if (button.Id == Resource.Id.CEBtn)
			{
				button.SetTextColor(Android.Graphics.Color.Gray);
				button.SetTypeface(roboRegular, TypefaceStyle.Normal);
				if (HomeActivity.configApp.theme == "Black")
					endColor = Color.ParseColor("#6B2712");
				else
					endColor = Color.ParseColor("#8B3318");
            }
			else if (button.Id == Resource.Id.DelBtn)
			{
				button.SetTextColor(Android.Graphics.Color.LightGray);
				button.SetTypeface(roboRegular, TypefaceStyle.Normal);
				endColor = Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme));
			}
			else if(button.Id == Resource.Id.OpenBracketBtn)
			{
				button.SetTextColor(Android.Graphics.Color.LightGray);
				button.SetTypeface(roboRegular, TypefaceStyle.Normal);
				endColor = Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme));
			}
			else if(button.Id == Resource.Id.CloseBracketBtn)
			{
				button.SetTextColor(Android.Graphics.Color.LightGray);
				button.SetTypeface(roboRegular, TypefaceStyle.Normal);
				endColor = Color.ParseColor(GetMatchingArthPadColor(HomeActivity.configApp.theme));
			}
			else
			{
				button.SetTextColor(Android.Graphics.Color.Gray);
				button.SetTypeface(roboRegular, TypefaceStyle.Normal);
				endColor = Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme));
			}
			// A Handler created without arguments posts to this thread's looper. After 1000 ms the
			// end colour and bold weight come back.
			Android.OS.Handler handler = new Android.OS.Handler();
			if(button.Id == Resource.Id.CEBtn)
			{
				handler.PostDelayed(() => {
					button.SetTextColor(endColor);
					button.SetTypeface(roboRegular, TypefaceStyle.Bold);
				},1000);
			}
			else
			{
				handler.PostDelayed(() => {
					button.SetTextColor(endColor);
					button.SetTypeface(roboRegular, TypefaceStyle.Bold);
				}, 1000);
			}
		}

		public void HideTopButtonRipple(Button button)
		{
			// Always uses the finance pad colour, whichever button is passed.
			button.SetTextColor(Color.ParseColor(GetMatchingFinPadColor(HomeActivity.configApp.theme)));
		}

        /// <summary>
        /// To handle showing and hiding of teletxt
        /// </summary>
        /// <param name="teleText">teletext (statments) to be set</param>
        public void ShowHideTeletxt(string teleText)
		{
			Android.Widget.LinearLayout.LayoutParams TextLayParams = (Android.Widget.LinearLayout.LayoutParams)LinTele.LayoutParameters;
			CustomValueAnimator anim = new CustomValueAnimator(LinTele, this);
			float from = TextLayParams.Weight, to;
			// A weight of 0 means the strip is hidden and 2.5 means it is fully shown. The strip
			// opens and closes by animating layout_weight over 400 ms.
			if (from == 0) // teletext is hidden, so show it
			{
				LinTele.Visibility = ViewStates.Visible;
				float tsize = ConfigurationUtil.GetTextSizeInDP(this, TextViewMain.TextSize);
				// The main text shrinks only when its size, converted to dp and rounded, equals
				// the base size textsize * mainFactor. An already reduced font is left alone.
				// fontChangeTimes counts each change.
				if (Convert.ToInt32(tsize) == Convert.ToInt32(textsize * mainFactor))
				{
					// Shrinks to 80%. For example, 50 px becomes 40 px.
					TextViewMain.Paint.TextSize = TextViewMain.TextSize * 0.8f;
					fontChangeTimes--;
				}
				TextViewExp.RequestLayout();
				to = 2.5f;
				TextViewTele.Text = teleText;
				anim.SetValues(PropertyValuesHolder.OfFloat("layout_weight", from, to));
				anim.SetDuration(400);
				anim.SetTarget(LinTele);
				anim.AddUpdateListener(anim);
				anim.Start();
			}
			else
			{
				// The strip is visible here, or partly visible while its weight is still
				// animating. Only the text before the first '=' is compared, so a value after the
				// '=' does not change the result.
				string[] teleParts = TextViewTele.Text.Split('=');
				string teleString1 = teleParts[0] + MainActivity.HISTORYEQUAL;
				string teleString2 = teleText.Split('=')[0] + MainActivity.HISTORYEQUAL;
				// Pressing the same key again closes the strip. A different key only swaps the
				// text, with no animation and no font change.
				if (teleString1.Equals(teleString2))
				{
					LinTele.Visibility = ViewStates.Gone;
					float finaltsize = TextViewMain.TextSize;
					float ScreenWidth = TextViewMain.Width;
					// Undoes the 0.8 shrink. For example, with a 40 px size and 10 characters, the
					// new size is 50 and the estimated width is 10 × 50 = 500. It is applied only
					// if 500 < 1.6 × view width, i.e. the view is wider than 312.5 px.
					// fontChangeTimes is incremented either way.
					float DisableFinalFactor = finaltsize / 0.8f;
					float dtextWidth = TextViewMain.Text.Length * DisableFinalFactor;
					if (dtextWidth < ScreenWidth * 1.6f)
						TextViewMain.Paint.TextSize = DisableFinalFactor;
					fontChangeTimes++;
					to = 0;
					TextViewExp.RequestLayout();
					anim.SetValues(PropertyValuesHolder.OfFloat("layout_weight", from, to));
					anim.SetDuration(400);
					anim.SetTarget(LinTele);
					anim.AddUpdateListener(anim);
					anim.Start();
				}
				else
				{
					TextViewTele.Text = teleText;
				}
			}
		}

		public void HideTeletxt()
		{
			Android.Widget.LinearLayout.LayoutParams TextLayParams = (Android.Widget.LinearLayout.LayoutParams)LinTele.LayoutParameters;
			CustomValueAnimator anim = new CustomValueAnimator(LinTele, this);
			float from = TextLayParams.Weight, to;
			// This branch runs only at exactly 2.5, so a strip that is hidden or still
			// mid-animation is left as it is.
			if (from == 2.5) // hide only if teletext is visible
			{
				LinTele.Visibility = ViewStates.Gone;
				float finaltsize = TextViewMain.TextSize;
				float ScreenWidth = TextViewMain.Width;
				// Same size restore and width limit as when the strip is closed in
				// ShowHideTeletxt.
				float DisableFinalFactor = finaltsize / 0.8f;
				float dtextWidth = TextViewMain.Text.Length * DisableFinalFactor;
				if (dtextWidth < ScreenWidth * 1.6f)
					TextViewMain.Paint.TextSize = DisableFinalFactor;
				fontChangeTimes++;
				to = 0;
				TextViewExp.RequestLayout();
				anim.SetValues(PropertyValuesHolder.OfFloat("layout_weight", from, to));
				anim.SetDuration(400);
				anim.SetTarget(LinTele);
				anim.AddUpdateListener(anim);
				anim.Start();
			}
		}


        /// <summary>
        /// To set tooltip with its description
        /// </summary>
        /// <param name="description">description</param>
        public void Showtooltip(string description)
		{
			long delay = 500;
			Handler handler = new Handler();
			if (HomeActivity.configApp.tooltip)
			{
				// The first tooltip appears after a 500 ms delay. Later tooltips for a different
				// text appear at once.
				if (tip == null)
				{
					tip = new TooltipCustom(ApplicationContext, this, LinUpper, description);
					handler.PostDelayed(tip, delay);
				}
				else
				{
					// A repeat of the same text dismisses a shown tooltip. If it has not appeared
					// yet, it is kept, so the pending delayed tooltip still shows.
					if (tip.tiptext.Text.Equals(description))
					{
						if (tip.isTooltipShown())
						{
							tip.dismissTooltip();
							tip = null;
						}
					}
					else
					{
						// An old tooltip that has not been shown yet is replaced without being
						// dismissed.
						if (tip.isTooltipShown())
						{
							tip.dismissTooltip();
							tip = null;
						}
						tip = new TooltipCustom(ApplicationContext, this, LinUpper, description);
						tip.showToolTip();
					}
				}
			}
		}

        /// <summary>
        /// To hide tooltip
        /// </summary>
        public void Hidetooltip()
		{
			if (tip != null)
			{
				// Only a tooltip already on screen is cleared. A pending one keeps its reference
				// in tip.
				if (tip.isTooltipShown())
				{
					tip.dismissTooltip();
					tip = null;
				}
			}
		}


        /// <summary>
        /// To handle Button Quit, Settings, UpdateToPro or History's Touch event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinQuit_Touch(object sender, View.TouchEventArgs e)
		{
			try
			{
				switch (e.Event.Action)
				{
					case MotionEventActions.Up:
						x2 = e.Event.GetX();
						// GetX is in pixels, so a leftward drag of more than 100 px closes the
						// menu instead of acting. An x1 of 0 counts as no drag, which makes a
						// press at x = 0 act as a tap.
						float deltaX = x1 == 0 ? 0 : x1 - x2;
						if (deltaX > 100)
						{
							HideTopMenu();
							x1 = x2 = 0;
						}
						else
						{
							// Resetting x1 to 0 means an Up with no recorded Down counts as a tap.
							x1 = x2 = 0;
							// History is written only when it is not empty. FinishAndRemoveTask
							// then ends the activity and removes its task from the recents list.
							if (HomeActivity.calHistory.Count > 0)
								HistoryItem.AddToHistoryFile(HomeActivity.calHistory, this);
							FinishAndRemoveTask();
						}
						break;
					case MotionEventActions.Down:
						ShowRippleEffect(LinQuit);
						x1 = e.Event.GetX();
						break;
				}
			}
			catch (Exception)
			{
			}
		}

		private void LinUpdateToPro_Touch(object sender, View.TouchEventArgs e)
		{
			try
			{
				switch (e.Event.Action)
				{
					case MotionEventActions.Up:
						x2 = e.Event.GetX();
						float deltaX = x1 == 0 ? 0 : x1 - x2;
						if (deltaX > 100)
						{
							HideTopMenu();
							x1 = x2 = 0;
						}
						else
						{
							x1 = x2 = 0;
							// History is written before the store page opens in another activity.
							if (HomeActivity.calHistory.Count > 0)
								HistoryItem.AddToHistoryFile(HomeActivity.calHistory, this);
							string link = "https://play.google.com/store/apps/details?id=net.android.pro";
							Intent intent = new Intent(Intent.ActionView);
							intent.SetData(Android.Net.Uri.Parse(link));
							StartActivity(intent);
						}
						break;
					case MotionEventActions.Down:
						ShowRippleEffect(LinUpdateToPro);
						x1 = e.Event.GetX();
						break;
				}
			}
			catch (Exception)
			{
			}
		}

		private void LinHistory_Touch(object sender, View.TouchEventArgs e)
		{
			try
			{
				switch (e.Event.Action)
				{
					case MotionEventActions.Up:
						x2 = e.Event.GetX();
						float deltaX = x1 == 0 ? 0 : x1 - x2;
						if (deltaX > 100)
						{
							HideTopMenu();
							x1 = x2 = 0;
						}
						else
						{
							x1 = x2 = 0;
							Intent intent = new Intent(this, typeof(HistoryActivity));
							StartActivity(intent);
						}
						break;
					case MotionEventActions.Down:
						ShowRippleEffect(LinHistory);
						x1 = e.Event.GetX();
						break;
				}
			}
			catch (Exception)
			{
			}
		}

		private void LinSettings_Touch(object sender, View.TouchEventArgs e)
		{
			try
			{
				switch (e.Event.Action)
				{
					case MotionEventActions.Up:
						x2 = e.Event.GetX();
						float deltaX = x1 == 0 ? 0 : x1 - x2;
						if (deltaX > 100)
						{
							HideTopMenu();
							x1 = x2 = 0;
						}
						else
						{
							x1 = x2 = 0;
							// History is written before the settings screen opens.
							if (HomeActivity.calHistory.Count > 0)
								HistoryItem.AddToHistoryFile(HomeActivity.calHistory, this);
							Intent intent = new Intent(this, typeof(SettingsActivity));
							StartActivity(intent);
						}
						break;
					case MotionEventActions.Down:
						ShowRippleEffect(LinSettings);
						x1 = e.Event.GetX();
						break;
				}
			}
			catch (Exception)
			{
			}
		}
		//End of swipe off Button Click Event
	}
}
