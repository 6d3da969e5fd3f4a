/*
 * Handles touch events on a button in the partial MainActivity, choosing its path by the sender's
 * resource Id and then by the motion action.
 */
using System;
using Android.App;
using Android.Widget;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Content.PM;
using VelbeVel;

namespace CalNew
{
    public partial class MainActivity : Activity
    {
        //---buttons click and touch events-------------------------------
        private void CPTBtn_Touch(object sender, View.TouchEventArgs e)
        {
            // The cast sits outside the try, so sender must be a Button; only the PSIBtn Id
            // reaches the action switch.
            if (((Button)sender).Id == Resource.Id.PSIBtn)
            {
                try
                {
                    // Only Down and Up are matched, so other actions such as Move pass through the
                    // switch untouched.
                    switch (e.Event.Action)
                    {
                        case MotionEventActions.Down:
                            if (FinFunction == EnumFinFunctions.IYr || FinFunction == EnumFinFunctions.Irr)
                            {
                            }
                            break;
                        case MotionEventActions.Up:

                            break;
                    }
                }
                catch (Exception ex)
                { }
            }
        }
    }
}
