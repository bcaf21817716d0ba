using System;
using System.Globalization;
using System.Linq;
using Stubs;
using Xunit;

/// <summary>Stage 1: rooms 1-4 and their close-ups walked to room 5; the ring and sword puzzles.</summary>
public class StageOneTests : Play
{
    /// <summary>Taps each name in turn (arrows wait out their 0.7 s lock); a number waits that many seconds.</summary>
    static void Taps(string steps)
    {
        foreach (string step in steps.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            float seconds;
            if (float.TryParse(step, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) Host.Wait(seconds);
            else Tap(step, step.EndsWith("Button") ? 0.8f : 0.6f);
        }
    }

    static void Said(string text)
    {
        Assert.Equal("NText: " + text, Text("NText"));
    }

    static void Showing(string shown, string hidden = "")
    {
        foreach (string name in shown.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Assert.True(Shown(name), name + " hidden");
        foreach (string name in hidden.Split(' ', StringSplitOptions.RemoveEmptyEntries)) Assert.False(Shown(name), name + " shown");
    }

    [Fact]
    public void StageOneWalksFromRoomOneToRoomFive()
    {
        Boot();
        Taps("ButtonLater ButtonStart ButtonNext ButtonTutorial Cat TextArea DoorClose");
        Said("鍵がかかっていて開かない");
        // Room 1: the book on the desk; room 2: the book opens the shelf door, the handle in the ring case.
        Taps("TextArea Desk Book TextArea ButtonBatsu");
        Showing("Book2", "Book1");
        Taps("RightButton BookDoorClose");
        Said("鍵がかかっているのか？開かない");
        Taps("TextArea ItemButton1 Book1 TextArea BookDoorClose Match");
        Said("手が届かない");
        Showing("Book2 BookDoorOpen BookRingCase", "Book1 BookDoorClose");
        // Room 3: the plate and the rusty stand; room 4: the candle tried with the handle, which fits the chest.
        Taps("TextArea BookRingCase Handle TextArea ButtonBatsu RightButton Plate1");
        Said("鉄の板がビスで止められている");
        Taps("TextArea Table Screw Stand1");
        Said("サビているのだろうか？回らない");
        Taps("TextArea ButtonBatsu RightButton ItemButton1 Candle");
        Said("火が着いていないようだ");
        Taps("TextArea SofaShadow Car");
        Said("何かあるようだが手が届かない");
        Taps("TextArea ButtonBatsu Chest Box1");
        Said("何故か開かない");
        Taps("TextArea ChestHandle1 SlideBottomCollider Oil TextArea ButtonBatsu");
        Showing("ChestHandle2", "ChestHandle1");
        // Room 3: the oil frees the stand, the screw turns, the clown gives its key.
        Taps("LeftButton Table Screw ItemButton1 Stand1 TextArea Stand2 1 ButtonBatsu");
        Showing("Clown2 PlantObject Key", "Clown1");
        Taps("Table Key TextArea ButtonBatsu");
        Showing("", "Key");
        // Room 1: the key opens the door to the chair; room 2: the chair reaches the match.
        Taps("RightButton RightButton ItemButton1 DoorClose TextArea DoorClose DoorChair TextArea");
        Showing("DoorOpen", "DoorClose DoorChair");
        Taps("RightButton ItemButton1 PullChairCollider Match TextArea");
        Showing("Chair", "Match PullChairCollider");
        // Room 4: the match lights the candles; room 1's lamp is lit and opens its close-up.
        Taps("LeftButton LeftButton ItemButton1 Candle 3.2");
        Said("部屋の様子が変わったようだ");
        Showing("Fire1 Arrow");
        Taps("TextArea RightButton");
        Showing("Lamp1", "Lamp2");
        Taps("Desk Lamp1");
        Assert.True(Shown("Detail_Lamp(Clone)"));
        // Room 2: the sword puzzle after one wrong turn, then the controller and the apple behind it.
        Taps("ButtonBatsu RightButton");
        Showing("Base2", "Base1");
        Taps("Hole Sword4 Sword1 Sword1 Sword1 Sword2 Sword2 Sword3 Sword4 Sword4 Sword4");
        Said("正解にゃ");
        Taps("1 Hole Banana1 Banana2 TextArea Apple TextArea ButtonBatsu");
        Showing("Banana3", "Banana2 Apple");
        // Room 3: the apple for the ring; room 2: the ring puzzle after one wrong try.
        Taps("RightButton Table ItemButton2 Plant TextArea Ring TextArea ButtonBatsu LeftButton BookRingCase ItemButton2 PullRingCollider 1.5");
        Said("指輪が光った");
        Taps("TextArea Ring1On Ring2On Ring3On Ring4On Ring1On Ring2On");
        Said("ハズレにゃ");
        Taps("TextArea Ring4On Ring4On Ring2On Ring3On Ring1On Ring1On");
        Said("どこかで鍵が開くような音がしたにゃ！");
        // Room 4: the box opens to the driver, the controller drives the car out; room 2: its key.
        Taps("TextArea ButtonBatsu LeftButton LeftButton");
        Showing("Box2", "Box1");
        Taps("Chest Box2 Driver TextArea ButtonBatsu SofaShadow ItemButton1 Car 1 Still RightButton RightButton");
        Showing("Car Key");
        Taps("Car Key TextArea ButtonBatsu");
        Showing("", "Key");
        // Room 3: the driver takes the plate off, the small key opens the door, the picture leads to room 5.
        Taps("RightButton ItemButton2 Plate1 Plate2 Door");
        Said("鍵がかかっている");
        Taps("TextArea ItemButton1 Door TextArea Door DoorOpen 1 Still");
        Assert.Equal(5, UserData.nowRoomNumber);
        Assert.True(Shown("Room5(Clone)"));
        Assert.All(Enumerable.Range(1, 6), i => Assert.Equal(0, UserData.GetItemNumber(i)));
    }

    /// <summary>A game in room 2 with the given flags saved, then a tap there.</summary>
    static void InRoomTwo(string flags, string tap)
    {
        UserData.SetFlag("TutorialFinish", true);
        foreach (string flag in flags.Split(' ')) UserData.SetFlag(flag, true);
        Boot();
        Host.LoadScene("GameScene");
        Host.Wait(0.5f);
        Taps("RightButton " + tap);
    }

    [Theory]
    [InlineData("4 4 2 3 1 1", true)]
    [InlineData("4 4 2 3 1 2", false)]
    [InlineData("1 4 4 2 3 1", false)]
    public void RingPuzzleChecksSixPressesAndStartsOverWhenWrong(string rings, bool clear)
    {
        InRoomTwo("UseItemBook OnClickBookShelfDoor GetItemChestHandle UseItemRing RingChange", "BookRingCase");
        Taps(string.Join(" ", rings.Split(' ').Select(r => "Ring" + r + "On")));
        Said(clear ? "どこかで鍵が開くような音がしたにゃ！" : "ハズレにゃ");
        Assert.Equal(clear, UserData.GetFlag("R2RingQuestClear"));
        Assert.Equal(clear, Shown("Shine1") && Shown("Shine6"));
    }

    [Theory]
    [InlineData("1 1 1 2 2 3", true)]
    [InlineData("4 1 1 1 2 2 3", false)]
    [InlineData("4 4 4 1 1 1 2 2 3 4", true)]
    public void SwordPuzzleClearsOnceEverySwordPointsRightThenCloses(string swords, bool clear)
    {
        InRoomTwo("UseItemMatch", "Hole");
        Taps(string.Join(" ", swords.Split(' ').Select(s => "Sword" + s)));
        Assert.Equal(clear, UserData.GetFlag("R2SwordQuestClear"));
        Assert.Equal(clear ? "NText: 正解にゃ" : null, Text("NText"));
        Host.Wait(1f);
        Assert.Equal(!clear, Shown("Detail_SwordQuest(Clone)"));
    }
}
