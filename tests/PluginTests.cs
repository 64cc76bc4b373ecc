/*
 * Pins down what the plug-in layer observably does on a desktop run: how the advert factory maps
 * vendors, that the purchase object stays silent, the order in which option setters store and
 * notify, the request events, the capability flags and the logged-out FB results. The events these
 * tests listen to are static or held by the shared purchase instance, so they outlive any single
 * test. Each subscribing test therefore removes its handlers in a finally block, so that a failed
 * assertion cannot leave a handler behind for a later test to trigger.
 */
using System;
using System.Collections.Generic;
using AlsaRel;
using Xunit;

// The classes under test keep static events, so every test removes its listeners before it ends.
public class PluginTests
{
    [Fact]
    public void AdvertFactoryGivesANewAdapterOfTheVendorAndFallsBackToPubCenter()
    {
        INetworkAdapter pubCenter = AVAdvertFactory.CreateAdvertAdapter(AVAdvertFactory.AdVendor.PubCenter);
        INetworkAdapter admob = AVAdvertFactory.CreateAdvertAdapter(AVAdvertFactory.AdVendor.Admob);
        // Casting 7 gives a value outside the named vendors, which exercises the factory's
        // fallback branch.
        INetworkAdapter unknown = AVAdvertFactory.CreateAdvertAdapter((AVAdvertFactory.AdVendor)7);

        Assert.IsType<PubCenterAdapter>(pubCenter);
        Assert.IsType<AdmobAdapter>(admob);
        Assert.IsType<PubCenterAdapter>(unknown);
        // NotSame shows that the factory builds a fresh adapter on each call instead of caching
        // one.
        Assert.NotSame(pubCenter, AVAdvertFactory.CreateAdvertAdapter(AVAdvertFactory.AdVendor.PubCenter));
        Assert.Equal(0, pubCenter.GetAdvertHeight());
        Assert.Equal(0, admob.GetAdvertHeight());
    }

    [Fact]
    public void InAppPurchaseIsOneSharedObjectThatNeverReplies()
    {
        AVWP8InAppPurchase purchase = AVWP8InAppPurchase.Instance;
        Assert.Same(purchase, AVWP8InAppPurchase.Instance);

        var replies = new List<string>();
        // One recorder is subscribed to all three events, so a reply of any kind lands in the same
        // list.
        InAppPurchaseDelegate record = data => replies.Add(data);
        purchase.OnInAppPurchaseSuccess += record;
        purchase.OnInAppPurchaseFailed += record;
        purchase.OnInAppPurchaseDataReceived += record;
        try
        {
            purchase.RequestPurchase("coins");
            purchase.RequestPurchasePrices();
            purchase.RestorePurchases();
            // An empty list after all three calls means none of them raised an event
            // synchronously.
            Assert.Empty(replies);
        }
        finally
        {
            purchase.OnInAppPurchaseSuccess -= record;
            purchase.OnInAppPurchaseFailed -= record;
            purchase.OnInAppPurchaseDataReceived -= record;
        }
    }

    [Fact]
    public void EachOptionIsStoredBeforeItsListenerRunsAndNotifiedOnEveryCall()
    {
        var seen = new List<string>();
        // Each handler records both the argument it got and the property as read at that moment,
        // so an entry such as "lean 2 2" holds only if the setter stores the value before raising
        // the event.
        AVWindowsPhoneUtility.OptionChangedDelegate lean = v => seen.Add("lean " + v + " " + AVWindowsPhoneUtility.LeanSensitivity);
        AVWindowsPhoneUtility.OptionChangedDelegate sound = v => seen.Add("sound " + v + " " + AVWindowsPhoneUtility.SoundVolume);
        AVWindowsPhoneUtility.OptionChangedDelegate music = v => seen.Add("music " + v + " " + AVWindowsPhoneUtility.MusicVolume);
        AVWindowsPhoneUtility.OnLeanSensitivityChanged += lean;
        AVWindowsPhoneUtility.OnSoundVolumeChanged += sound;
        AVWindowsPhoneUtility.OnMusicVolumeChanged += music;
        try
        {
            // A second pass with unchanged values checks that a notification is still raised when
            // the value stays the same.
            for (int i = 0; i < 2; i++)
            {
                AVWindowsPhoneUtility.SetLeanSensitivity(2);
                AVWindowsPhoneUtility.SetSoundVolume(3);
                AVWindowsPhoneUtility.SetMusicVolume(4);
            }
            Assert.Equal(new[] { "lean 2 2", "sound 3 3", "music 4 4", "lean 2 2", "sound 3 3", "music 4 4" }, seen);
        }
        finally
        {
            AVWindowsPhoneUtility.OnLeanSensitivityChanged -= lean;
            AVWindowsPhoneUtility.OnSoundVolumeChanged -= sound;
            AVWindowsPhoneUtility.OnMusicVolumeChanged -= music;
        }
    }

    [Fact]
    public void OptionsAndSettingsRequestsReachListenersAndAreSilentWithoutThem()
    {
        // These calls come before any subscription, so they check that raising with no listeners
        // does not throw.
        AVWindowsPhoneUtility.OptionsPressed();
        AVWindowsPhoneUtility.RequestSettings();

        var seen = new List<string>();
        AVWindowsPhoneUtility.OnOptionsPressed pressed = () => seen.Add("options");
        // OnSettingsRequested takes a plain Action, whereas onOptionsPressed needs its own
        // delegate type.
        Action settings = () => seen.Add("settings");
        AVWindowsPhoneUtility.onOptionsPressed += pressed;
        AVWindowsPhoneUtility.OnSettingsRequested += settings;
        try
        {
            AVWindowsPhoneUtility.OptionsPressed();
            AVWindowsPhoneUtility.RequestSettings();
            Assert.Equal(new[] { "options", "settings" }, seen);
        }
        finally
        {
            AVWindowsPhoneUtility.onOptionsPressed -= pressed;
            AVWindowsPhoneUtility.OnSettingsRequested -= settings;
        }
    }

    [Fact]
    public void DesktopReportsAKeyboardButNoTouchscreenOrAccelerometer()
    {
        Assert.False(AVWindowsPhoneUtility.HasTouchscreen());
        Assert.True(AVWindowsPhoneUtility.HasKeyboard());
        Assert.False(AVWindowsPhoneUtility.HasAccelerometer());
    }

    [Fact]
    public void FacebookIsLoggedOutWithEmptyStringsAndRaisesNoEvent()
    {
        var seen = new List<string>();
        OnGotNameFunction name = s => seen.Add(s);
        OnGotFriendFunction friend = s => seen.Add(s);
        OnGotFriendWithAppFunction friendWithApp = s => seen.Add(s);
        FB.OnGotName += name;
        FB.OnGotFriend += friend;
        FB.OnGotFriendWithApp += friendWithApp;
        try
        {
            // These calls run while the recorders are subscribed; the list staying empty shows
            // that none of them raised a name or friend event.
            FB.Login();
            FB.GetUserName();
            FB.RetrieveFriendScores();
            FB.RetrieveFriendsWithApp();
            FB.RetrieveAllFriends();
            Assert.False(FB.IsLoggedIn());
            // The expected value is string.Empty rather than null, so the assertion fails if null
            // comes back.
            Assert.Equal(string.Empty, FB.GetAccessToken());
            Assert.Equal(string.Empty, FB.GetUserID());
            Assert.Empty(seen);
        }
        finally
        {
            FB.OnGotName -= name;
            FB.OnGotFriend -= friend;
            FB.OnGotFriendWithApp -= friendWithApp;
        }
    }
}
