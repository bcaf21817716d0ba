using System;
using System.Globalization;
using System.Linq;
using Stubs;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: loads BootScene, runs frames, reads commands (tap NAME, wait SECONDS, pause,
/// resume, quit) and prints what the screen shows after each.
/// </summary>
public static class Program
{
    /// <summary>Time a tap is given to play out: a black-out and the next view's set-up.</summary>
    const float TapSettle = 0.6f;

    public static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Host.LoadScene("BootScene");
        Host.Wait(1);
        Show();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (Console.IsInputRedirected) Console.WriteLine("> " + line.Trim());
            string argument = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "tap":
                    if (!Host.Tap(argument)) Console.WriteLine("  nothing named " + argument + " to tap");
                    Host.Wait(TapSettle);
                    break;
                case "wait":
                    Host.Wait(float.Parse(argument, CultureInfo.InvariantCulture));
                    break;
                case "pause":
                    // A paused player runs no frames until it is resumed.
                    Host.Pause(true);
                    break;
                case "resume":
                    Host.Pause(false);
                    Host.Frame();
                    break;
                case "quit":
                    return;
                default:
                    Console.WriteLine("  commands: tap NAME, wait SECONDS, pause, resume, quit");
                    continue;
            }
            Show();
        }
    }

    static void Show()
    {
        Console.WriteLine("[" + Host.ActiveScene + "]");
        foreach (string text in Host.Texts()) Console.WriteLine("  text " + text);
        if (Host.Find("Item_1") != null || Host.ActiveScene == "GameScene")
        {
            string bag = string.Join(" ", Enumerable.Range(1, 6).Select(i =>
            {
                GameObject item = Host.Find("Item_" + i);
                if (item == null) return "-";
                Sprite sprite = item.GetComponent<Image>().sprite;
                return (sprite == null ? "?" : sprite.name) + (Host.Find("ItemSelect_" + i) != null ? "*" : "");
            }));
            Console.WriteLine("  bag " + bag);
        }
        Console.WriteLine("  tap " + string.Join(", ", Host.Tappables()));
    }
}
