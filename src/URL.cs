/// <summary>
/// The store and link addresses.
/// </summary>
public static class URL
{
    public static string GetStoreURL()
    {
        return "YOUR_STORE_URL";
    }

    public static string OtherAppURL()
    {
        return "YOUR_OTHER_APP_URL";
    }

    public static string HelpTheCat1URL()
    {
        return "YOUR_HELP_THE_CAT_1_URL";
    }
}
