using UnityEngine;

/// <summary>
/// The player's progress. The screen state lives in static fields; flags, numbers, the item bag and
/// the puzzle answers are saved in PlayerPrefs, so PlayerPrefs.DeleteAll starts a new game.
/// </summary>
public static class UserData
{
    public static int nowRoomNumber;
    public static int selectedItem;
    public static bool isDetail;
    public static bool isDetail2;
    public static bool showPopup;

    public static bool GetFlag(string key)
    {
        return PlayerPrefs.GetInt("Flag_" + key) == 1;
    }

    public static void SetFlag(string key, bool value)
    {
        PlayerPrefs.SetInt("Flag_" + key, value ? 1 : 0);
    }

    public static int GetInt(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// Bag slots 1-6; 0 is an empty slot.
    /// </summary>
    public static int GetItemNumber(int slot)
    {
        return GetInt("Item_" + slot);
    }

    public static void SetItemNumber(int slot, int itemNumber)
    {
        SetInt("Item_" + slot, itemNumber);
    }

    public static int GetClockQuestAnswer(int index)
    {
        return GetInt("ClockQuestAnswer_" + index);
    }

    public static void SetClockQuestAnswer(int index, int value)
    {
        SetInt("ClockQuestAnswer_" + index, value);
    }

    public static int GetDoorQuestAnswer(int index)
    {
        return GetInt("DoorQuestAnswer_" + index);
    }

    public static void SetDoorQuestAnswer(int index, int value)
    {
        SetInt("DoorQuestAnswer_" + index, value);
    }

    public static int GetKeyQuestAnswer(int index)
    {
        return GetInt("KeyQuestAnswer_" + index);
    }

    public static void SetKeyQuestAnswer(int index, int value)
    {
        SetInt("KeyQuestAnswer_" + index, value);
    }

    public static int GetWallQuestAnswer(int index)
    {
        return GetInt("WallQuestAnswer_" + index);
    }

    public static void SetWallQuestAnswer(int index, int value)
    {
        SetInt("WallQuestAnswer_" + index, value);
    }

    /// <summary>
    /// Plays before this one: Initializer counts each start, so the first play gives 0.
    /// </summary>
    public static int GetPlayCount()
    {
        return GetInt("PlayCount") - 1;
    }

    public static bool IsGetNoReviewPopup()
    {
        return GetFlag("NoReviewPopup");
    }

    public static void SetGetNoReviewPopup(bool value)
    {
        SetFlag("NoReviewPopup", value);
    }
}
