// Stand-in for the Android framework (Mono.Android): not Android itself, just what the app calls.
using System;

namespace Android.App
{
    public class Activity
    {
    }
}
