/*
 * Checks the game screen run by GameManager through what the host shows: the room instance, the
 * arrow and down buttons, close-ups, the six-slot item bag and the tap texts. Each test starts
 * from Continue or Boot and drives the game by taps or by direct manager calls. It waits for each
 * transition before asserting on UserData and on shown objects.
 */
using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

/// <summary>GameManager's screen: start, navigation, close-ups, the item bag and tap texts.</summary>
public class GameTests : Play
{
    /// <summary>
    /// Looked up on each access rather than cached, so it follows the GameManager of the current
    /// scene.
    /// </summary>
    static GameManager Game { get { return GameObject.Find("GameManager").GetComponent<GameManager>(); } }

    /// <summary>
    /// Room(3), for example, needs nowRoomNumber 3 and a Room3(Clone) object.
    /// </summary>
    static void Room(int number)
    {
        Assert.Equal(number, UserData.nowRoomNumber);
        Assert.True(Shown("Room" + number + "(Clone)"));
    }

    [Fact]
    public void NewGameShowsTutorialUntilFinishedAndTheBanner()
    {
        Boot();
        Host.LoadScene("GameScene");
        Host.Wait(0.5f);
        Room(1);
        Assert.True(IMobileSdkAdsUnityPlugin.Visible[1]);
        Tap("ButtonTutorial");
        Assert.False(Shown("Popup_Tutorial1(Clone)"));
        Assert.True(UserData.GetFlag("TutorialFinish"));

        // Restart keeps the same save file, so TutorialFinish persists and the second boot must
        // skip the tutorial popup.
        Restart();
        Boot();
        Host.LoadScene("GameScene");
        Host.Wait(0.5f);
        Assert.False(Shown("Popup_Tutorial1(Clone)"));
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(2, 5)]
    public void StartRoomFollowsTheStage(int stage, int room)
    {
        Continue(stage);
        Room(room);
    }

    [Theory]
    [InlineData(1, "LeftButton", 4)]
    [InlineData(2, "LeftButton", 1)]
    [InlineData(4, "RightButton", 1)]
    [InlineData(5, "LeftButton", 7)]
    [InlineData(7, "RightButton", 5)]
    [InlineData(6, "RightButton", 7)]
    public void ArrowsWalkEachStageAround(int from, string arrow, int to)
    {
        // Rooms 1-4 are stage 1 and rooms 5-7 are stage 2, so the stage follows from the start
        // room. From room 6, for example, the test continues stage 2.
        Continue(from < 5 ? 1 : 2);
        Game.ChangeRoom(from);
        Host.Wait(0.6f);
        Assert.True(Shown("LeftButton") && Shown("RightButton"));
        Assert.False(Shown("DownButton"));
        Tap(arrow);
        Room(to);
    }

    [Fact]
    public void DownFromRoomFiveGoesToRoomTwo()
    {
        Continue(2);
        Game.OnClickDownButton();
        Host.Wait(0.6f);
        Room(2);
    }

    [Theory]
    [InlineData("lock")]
    [InlineData("popup")]
    [InlineData("animation")]
    [InlineData("blackout")]
    public void NoMoveWhileBlocked(string by)
    {
        Continue(1);
        // Settling only 0.3 s leaves the arrow's movement lock on, so the next tap must not move.
        if (by == "lock") Tap("RightButton", 0.3f);
        if (by == "popup") Game.OpenPopupTutorial();
        if (by == "animation") Game.isAnimation = true;
        if (by == "blackout") BlackOutController.ToBlack(() => { });
        int room = UserData.nowRoomNumber;
        // The tap must still find the button, so a room that stays the same comes from the block
        // and not from a missing target.
        Assert.True(Host.Tap("RightButton"));
        Host.Wait(0.6f);
        Room(room);
    }

    [Fact]
    public void CloseUpOpensClosesAndRebuildsTheRoom()
    {
        Continue(1);
        Tap("Desk");
        Assert.True(UserData.isDetail);
        Assert.True(Shown("DownButton"));
        Assert.False(Shown("LeftButton"));
        Tap("Book");
        // Closing the desk close-up after the book is taken rebuilds room 1 without Book1.
        Tap("ButtonBatsu");
        Assert.False(Shown("Detail_Desk(Clone)"));
        Assert.False(UserData.isDetail);
        Assert.False(Shown("Book1"));
        Assert.True(Shown("Book2"));

        Tap("Desk");
        Tap("DownButton");
        Assert.False(Shown("Detail_Desk(Clone)"));
        Room(1);
    }

    [Fact]
    public void StackedCloseUpClosesBackToTheFirst()
    {
        Continue(1);
        Tap("Desk");
        Game.ShowDetailPop("Lamp");
        Host.Wait(0.6f);
        Assert.True(UserData.isDetail2);
        Assert.True(Shown("Detail_Lamp(Clone)"));
        // With two close-ups stacked, DownButton closes only the top one.
        Tap("DownButton");
        Assert.False(Shown("Detail_Lamp(Clone)"));
        Assert.True(Shown("Detail_Desk(Clone)"));
        Assert.False(UserData.isDetail2);
    }

    [Fact]
    public void ItemIsTakenShownSelectedOpenedAndUsed()
    {
        Continue(1);
        Tap("Desk");
        Tap("Book");
        Assert.Equal("ItemName: 本", Text("ItemName"));
        Assert.Equal("Item_1", Host.Find("Item_1").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Tap("ButtonClose");
        Assert.False(UserData.showPopup);
        // The first tap on a slot selects its item, and a tap on the already selected slot opens
        // the item's popup.
        Tap("ItemButton1");
        Assert.Equal(1, UserData.selectedItem);
        Assert.True(Shown("ItemSelect_1"));
        Assert.False(Shown("Popup_GetItem(Clone)"));
        Tap("ItemButton1");
        Assert.True(Shown("Popup_GetItem(Clone)"));
        Tap("ButtonClose");

        Tap("ButtonBatsu");
        Tap("RightButton");
        // In room 2 with the book selected, tapping Book1 uses it up and empties its slot.
        Tap("Book1");
        Assert.Equal(0, UserData.GetItemNumber(1));
        Assert.False(Shown("Item_1"));
        Assert.True(UserData.GetFlag("UseItemBook"));
    }

    [Fact]
    public void ItemGoesToTheFirstFreeSlotAndAFullBagOpensItsPopup()
    {
        Continue(1);
        // Fills all six slots and frees slot 2, so item 7 lands in slot 2, the first free one.
        for (int item = 1; item <= 6; item++) Game.GetItem(item, false);
        Game.LostItem(2);
        Game.GetItem(7, false);
        Assert.Equal(7, UserData.GetItemNumber(2));
        Assert.False(Shown("Popup_ItemMax(Clone)"));

        // With six items held, item 8 is refused: the ItemMax popup opens after a short wait and
        // ItemCount stays 6.
        Game.GetItem(8, false);
        Host.Wait(0.1f);
        Assert.True(Shown("Popup_ItemMax(Clone)"));
        Assert.Equal(6, UserData.GetInt("ItemCount"));
        Assert.DoesNotContain(8, new[] { 1, 2, 3, 4, 5, 6 }.Select(UserData.GetItemNumber));
        Tap("ButtonClose");
        Game.LostItem(1);
        Game.GetItem(8, false);
        Assert.Equal(8, UserData.GetItemNumber(1));
        Assert.False(Shown("Popup_ItemMax(Clone)"));
    }

    [Fact]
    public void TapTextShowsWithItsSoundAndClosesOnATap()
    {
        Continue(1);
        Tap("Cat");
        Assert.Equal("NText: 逃げてやるにゃ～!!", Text("NText"));
        Tap("TextArea");
        Assert.False(Shown("TextArea"));

        Tap("Desk");
        // Advances one frame only, so the pickup text and its sound object are checked right after
        // the tap.
        Host.Tap("Book");
        Host.Frame();
        Assert.Equal("NText: 本を手に入れた", Text("NText"));
        Assert.NotNull(GameObject.Find("SE_item_get"));
    }
}
