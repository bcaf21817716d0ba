using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The sprites of one atlas under Resources, by name.
/// </summary>
public class AtlasSprite
{
    Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

    public AtlasSprite(string path)
    {
        foreach (Sprite sprite in Resources.LoadAll<Sprite>(path))
        {
            sprites[sprite.name] = sprite;
        }
    }

    /// <summary>
    /// Null for a name the atlas doesn't hold.
    /// </summary>
    public Sprite GetSprite(string name)
    {
        Sprite sprite;
        sprites.TryGetValue(name, out sprite);
        return sprite;
    }
}
