/*
 * Holds the item catalogue as two dictionaries per instance, one with Japanese names and one with
 * overseas names, both keyed 1 to 19 by item number and filled in the constructor. GetItemData
 * uses the Japanese table only when Initializer.language is exactly "Japanese". It returns a new
 * ItemSettingBase built field by field from the chosen entry. Image names come from the Japanese
 * table in both branches; because both tables pair key n with "Item_n" and "ItemGet_n", the result
 * is the same. Unlike HintSetting, the tables are public instance fields, so each ItemSetting has
 * its own copy.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// アイテム情報を格納するクラス
/// </summary>
public class ItemSetting : MonoBehaviour {

    /// <summary>
    /// Japanese table, with keys 1 to 19 equal to each entry's itemNumber. It is public and
    /// mutable, so any holder of this component can add or change entries. GetItemData sees such
    /// changes, including the image names it also uses for the overseas branch.
    /// </summary>
    public Dictionary<int, ItemSettingBase> itemSetting;
    /// <summary>
    /// Overseas table with the same keys. GetItemData reads every field from it except itemImage
    /// and itemGetImage, which it takes from itemSetting, so an ID must exist in both tables for
    /// the overseas branch to succeed.
    /// </summary>
    public Dictionary<int, ItemSettingBase> itemSetting_Overseas;

    /// <summary>
    /// Builds both tables from scratch each time an instance is constructed, so instances share no
    /// entry objects. A repeated key in any Add throws ArgumentException and stops construction.
    /// </summary>
    public ItemSetting()
    {
        // Key n always matches itemNumber n, and the keys run from 1 to 19 with no gaps.
        itemSetting = new Dictionary<int, ItemSettingBase>();

        // Every entry in both tables has empty itemText and face, isSynthesis set to false, and -1
        // for both synthesisNumber and completionNumber. Only the name and the two image names
        // differ from item to item.
        itemSetting.Add(1, new ItemSettingBase() {
            itemNumber      = 1,                        // アイテム番号
            itemName        = "本",                     // アイテム名
            itemText        = string.Empty,             // アイテム情報テキスト
            itemImage       = "Item_1",                 // アイテム画像
            itemGetImage    = "ItemGet_1",              // アイテム取得時画像
            face            = string.Empty,             // アイテムを手に入れたシーン
            isSynthesis     = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber= -1,                       // 合成完了後のアイテム
        });
        // Image names follow the pattern "Item_" plus the key and "ItemGet_" plus the key, as here
        // with 2. Keep that pairing when adding items, because the overseas branch of GetItemData
        // reads images from this table.
        itemSetting.Add(2, new ItemSettingBase()
        {
            itemNumber = 2,                        // アイテム番号
            itemName = "取っ手",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_2",                 // アイテム画像
            itemGetImage = "ItemGet_2",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(3, new ItemSettingBase()
        {
            itemNumber = 3,                        // アイテム番号
            itemName = "油さし",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_3",                 // アイテム画像
            itemGetImage = "ItemGet_3",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(4, new ItemSettingBase()
        {
            itemNumber = 4,                        // アイテム番号
            itemName = "鍵",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_4",                 // アイテム画像
            itemGetImage = "ItemGet_4",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(5, new ItemSettingBase()
        {
            itemNumber = 5,                        // アイテム番号
            itemName = "踏み台",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_5",                 // アイテム画像
            itemGetImage = "ItemGet_5",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(6, new ItemSettingBase()
        {
            itemNumber = 6,                        // アイテム番号
            itemName = "マッチ",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_6",                 // アイテム画像
            itemGetImage = "ItemGet_6",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(7, new ItemSettingBase()
        {
            itemNumber = 7,                        // アイテム番号
            itemName = "リモコン",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_7",                 // アイテム画像
            itemGetImage = "ItemGet_7",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(8, new ItemSettingBase()
        {
            itemNumber = 8,                        // アイテム番号
            itemName = "リンゴ",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_8",                 // アイテム画像
            itemGetImage = "ItemGet_8",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(9, new ItemSettingBase()
        {
            itemNumber = 9,                        // アイテム番号
            itemName = "指輪",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_9",                 // アイテム画像
            itemGetImage = "ItemGet_9",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(10, new ItemSettingBase()
        {
            itemNumber = 10,                        // アイテム番号
            itemName = "ドライバー",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_10",                 // アイテム画像
            itemGetImage = "ItemGet_10",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(11, new ItemSettingBase()
        {
            itemNumber = 11,                        // アイテム番号
            itemName = "小さな鍵",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_11",                 // アイテム画像
            itemGetImage = "ItemGet_11",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(12, new ItemSettingBase()
        {
            itemNumber = 12,                        // アイテム番号
            itemName = "玉ねぎ",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_12",                 // アイテム画像
            itemGetImage = "ItemGet_12",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(13, new ItemSettingBase()
        {
            itemNumber = 13,                        // アイテム番号
            itemName = "剣",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_13",                 // アイテム画像
            itemGetImage = "ItemGet_13",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(14, new ItemSettingBase()
        {
            itemNumber = 14,                        // アイテム番号
            itemName = "虫眼鏡",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_14",                 // アイテム画像
            itemGetImage = "ItemGet_14",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        // Entries 15 and 16 share the same itemName but have their own numbers and image names.
        // Code that must tell them apart has to use the number or the key, not the name.
        itemSetting.Add(15, new ItemSettingBase()
        {
            itemNumber = 15,                        // アイテム番号
            itemName = "ワイングラス",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_15",                 // アイテム画像
            itemGetImage = "ItemGet_15",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        // Differs from entry 15 only in itemNumber and in its two image names, Item_16 and
        // ItemGet_16.
        itemSetting.Add(16, new ItemSettingBase()
        {
            itemNumber = 16,                        // アイテム番号
            itemName = "ワイングラス",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_16",                 // アイテム画像
            itemGetImage = "ItemGet_16",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        // Has the same name as entry 7 but its own number and images, so the same rule applies as
        // for entries 15 and 16.
        itemSetting.Add(17, new ItemSettingBase()
        {
            itemNumber = 17,                        // アイテム番号
            itemName = "リモコン",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_17",                 // アイテム画像
            itemGetImage = "ItemGet_17",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting.Add(18, new ItemSettingBase()
        {
            itemNumber = 18,                        // アイテム番号
            itemName = "リボン",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_18",                 // アイテム画像
            itemGetImage = "ItemGet_18",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        // Key 19 is the last entry. The overseas table must also contain 19, or GetItemData throws
        // for that ID under any language other than "Japanese".
        itemSetting.Add(19, new ItemSettingBase()
        {
            itemNumber = 19,                        // アイテム番号
            itemName = "エンピツ",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_19",                 // アイテム画像
            itemGetImage = "ItemGet_19",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });

        // A separate dictionary with separate ItemSettingBase objects from itemSetting, so editing
        // an overseas entry leaves the Japanese one unchanged.
        itemSetting_Overseas = new Dictionary<int, ItemSettingBase>();

        // Matches entry 1 of itemSetting field for field except itemName. The same holds for every
        // overseas entry below, including the Item_n and ItemGet_n image names.
        itemSetting_Overseas.Add(1, new ItemSettingBase()
        {
            itemNumber = 1,                        // アイテム番号
            itemName = "书",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_1",                 // アイテム画像
            itemGetImage = "ItemGet_1",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(2, new ItemSettingBase()
        {
            itemNumber = 2,                        // アイテム番号
            itemName = "把手",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_2",                 // アイテム画像
            itemGetImage = "ItemGet_2",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(3, new ItemSettingBase()
        {
            itemNumber = 3,                        // アイテム番号
            itemName = "油壶",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_3",                 // アイテム画像
            itemGetImage = "ItemGet_3",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(4, new ItemSettingBase()
        {
            itemNumber = 4,                        // アイテム番号
            itemName = "钥匙",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_4",                 // アイテム画像
            itemGetImage = "ItemGet_4",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(5, new ItemSettingBase()
        {
            itemNumber = 5,                        // アイテム番号
            itemName = "板凳",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_5",                 // アイテム画像
            itemGetImage = "ItemGet_5",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(6, new ItemSettingBase()
        {
            itemNumber = 6,                        // アイテム番号
            itemName = "火柴",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_6",                 // アイテム画像
            itemGetImage = "ItemGet_6",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(7, new ItemSettingBase()
        {
            itemNumber = 7,                        // アイテム番号
            itemName = "遥控器",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_7",                 // アイテム画像
            itemGetImage = "ItemGet_7",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(8, new ItemSettingBase()
        {
            itemNumber = 8,                        // アイテム番号
            itemName = "苹果",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_8",                 // アイテム画像
            itemGetImage = "ItemGet_8",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(9, new ItemSettingBase()
        {
            itemNumber = 9,                        // アイテム番号
            itemName = "戒指",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_9",                 // アイテム画像
            itemGetImage = "ItemGet_9",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(10, new ItemSettingBase()
        {
            itemNumber = 10,                        // アイテム番号
            itemName = "螺丝刀",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_10",                 // アイテム画像
            itemGetImage = "ItemGet_10",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(11, new ItemSettingBase()
        {
            itemNumber = 11,                        // アイテム番号
            itemName = "小钥匙",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_11",                 // アイテム画像
            itemGetImage = "ItemGet_11",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(12, new ItemSettingBase()
        {
            itemNumber = 12,                        // アイテム番号
            itemName = "洋葱",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_12",                 // アイテム画像
            itemGetImage = "ItemGet_12",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(13, new ItemSettingBase()
        {
            itemNumber = 13,                        // アイテム番号
            itemName = "剑",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_13",                 // アイテム画像
            itemGetImage = "ItemGet_13",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(14, new ItemSettingBase()
        {
            itemNumber = 14,                        // アイテム番号
            itemName = "放大镜",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_14",                 // アイテム画像
            itemGetImage = "ItemGet_14",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        // Entries 15 and 16 share a name in this table too, as do entries 7 and 17, so the number
        // is again what tells them apart.
        itemSetting_Overseas.Add(15, new ItemSettingBase()
        {
            itemNumber = 15,                        // アイテム番号
            itemName = "玻璃酒杯",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_15",                 // アイテム画像
            itemGetImage = "ItemGet_15",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(16, new ItemSettingBase()
        {
            itemNumber = 16,                        // アイテム番号
            itemName = "玻璃酒杯",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_16",                 // アイテム画像
            itemGetImage = "ItemGet_16",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(17, new ItemSettingBase()
        {
            itemNumber = 17,                        // アイテム番号
            itemName = "遥控器",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_17",                 // アイテム画像
            itemGetImage = "ItemGet_17",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        itemSetting_Overseas.Add(18, new ItemSettingBase()
        {
            itemNumber = 18,                        // アイテム番号
            itemName = "丝带",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_18",                 // アイテム画像
            itemGetImage = "ItemGet_18",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
        // Ends the overseas table at 19, the same last key as the Japanese table.
        itemSetting_Overseas.Add(19, new ItemSettingBase()
        {
            itemNumber = 19,                        // アイテム番号
            itemName = "铅笔",                     // アイテム名
            itemText = string.Empty,                // アイテム情報テキスト
            itemImage = "Item_19",                 // アイテム画像
            itemGetImage = "ItemGet_19",              // アイテム取得時画像
            face = string.Empty,                // アイテムを手に入れたシーン
            isSynthesis = false,                    // アイテムが合成可能か
            synthesisNumber = -1,                       // アイテムを合成するときの組み合わせ
            completionNumber = -1,                       // 合成完了後のアイテム
        });
    }

    /// <summary>
    /// Returns a new ItemSettingBase with all nine fields copied from the tables, so callers can
    /// change the result without affecting either table. Each field does its own dictionary lookup,
    /// nine per call. An ID missing from a table that a branch reads throws KeyNotFoundException on
    /// the first such lookup.
    /// </summary>
    public ItemSettingBase GetItemData(int itemID)
    {
        ItemSettingBase data = new ItemSettingBase();
        // This is an exact, case-sensitive ordinal comparison, so any other value, including null,
        // selects the overseas branch.
        if (Initializer.language == "Japanese")
        {
            // The Japanese branch reads every field from itemSetting only. For item 4 it returns
            // the name from itemSetting[4] with the images "Item_4" and "ItemGet_4".
            data.itemNumber = itemSetting[itemID].itemNumber;
            data.itemName = itemSetting[itemID].itemName;
            data.itemText = itemSetting[itemID].itemText;
            data.itemImage = itemSetting[itemID].itemImage;
            data.itemGetImage = itemSetting[itemID].itemGetImage;
            data.face = itemSetting[itemID].face;
            data.isSynthesis = itemSetting[itemID].isSynthesis;
            data.synthesisNumber = itemSetting[itemID].synthesisNumber;
            data.completionNumber = itemSetting[itemID].completionNumber;
        }
        else
        {
            // On the overseas branch the number, name and text come from itemSetting_Overseas.
            data.itemNumber = itemSetting_Overseas[itemID].itemNumber;
            data.itemName = itemSetting_Overseas[itemID].itemName;
            data.itemText = itemSetting_Overseas[itemID].itemText;
            // Image names come from itemSetting even on this branch. Both tables hold "Item_n" for
            // key n, so item 5 yields "Item_5" either way. An ID present only in
            // itemSetting_Overseas would throw at this lookup.
            data.itemImage = itemSetting[itemID].itemImage;
            // The pickup image likewise comes from itemSetting, giving "ItemGet_n" for key n.
            data.itemGetImage = itemSetting[itemID].itemGetImage;
            // The last four fields come from the overseas table again. In both tables they
            // currently hold an empty face, false, -1 and -1.
            data.face = itemSetting_Overseas[itemID].face;
            data.isSynthesis = itemSetting_Overseas[itemID].isSynthesis;
            data.synthesisNumber = itemSetting_Overseas[itemID].synthesisNumber;
            data.completionNumber = itemSetting_Overseas[itemID].completionNumber;
        }

        // The result is a new object shared with neither table; its strings are the same immutable
        // instances held by the table entries.
        return data;
    }
}
