/*
 * Supplies the static entry points the rest of the program calls for adverts, analytics, social
 * login, notifications, store links and option settings, almost all with empty bodies or fixed
 * return values. AVAdvertFactory picks an INetworkAdapter subclass from an AdVendor value, and
 * both adapters defer to the base class defaults. AVWindowsPhoneUtility holds the only shared
 * state: three static option values whose setters store the value and then raise a matching event,
 * plus two parameterless events for options and settings requests.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using AlsaRel;
using System.Windows.Threading;


namespace AlsaRel
{
	public delegate void InAppPurchaseDelegate(string data);
}

public delegate void OnGotNameFunction(string name);
public delegate void OnGotFriendFunction(string input);
public delegate void OnGotFriendWithAppFunction(string input);

namespace AlsaRel 
{
	/// <summary>
	/// A class with virtual defaults rather than an interface, so a subclass overrides only what it
	/// needs; an adapter that overrides nothing reports an advert height of 0.
	/// </summary>
	public class INetworkAdapter
	{
		public virtual void Initialize() {}
		public virtual void ShowAdvert() {}
		public virtual void HideAdvert() {}
		public virtual int GetAdvertHeight() { return 0; }
	}
	
	/// <summary>
	/// Each override forwards to the base, so this adapter behaves exactly like INetworkAdapter,
	/// including a height of 0.
	/// </summary>
	public class AdmobAdapter : INetworkAdapter
	{
		public override void Initialize() { base.Initialize(); }
		public override void ShowAdvert() { base.ShowAdvert(); }
		public override void HideAdvert() { base.HideAdvert(); }
		public override int GetAdvertHeight() { return base.GetAdvertHeight(); }
	}

	public class AVAdvertFactory
	{
		public enum AdVendor
		{
			PubCenter,
			Admob
		}

		/// <summary>
		/// Any value outside the two named members, for example (AdVendor)5, hits the default
		/// branch and yields a PubCenterAdapter, so a caller always gets a non-null adapter.
		/// </summary>
		public static INetworkAdapter CreateAdvertAdapter(AdVendor vendor)
		{
			switch (vendor)
			{
			case AdVendor.PubCenter:
				return new PubCenterAdapter();
			case AdVendor.Admob:
				return new AdmobAdapter();
			default:
				return new PubCenterAdapter();
			}
		}
	}
	
	
	public class Metro
    {
        public static void Log(string msg)
        {
        }
    }
}

namespace AlsaRel 
{
	public class FlurryParameter
	{
		public string Key;
		public string Value;
	}
	
	public class Flurry
	{
		static bool HasInitialized = false;

        public static void Init(string key)
        {
        }

        public static void TrackEvent(string eventID, bool timed, FlurryParameter[] parameters)
        {
        }

        public static void EndTimedEvent(string eventID)
        {
        }

        public static void LogError(string error, Exception e)
        {
        }
	}
}

namespace AlsaRel
{
/// <summary>
/// All members are static, so there is no instance state; IsLoggedIn always reports false.
/// </summary>
public class FB
{
    public static event OnGotNameFunction OnGotName;
    public static event OnGotFriendFunction OnGotFriend;
    public static event OnGotFriendWithAppFunction OnGotFriendWithApp;

    public static void Login()
    {       
    }
    
    public static bool IsLoggedIn()
    {
        return false;
    }

    public static void GetUserName()
    {
    }

    public static void RequestPublish()
    {
    }

    public static string GetAccessToken()
    {
        return string.Empty;
    }

    public static void PostMessage(string msg)
    {
        
    }
    
    public static void CovertPost(string msg)
    {
    }

    public static void UpdateScoreAPIScore(int score)
    {
    }

    public static void DeleteNotifications(string requestType)
    {
    }

    public static void SendNotificationRequest(string IDs, string message, string data)
    {
    }

    public static void RetrieveFriendScores()
    {
    }

    public static void RetrieveFriendsWithApp()
    {
    }

    public static void RetrieveAllFriends()
    {
    }

    public static void Like()
    {
    }

    public static string GetUserID()
    {
        return string.Empty;
    }

    public static void RequestMissionSetActivity(int missionSet)
    {
    }

    public static void RequestMissionSetActivity(string fnName, int missionSet, string value)
    {
    }

    public static void AddAchievementToBatch(string achievementName)
    {
    }

    public static void SendAchievementBatch()
    {
    }
}
}

namespace AlsaRel {
    public class AVFlurryWindowsPhone
    {
        public static void OnApplicationLaunched()
        {
        }

        public static void OnApplicationActivated()
        {
        }

        public static void LogEvent(string eventName, string[] events)
        {
        }
    }
}

namespace AlsaRel 
{
	public class AVGoogleAnalytics
    {
        public static void LogEvent(string category, string action, string opt_label, int opt_value)
        {
        }

        public static void LogPageView(string page)
        {
        }
    }
}

namespace AlsaRel
{
    public class AVNotifications
    {
        public void SetNotificationDate(DateTime dateTo, string imageURL)
        {
        }

        public void SetNotificationCoins(string imageURL)
        {
        }

        public void SetNotificationScheduled()
        {
        }
    }
}

namespace AlsaRel
{
    public class AVWindowsPhoneUtility
    {
        public static void OpenMarketplaceWithStoreCode(string code)
        {           
        }

        public static void OpenMarketplaceForReview()
        {            
        }

        public static void LaunchURL(string url)
        {            
        }

        /// <summary>
        /// Fixed capability answers: this and HasAccelerometer report false while HasKeyboard
        /// reports true, whatever the hardware.
        /// </summary>
        public static bool HasTouchscreen()
        {
            return false;
        }

        public static bool HasKeyboard()
        {
            return true;
        }

        public static bool HasAccelerometer()
        {
            return false;
        }

        public static void ShowMessageBox(string caption, string message)
        {
        }

        public static void DebugLog(string title, string message)
        {
        }
        /// <summary>
        /// Each option event receives the new value and is raised only from the matching Set method
        /// below.
        /// </summary>
        public static event OptionChangedDelegate OnLeanSensitivityChanged;
        public static event OptionChangedDelegate OnSoundVolumeChanged;
        public static event OptionChangedDelegate OnMusicVolumeChanged;
                
        public delegate void OnOptionsPressed();
        public static event OnOptionsPressed onOptionsPressed;
                
        /// <summary>
        /// Declared after the events that use it, which C# allows because member order within a
        /// class does not matter.
        /// </summary>
        public delegate void OptionChangedDelegate(float value);
        /// <summary>
        /// Shared option values with no range check; whatever float a Set method receives,
        /// including negatives or NaN, is stored as is.
        /// </summary>
        public static float LeanSensitivity;
        public static float SoundVolume;
        public static float MusicVolume;

        /// <summary>
        /// The null check skips the call when nothing has subscribed, since invoking a null event
        /// field would throw NullReferenceException.
        /// </summary>
        public static void OptionsPressed()
        {
            if (onOptionsPressed != null)
            {
                onOptionsPressed();
            }
        }

        public static void SetLeanSensitivity(float value)
        {
            // Store first so a handler that reads LeanSensitivity instead of its argument sees the
            // new value; the event fires even when the value is unchanged, e.g. setting 0.5 twice
            // raises it twice.
            LeanSensitivity = value;
            if(OnLeanSensitivityChanged != null)
            {
                OnLeanSensitivityChanged(LeanSensitivity);
            }
        }

        public static void SetSoundVolume(float value)
        {
            // Same store-then-notify order as SetLeanSensitivity; with no subscribers the value is
            // just kept.
            SoundVolume = value;
            if(OnSoundVolumeChanged != null)
            {
                OnSoundVolumeChanged(SoundVolume);
            }
        }

        public static void SetMusicVolume(float value)
        {
            MusicVolume = value;
            if(OnMusicVolumeChanged != null)
            {
                OnMusicVolumeChanged(MusicVolume);
            }
        }

        // allow the other plugins to invoke a settings request
        public static event Action OnSettingsRequested;
        /// <summary>
        /// With no handlers attached the call returns without effect; otherwise every subscriber
        /// runs in subscription order.
        /// </summary>
        public static void RequestSettings()
        {
            if( OnSettingsRequested != null )
            {
                OnSettingsRequested();
            }
        }
    }
}
