/*
 * Builds one static name-to-object map of every descendant of a given object. Popups read it after
 * calling GetAllGameObject on themselves. Entries build up across calls until HideDictionary
 * replaces the map.
 */
using System.Collections.Generic;
using UnityEngine;

public class ObjectController : MonoBehaviour
{
    //パーツ達を上書き
    public static Dictionary<string, GameObject> ObjectGO = new Dictionary<string, GameObject>();

    //シーンに設置したパーツを取得
    public static void GetAllGameObject(GameObject target)
    {
        // GetComponentInChildren checks the object itself first, so this is the target's own
        // transform.
        Transform trans = target.GetComponentInChildren<Transform>();

        if (trans.childCount == 0)
        {
            return;
        }

        foreach (Transform child in trans)
        {

            // Names are keys, so a later object with the same name overwrites an earlier one. With
            // A/Text and B/Text, "Text" ends up pointing at B/Text.
            ObjectGO[child.name] = child.gameObject;
            GetAllGameObject(child.gameObject);
        }
    }

    public static void HideDictionary()
    {
        // Popups that kept the old dictionary reference keep the old entries; only later reads of
        // ObjectGO see the new empty map.
        ObjectGO = new Dictionary<string, GameObject>();
    }
}
