/*
 * Drives the plug-in layer once from the command line. It parses a vendor and three option values,
 * hooks console printers onto the utility's static events, then builds and shows an advert, pushes
 * the three options, fires the options and settings requests and prints the device capabilities.
 * The listeners are attached before the setter and request calls so that any notification those
 * calls raise gets printed. A purchase reply is captured by event handlers into a local and
 * printed, falling back to "none" when no handler ran, and the remaining calls are made only to
 * show that they return.
 */
using System;
using System.Globalization;
using AlsaRel;

// Plays the game script's part: takes an advert vendor, sound volume, music volume and lean
// sensitivity from the command line and prints what the plug-in layer gives back.
class Program
{
    static int Main(string[] args)
    {
        // A wrong argument count exits with code 2 before anything in the plug-in layer is
        // touched.
        if (args.Length != 4)
        {
            Console.Error.WriteLine("usage: example VENDOR SOUND MUSIC LEAN   (VENDOR: PubCenter, Admob or a number)");
            return 2;
        }
        // Enum.Parse ignores case and also accepts a numeric string, so "7" yields an undefined
        // AdVendor value instead of failing, while an unmatched name throws.
        var vendor = (AVAdvertFactory.AdVendor)Enum.Parse(typeof(AVAdvertFactory.AdVendor), args[0], true);
        // The invariant culture makes "0.5" parse the same way on any machine locale; a malformed
        // number throws FormatException and ends the run.
        float sound = float.Parse(args[1], CultureInfo.InvariantCulture);
        float music = float.Parse(args[2], CultureInfo.InvariantCulture);
        float lean = float.Parse(args[3], CultureInfo.InvariantCulture);

        AVWindowsPhoneUtility.OnSoundVolumeChanged += v => Console.WriteLine("sound volume changed: " + v.ToString(CultureInfo.InvariantCulture));
        AVWindowsPhoneUtility.OnMusicVolumeChanged += v => Console.WriteLine("music volume changed: " + v.ToString(CultureInfo.InvariantCulture));
        AVWindowsPhoneUtility.OnLeanSensitivityChanged += v => Console.WriteLine("lean sensitivity changed: " + v.ToString(CultureInfo.InvariantCulture));
        AVWindowsPhoneUtility.onOptionsPressed += () => Console.WriteLine("options pressed");
        AVWindowsPhoneUtility.OnSettingsRequested += () => Console.WriteLine("settings requested");

        INetworkAdapter adapter = AVAdvertFactory.CreateAdvertAdapter(vendor);
        adapter.Initialize();
        adapter.ShowAdvert();
        Console.WriteLine("advert: " + adapter.GetType().Name + ", height " + adapter.GetAdvertHeight());

        AVWindowsPhoneUtility.SetSoundVolume(sound);
        AVWindowsPhoneUtility.SetMusicVolume(music);
        AVWindowsPhoneUtility.SetLeanSensitivity(lean);
        AVWindowsPhoneUtility.OptionsPressed();
        AVWindowsPhoneUtility.RequestSettings();

        Console.WriteLine("touchscreen: " + AVWindowsPhoneUtility.HasTouchscreen()
            + ", keyboard: " + AVWindowsPhoneUtility.HasKeyboard()
            + ", accelerometer: " + AVWindowsPhoneUtility.HasAccelerometer());

        // The reply stays null unless a purchase event fires synchronously inside RequestPurchase,
        // because it is read straight after that call.
        string reply = null;
        AVWP8InAppPurchase purchase = AVWP8InAppPurchase.Instance;
        purchase.OnInAppPurchaseSuccess += data => reply = "success " + data;
        purchase.OnInAppPurchaseFailed += data => reply = "failed " + data;
        purchase.OnInAppPurchaseDataReceived += data => reply = "data " + data;
        purchase.RequestPurchase("coins_100");
        Console.WriteLine("purchase reply: " + (reply ?? "none"));

        FB.Login();
        Console.WriteLine("facebook logged in: " + FB.IsLoggedIn() + ", access token: \"" + FB.GetAccessToken() + "\"");

        Flurry.Init("example-key");
        Flurry.TrackEvent("level_start", false, new FlurryParameter[0]);
        AVFlurryWindowsPhone.OnApplicationLaunched();
        AVGoogleAnalytics.LogPageView("menu");
        new AVNotifications().SetNotificationScheduled();
        Metro.Log("example done");
        AVWindowsPhoneUtility.DebugLog("example", "done");
        Console.WriteLine("silent calls returned");
        return 0;
    }
}
