using System.Linq;
using Stubs;
using UnityEngine;
using Xunit;

/// <summary>
/// Stage 2 (rooms 5-7): a walk to the escape, and the number puzzles' rules.
/// </summary>
public class StageTwoTests : Play
{
    /// <summary>Taps each name in turn; "Name*3" taps it three times.</summary>
    static void Taps(string names, float settle = 0.6f)
    {
        foreach (string word in names.Split(' '))
        {
            string[] parts = word.Split('*');
            for (int i = 0; i < (parts.Length > 1 ? int.Parse(parts[1]) : 1); i++) Tap(parts[0], settle);
        }
    }

    static string Bag()
    {
        return string.Join(" ", Enumerable.Range(1, 6).Select(UserData.GetItemNumber));
    }

    [Fact]
    public void StageTwoWalksFromRoomFiveToTheEscape()
    {
        Continue(2);
        Assert.True(Shown("Room5(Clone)"));

        // Room 5: sword, wall code 342, controller; the mouse leaves and the small door shows.
        Taps("Poster1 ButtonClose WallQuest1 Panel1*3 Panel2*4 Panel3*2 ButtonOK TextArea ButtonOK WallQuest2 ButtonClose");
        Taps("Mouse");
        Assert.EndsWith("ネズミのおもちゃが置いてある", Text("NText"));
        Taps("TextArea ItemButton2 Mouse");
        Assert.False(Shown("LeftButton"));
        Host.Wait(1);
        Assert.True(Shown("SmallDoor2") && !Shown("Mouse") && Shown("LeftButton"));
        Assert.True(Shown("Poster2") && Shown("WallQuest3"));

        // Room 6: clock code 2125, onion, ribbon, key code 835, glass.
        Taps("RightButton ClockBase Panel1*2 Panel2 Panel3*2 Panel4*5 ButtonOK TextArea ButtonOK DoorOpen Onion ButtonClose ButtonBatsu");
        Taps("Rack BlackCatRibbon ButtonClose DoorClose Panel1*7 Panel2*2 Panel3*4 ButtonOK TextArea ButtonOK Glass ButtonClose ButtonBatsu");
        Assert.True(Shown("ClockVegetables2") && Shown("KeyQuest3") && Shown("BlackCatBody2"));
        Assert.Equal("13 12 18 15 0 0", Bag());

        // Room 7: onion, sword, glass (water back), ribbon, pencil at the deer; the loupe; door code 3958.
        Taps("RightButton DeerCollider ItemButton2 Base TextArea ItemButton1 Onion1 ItemButton4 Eye2 ButtonClose ItemButton3 HornCollider Base ButtonClose ButtonBatsu");
        Taps("PosterCollider Loupe ButtonClose ButtonBatsu DoorQuest1 Panel1*3 Panel2*9 Panel3*5 Panel4*8 ButtonOK TextArea ButtonOK");
        Assert.True(Shown("Deer4") && Shown("Onion2") && Shown("Poster3") && Shown("DoorQuest2"));
        Assert.Equal("16 19 14 0 0 0", Bag());

        // Water on the rose and the loupe on the leaf (room 5), the pencil in the book and the
        // loupe on the letter (room 6).
        Taps("RightButton FlowerCollider ItemButton1 Rose1");
        Host.Wait(1.5f);
        Taps("ItemButton3 Leaf");
        Assert.True(Shown("Detail_Leaf(Clone)"));
        Taps("ButtonBatsu RightButton DoorOpen Letter Base");
        Assert.True(Shown("Detail_LetterExpansion(Clone)"));
        Taps("ButtonBatsu Rack Book ButtonRight*2 ItemButton2 Page3 ButtonBatsu");
        Assert.True(UserData.GetFlag("UseItemWater") && UserData.GetFlag("UseItemPencil"));
        Assert.Equal("0 0 14 0 0 0", Bag());

        // Room 7: the last door opens, Escape goes through MangaScene to ClearScene.
        Taps("RightButton DoorClose");
        Tap("DoorOpen", 0.3f);
        Assert.Equal("MangaScene", Host.ActiveScene);
        Host.Wait(1);
        Assert.Equal("ClearScene", Host.ActiveScene);
        Assert.True(UserData.GetFlag("GameClear"));
    }

    static string Panel(int i)
    {
        return Host.Find("Panel" + i).GetComponent<SpriteRenderer>().sprite.name;
    }

    [Theory]
    [InlineData(null, "WallQuest1", "Wall", "DetailWallQuest_Number_", 0, "342")]
    [InlineData("RightButton", "ClockBase", "Clock", "DetailClockQuest_Number_", 0, "0925")]
    [InlineData("RightButton", "ClockBase", "Clock", "DetailClockQuest_Number_", 0, "2125")]
    [InlineData("RightButton", "Rack DoorClose", "Key", "DetailKeyQuest_Number_", 1, "835")]
    [InlineData("LeftButton", "DoorQuest1", "Door", "DetailDoorQuest_number_", 0, "3958")]
    public void NumberPuzzlesCycleSaveResetAndClear(string room, string open, string quest, string sprite, int min, string code)
    {
        Continue(2);
        if (room != null) Taps(room);
        Taps(open);
        int[] panels = Enumerable.Range(1, code.Length).ToArray();
        Assert.All(panels, i => Assert.Equal(sprite + min, Panel(i)));

        // A full cycle and one more step: the panel shows and saves the next digit.
        Taps("Panel1*" + (11 - min), 0.2f);
        Assert.Equal(sprite + (min + 1), Panel(1));
        Assert.Equal(min + 1, UserData.GetInt(quest + "QuestAnswer_1"));

        // Saved: reopening shows the digit; a wrong answer resets every panel and saved digit.
        Taps("ButtonBatsu " + open);
        Assert.Equal(sprite + (min + 1), Panel(1));
        Taps("ButtonOK");
        Assert.EndsWith("ハズレにゃ", Text("NText"));
        Assert.All(panels, i => Assert.Equal(sprite + min, Panel(i)));
        Assert.All(panels, i => Assert.Equal(min, UserData.GetInt(quest + "QuestAnswer_" + i)));

        // The right code clears; the panels then stay as they are.
        Taps("TextArea");
        foreach (int i in panels) Taps("Panel" + i + "*" + (code[i - 1] - '0' - min), 0.2f);
        Taps("ButtonOK");
        Assert.EndsWith("正解にゃ", Text("NText"));
        Assert.True(UserData.GetFlag(quest + "QuestClear"));
        Taps("Panel1", 0.2f);
        Assert.Equal(sprite + code[0], Panel(1));
    }
}
