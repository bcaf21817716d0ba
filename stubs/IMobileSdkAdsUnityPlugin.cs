// Stand-in of the i-mobile ad plug-in (not the plug-in): no network; it records registrations,
// shows and the banner's visibility, and prints them.
using System.Collections.Generic;

public static class IMobileSdkAdsUnityPlugin
{
    public enum AdType
    {
        IMOBILESDK_ADS_BANNER_TYPE_RECTANGLE
    }

    public enum AdAlignPosition
    {
        IMOBILESDK_ADS_BANNER_ALIGN_POSITION_CENTER
    }

    public enum AdValignPosition
    {
        IMOBILESDK_ADS_BANNER_VALIGN_POSITION_TOP
    }

    /// <summary>What the game asked for, for the host to read: "registerInline spot", "show spot" ...</summary>
    public static readonly List<string> Calls = new List<string>();
    /// <summary>Each banner view's visibility, by view id.</summary>
    public static readonly Dictionary<int, bool> Visible = new Dictionary<int, bool>();

    static void Record(string call)
    {
        Calls.Add(call);
        Stubs.Host.Log("ad " + call);
    }

    public static void registerInline(string partnerId, string mediaId, string spotId) { Record("registerInline " + spotId); }

    public static void registerFullScreen(string partnerId, string mediaId, string spotId) { Record("registerFullScreen " + spotId); }

    public static void start(string spotId) { Record("start " + spotId); }

    public static void addObserver(string gameObjectName) { Record("addObserver " + gameObjectName); }

    public static void show(string spotId) { Record("show " + spotId); }

    public static int show(string spotId, AdType adType, AdAlignPosition alignPosition, AdValignPosition valignPosition, bool visible)
    {
        int adViewId = Visible.Count + 1;
        Visible[adViewId] = visible;
        Record("show " + spotId + " as view " + adViewId);
        return adViewId;
    }

    public static void setVisibility(int adViewId, bool visible)
    {
        Visible[adViewId] = visible;
        Record("setVisibility " + adViewId + " " + visible);
    }
}
