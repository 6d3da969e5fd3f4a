using System;
using System.Collections.Generic;
using VelbeVel;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using CalNew.Animations;

namespace CalNew
{
    [Activity(Label = "HistoryActivity",
       Theme = "@style/AppThemeSettings",
       ScreenOrientation = ScreenOrientation.Portrait,
       ParentActivity = typeof(MainActivity),
       LaunchMode = LaunchMode.SingleTask)]
    /// <summary>
    /// HistoryScreen shows history
    /// </summary>    
    public class HistoryActivity : Activity
    {
        /// <summary>
        /// The text view no history.
        /// </summary>
        TextView TextViewNoHistory;
        /// <summary>
        /// The text view action bar.
        /// </summary>
        TextView TextViewActionBar;

        /// <summary>
        /// The text1.
        /// </summary>
        TextView txt1;
        /// <summary>
        /// The text2.
        /// </summary>
        TextView txt2;
        /// <summary>
        /// The text3.
        /// </summary>
        TextView txt3;
        /// <summary>
        /// The text4.
        /// </summary>
        TextView txt4;
        /// <summary>
        /// The text5.
        /// </summary>
        TextView txt5;

        /// <summary>
        /// The rel history main.
        /// </summary>
        RelativeLayout RelHistoryMain;
        /// <summary>
        /// The lin history top.
        /// </summary>
        LinearLayout LinHistoryTop;
        /// <summary>
        /// The back image button.
        /// </summary>
        ImageButton BackImageBtn;
        /// <summary>
        /// The trigram button.
        /// </summary>
        Button TrigramBtn;
        /// <summary>
        /// The history list view.
        /// </summary>
        public static ListView HistoryListView;

        /// <summary>
        /// The history list.
        /// </summary>
        List<HistoryItem> historyList;
        /// <summary>
        /// The history adp.
        /// </summary>
        ListViewCustomAdapter historyAdp;
        /// <summary>
        /// The popup history.
        /// </summary>
        PopupMenu popupHistory;
        /// <summary>
        /// The popup window.
        /// </summary>
        PopupWindow popupWindow;

        /// <summary>
        /// The type face robo medium.
        /// </summary>
        Typeface roboMedium;
        /// <summary>
        /// The type face robo black.
        /// </summary>
        Typeface roboBlack;
        /// <summary>
        /// The type face robo light.
        /// </summary>
        Typeface roboLight;
        /// <summary>
        /// The type face robo regular.
        /// </summary>
        Typeface roboRegular;
        /// <summary>
        /// The type face robo thin.
        /// </summary>
        Typeface roboThin;
        /// <summary>
        /// The type face robo bold.
        /// </summary>
        Typeface roboBold;

        /// <summary>
        /// The initial load.
        /// </summary>
        public static bool initialLoad = true;
        /// <summary>
        /// The loading.
        /// </summary>
        bool loading = true;

        /// <summary>
        /// Pending entries from the calculator screen are written to the history file before
        /// binding, so the list read below includes them.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.History);

                //History Items
                if (HomeActivity.calHistory.Count > 0)
                    HistoryItem.AddToHistoryFile(HomeActivity.calHistory, this);
                
                BindControls();
            }
            catch (Exception ex)
            {
                ShowErrorAlert(ex);
            }
        }

        protected override void OnResume()
        {
            try
            {
                base.OnResume();
                // loading is cleared once the screen is resumed.
                loading = false;
            }
            catch (Exception ex)
            {
                ShowErrorAlert(ex);
            }
        }

        /// <summary>
        /// Binds the controls.
        /// </summary>
        void BindControls()
        {
            float scaleFactor = 1.0f;
            float textsize = HomeActivity.configApp.fontSize;
            int padding = HomeActivity.configApp.padding;

            roboMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            roboBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            roboLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            roboRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            roboThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            roboBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");

            RelHistoryMain = FindViewById<RelativeLayout>(Resource.Id.RelHistoryMain);

            TextViewActionBar = FindViewById<TextView>(Resource.Id.TextViewActionBar);
            TextViewActionBar.TextSize = textsize * scaleFactor;
            TextViewActionBar.SetTextColor(Color.White);
            TextViewActionBar.SetTypeface(roboRegular, TypefaceStyle.Normal);

            LinHistoryTop = FindViewById<LinearLayout>(Resource.Id.LinHistoryTop);
            
            TrigramBtn = FindViewById<Button>(Resource.Id.TrigramBtn);
            TrigramBtn.SetTextSize(Android.Util.ComplexUnitType.Px, textsize * scaleFactor);
            TrigramBtn.SetTextColor(Color.White);
            TrigramBtn.SetTypeface(roboRegular, TypefaceStyle.Bold);
            // The menu button label is a single Unicode character built from code point 8942.
            TrigramBtn.Text = char.ConvertFromUtf32(8942);
            TrigramBtn.Click += TrigramBtn_Click;

            BackImageBtn = FindViewById<ImageButton>(Resource.Id.BackImageBtn);
            BackImageBtn.Click += BackImageBtn_Click;

            TextViewNoHistory = FindViewById<TextView>(Resource.Id.TextViewNoHistory);
            TextViewNoHistory.Visibility = ViewStates.Gone;
            TextViewNoHistory.TextSize = HomeActivity.configApp.fontSize;
            TextViewNoHistory.SetTextColor(Color.Gray);
            TextViewNoHistory.SetTypeface(roboRegular, TypefaceStyle.Bold);

            popupHistory = new PopupMenu(this, TrigramBtn);

            HistoryListView = FindViewById<ListView>(Resource.Id.HistoryListView);
            HistoryListView.SetPadding(0, 0, 0, padding * 2);

            // The list shown always comes from the history file, not from the in-memory history.
            historyList = HistoryItem.GetHistoryItemFromFile(this);

            // With no saved entries no adapter is created, so historyAdp stays null; the
            // empty-history label is shown instead.
            if (historyList.Count > 0)
            {
                historyAdp = new ListViewCustomAdapter(this.ApplicationContext, this, historyList);
                historyAdp.textsize = HomeActivity.configApp.fontSize;
                HistoryListView.Adapter = historyAdp;

                historyAdp.ListClick += HistoryAdp_ListClick;
                HistoryListView.AnimationStart += HistoryListView_AnimationStart;
            }
            else
            {
                TextViewNoHistory.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Historys the adp list click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        public void HistoryAdp_ListClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Historys the list view item click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        void HistoryListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Historys the list view animation start.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        void HistoryListView_AnimationStart(object sender, Animation.AnimationStartEventArgs e)
        {            
        }

        void HistoryListView_ChildViewRemoved(object sender, ViewGroup.ChildViewRemovedEventArgs e)
        {
        }

        /// <summary>
        /// Historys the list view layout change.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        void HistoryListView_LayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
        }

        /// <summary>
        /// Backs the image button click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        void BackImageBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(BackImageBtn);
                this.Finish();
            }
            catch (Exception) { }
        }

        public override void OnBackPressed()
        {
            try
            {
                this.Finish();                
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Re-Bind reloads and refreshses ListView.
        /// </summary>
        void ReBind()
        {
            // ReBind empties the displayed list and shows the empty-history label; it runs after
            // WrapperHistoryClear as the second positive-button handler.
            Typeface roboMedium = Typeface.CreateFromAsset(Assets, "Roboto-Medium.ttf");
            Typeface roboBlack = Typeface.CreateFromAsset(Assets, "Roboto-Black.ttf");
            Typeface roboLight = Typeface.CreateFromAsset(Assets, "Roboto-Light.ttf");
            Typeface roboRegular = Typeface.CreateFromAsset(Assets, "Roboto-Regular.ttf");
            Typeface roboThin = Typeface.CreateFromAsset(Assets, "Roboto-Thin.ttf");
            Typeface roboBold = Typeface.CreateFromAsset(Assets, "Roboto-Bold.ttf");
            historyList.Clear();
            // historyAdp is only set when the list had entries on load, which is also the only
            // case where clearing is enabled in the menu.
            historyAdp.NotifyDataSetChanged();
            TextViewNoHistory = FindViewById<TextView>(Resource.Id.TextViewNoHistory);
            TextViewNoHistory.Visibility = ViewStates.Visible;
            TextViewNoHistory.TextSize = HomeActivity.configApp.fontSize;
            TextViewNoHistory.SetTextColor(Color.Gray);
            TextViewNoHistory.SetTypeface(roboRegular, TypefaceStyle.Bold);
        }

        /// <summary>
        /// Wrappers for history clear function calls.
        /// </summary>
        public void WrapperHistoryClear()
        {
            HistoryItem.ClearHistory(this);
        }

        /// <summary>
        /// No delete.
        /// </summary>
        public void NoDelete()
        {
        }

        /// <summary>
        /// Popups the history menu item click.
        /// </summary>
        void PopupHistory_MenuItemClick(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Handles the trigram button click.
        /// Uses PopupWindow and anchors from button on clicked
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        void TrigramBtn_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRoundCircle(TrigramBtn);
                LayoutInflater inflater =
                    LayoutInflater.From(this);                    

                // The menu button toggles: the first tap creates and shows the popup, the next tap
                // dismisses and releases it.
                if (popupWindow == null)
                {
                    // The horizontal offset is 0.925 minus 0.5 of the configured width; with a
                    // width of 1080 it is 999 - 540 = 459 pixels.
                    int x = Convert.ToInt32((((HomeActivity.configApp.width) * 0.925f) - (((HomeActivity.configApp.width) * (1.0 / 2)))));
                    int y = Convert.ToInt32((HomeActivity.configApp.height * 0.06f));

                    popupWindow =
                    new PopupWindow(this, null,
                            Resource.Attribute.popupMenuStyle);
                    popupWindow.ContentView =
                        inflater.Inflate(Resource.Layout.TrigBtnPopHis, null);
                    StyleTextView(popupWindow.ContentView);

                    popupWindow.OverlapAnchor = true;                
                    // The popup takes 40% of the configured height and half the configured width.
                    popupWindow.Height = Convert.ToInt32(HomeActivity.configApp.height * 0.40);
                    popupWindow.Width = Convert.ToInt32((HomeActivity.configApp.width * 0.50));
                    popupWindow.ShowAsDropDown(LinHistoryTop, x, y);
                    
                    // These flags are set after ShowAsDropDown.
                    popupWindow.Focusable = true;
                    popupWindow.Touchable = true;
                    popupWindow.OutsideTouchable = false;                    
                }
                else
                {
                    popupWindow.Dismiss();
                    popupWindow.Dispose();
                    popupWindow = null;                    
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sets the height of the list view.
        /// </summary>
        void SetListViewHeight()
        {
        }

        /// <summary>
        /// Shows the round circle drawable.
        /// Called from Trigram menu button.
        /// </summary>
        /// <param name="button">Button.</param>
        public void ShowRoundCircle(Button button)
        {
            AnimationDrawable annim = new ActionBarBtnAnimationDrawable(this);
            button.SetBackgroundDrawable(annim);
            if (annim.IsRunning)
            {
                annim.Stop();
                annim.Start();
            }
            else
                annim.Start();            
        }

        /// <summary>
        /// Shows the round circle DrawAble.
        /// Called from own back image button
        /// </summary>
        /// <param name="imgButton">Image button.</param>
        public void ShowRoundCircle(ImageButton imgButton)
        {
            AnimationDrawable annim = new ActionBarBackBtnAnimationDrawable(this);
            imgButton.Foreground = annim;
            if (annim.IsRunning)
            {
                annim.Stop();
                annim.Start();
            }
            else
                annim.Start();
        }

        /// <summary>
        /// Gets the popup menu resource id.
        /// </summary>
        /// <returns>The popup menu resource identifier.</returns>
        int GetPopupMenuResID()
        {
            int retID = 0;
            return retID;
        }

        /// <summary>
        /// Styles the text view.
        /// First find out --> use of text view
        /// Then render
        /// </summary>
        /// <param name="view">View.</param>
        void StyleTextView(View view)
        {
            float textsize = HomeActivity.configApp.fontSize;
            float scaleFactor = 0.8f;
            int padding = HomeActivity.configApp.padding;

            txt1 = view.FindViewById<TextView>(Resource.Id.txt1);
            txt1.TextSize = textsize * scaleFactor;
            txt1.SetTextColor(Color.DarkGray);
            txt1.SetTypeface(roboRegular, TypefaceStyle.Normal);            
            txt1.SetPadding(padding, 0, 0, 0);
            txt1.Click += Txt1_Click;
            // Clearing history is offered only when the file held entries at load time.
            if (historyList.Count > 0)
            {
                txt1.Enabled = true;                
            }
            else
                txt1.Enabled = false;

            txt2 = view.FindViewById<TextView>(Resource.Id.txt2);
            txt2.TextSize = textsize * scaleFactor;
            txt2.SetTextColor(Color.DarkGray);
            txt2.SetTypeface(roboRegular, TypefaceStyle.Normal);
            txt2.SetPadding(padding, 0, 0, 0);
            txt2.Click += Txt2_Click;
            
            txt3 = view.FindViewById<TextView>(Resource.Id.txt3);
            txt3.TextSize = textsize * scaleFactor;
            txt3.SetTextColor(Color.DarkGray);
            txt3.SetTypeface(roboRegular, TypefaceStyle.Normal);
            txt3.SetPadding(padding, 0, 0, 0);
            txt3.Click += Txt3_Click;

            txt4 = view.FindViewById<TextView>(Resource.Id.txt4);
            txt4.TextSize = textsize * scaleFactor;
            txt4.SetTextColor(Color.DarkGray);
            txt4.SetTypeface(roboRegular, TypefaceStyle.Normal);
            txt4.SetPadding(padding, 0, 0, 0);
            txt4.Click += Txt4_Click;

            txt5 = view.FindViewById<TextView>(Resource.Id.txt5);
            txt5.TextSize = textsize * scaleFactor;
            txt5.SetTextColor(Color.DarkGray);
            txt5.SetTypeface(roboRegular, TypefaceStyle.Normal);
            txt5.SetPadding(padding, 0, 0, 0);
            txt5.Click += Txt5_Click;
        }

        private void Txt5_Click(object sender, EventArgs e)
        {
            try
            {
                // Each menu item closes and releases the popup first, so the next menu-button tap
                // builds a fresh one.
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;

                string uri = "https://play.google.com/store/apps/details?id=net.android.pro";
                Intent browserIntent = new Intent(Intent.ActionView);
                browserIntent.SetData(Android.Net.Uri.Parse(uri));
                // to open link in a browser
                StartActivity(browserIntent);
            }
            catch (Exception) { }
        }

        void Txt4_Click(object sender, EventArgs e)
        {
            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;

                Intent newActIntent = new Intent(this, typeof(SettingsActivity));                
                this.StartActivity(newActIntent);
            }
            catch (Exception) { }
        }


        void Txt3_Click(object sender, EventArgs e)
        {
            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;

                string uri = "https://play.google.com/store/apps/details?id=net.android.pro";
                Intent browserIntent = new Intent(Intent.ActionView);
                browserIntent.SetData(Android.Net.Uri.Parse(uri));
                // to open link in a browser
                StartActivity(browserIntent);
            }
            catch (Exception) { }
        }

        void Txt2_Click(object sender, EventArgs e)
        {

            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;

                string uri = "https://play.google.com/store/apps/details?id=net.android.pro";
                Intent browserIntent = new Intent(Intent.ActionView);
                browserIntent.SetData(Android.Net.Uri.Parse(uri));
                // to open link in a browser
                StartActivity(browserIntent);
            }
            catch (Exception) { }
        }

        void Txt1_Click(object sender, EventArgs e)
        {
            try
            {
                popupWindow.Dismiss();
                popupWindow.Dispose();
                popupWindow = null;

                DialogCustom dialog = new DialogCustom(this);
                DialogCustom.PositiveClick handler =
                    new DialogCustom.PositiveClick(WrapperHistoryClear);
                DialogCustom.NegativeClick handler2 =
                    new DialogCustom.NegativeClick(NoDelete);

                dialog.positiveBtn = handler;
                // Both handlers run on confirm: the file is cleared first, then the visible list
                // is emptied.
                dialog.positiveBtn += ReBind;
                dialog.negativeBtn = handler2;
                // The confirmation dialog takes 85% of the configured width; a width of 1080 gives
                // 918 pixels.
                dialog.width =
                    Convert.ToInt32(((HomeActivity.configApp.width) / 10.0) * 8.5);
                dialog.textsize =
                    HomeActivity.configApp.fontSize;
                dialog.message = "Are you sure you want to clear history?";
                dialog.Show();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the user an error message with below structure
        /// Errrors with emails --> defined text
        /// For other errrors --> General text
        /// Explicitly passed with error message corresponding to the caller function
        /// </summary>
        /// <param name="ex">The exception.</param>
        public void ShowErrorAlert(Exception ex)
        {
            DialogError error = new DialogError(this, this);
            DialogError.PositiveClick handler = new DialogError.PositiveClick(QuitApp);
            error.positiveBtn = handler;

            if (ex is ExceptionNoEmail || ex is ExceptionEmailInvalid)
            {
                error.message = ex.Message;
            }
            else
                error.message = "An unexpected error has occured. Please check settings, app permissions or device memory";
            error.Show();
        }

        /// <summary>
        /// Handles the error dialog's positive button.
        /// </summary>
        void QuitApp()
        {
        }

        /// <summary>
        /// Shows the ripple effect grey.
        /// </summary>
        /// <param name="textView">Text view.</param>
        public void ShowRippleEffect(TextView textView)
        {
            AnimationDrawable annim = new SideBarAnimationDrawable(this);
            textView.SetBackgroundDrawable(annim);
            if (annim.IsRunning)
            {
                annim.Stop();
                annim.Start();
            }
            else
                annim.Start();
        }

        /// <summary>
        /// Sets the translate list view.
        /// </summary>
        /// <param name="bottom">Bottom.</param>
        /// <param name="delLayout">Del layout.</param>
        public void SetTranslateListView(int bottom, LinearLayout delLayout)
        {
            TranslateAnimation translation = new TranslateAnimation(0, 0, bottom, 0);

            AnimationSet animSet = new AnimationSet(false);
            animSet.AddAnimation(translation);
            // The slide lasts 9000 milliseconds and the view returns to its normal position when
            // it ends, since no fill is kept.
            animSet.Duration = 9000;
            animSet.RepeatCount = 0;
            animSet.FillAfter = false;
            animSet.FillBefore = false;
            animSet.FillEnabled = false;
            animSet.AnimationEnd += AnimSet_AnimationEnd;
            delLayout.StartAnimation(animSet);
        }

        /// <summary>
        /// Anims the set animation end.
        /// Updates list-view when list-view is empty
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        void AnimSet_AnimationEnd(object sender, Animation.AnimationEndEventArgs e)
        {
            HistoryListView.Animation = null;
            // Only when no entries remain does the list refresh and the empty-history label
            // appear.
            if (historyList.Count == 0)
            {
                historyList.Clear();
                historyAdp.NotifyDataSetChanged();
                TextViewNoHistory.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Gets the matching fin pad color for the theme.
        /// </summary>
        /// <returns>The matching fin pad color.</returns>
        /// <param name="themeName">Theme name.</param>
        string GetMatchingFinPadColor(string themeName)
        {
            // Only "Black" and "White" themes have a colour; any other name, including null,
            // returns an empty string.
            if (themeName == "Black")
                return "#F3A43E";
            else if (themeName == "White")
                return "#F48E0B";
            else
                return string.Empty;
        }
    }
}
