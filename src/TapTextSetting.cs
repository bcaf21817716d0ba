/*
 * Holds the text, sound and room data shown when the player taps something in the game, in one
 * table per language, and hands out per-ID copies on request. Both tables map the same 52 string
 * IDs, such as "GetItemBook" or "Cat1", to TapTextSettingBase records, grouped under comments by
 * room. GetTapTextData reads Initializer.language on every call, chooses the Japanese table only
 * when that value is exactly "Japanese", and copies the chosen entry into a new record with its id
 * set to the requested key. Any key added to one table must be added to the other, because a key
 * missing from the active table throws. Each table is built by a collection initializer, which
 * calls Add for each entry, so a repeated key throws ArgumentException when the component is
 * constructed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// クリック時に表示されるテキスト情報設定クラス
/// </summary>
public class TapTextSetting : MonoBehaviour
{
    /// <summary>
    /// ゲーム内中でクリック時に表示されるテキストの情報です。（独自で処理が有る場合:roomNumber=0）
    /// 日本語
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting = new Dictionary<string, TapTextSettingBase>()
    {
        // クイズ
        { "QuestClear",                     new TapTextSettingBase{ roomNumber = 0, text = "正解にゃ", iconImage = string.Empty, se = "answer", continuation = false } },
        { "QuestFailure",                   new TapTextSettingBase{ roomNumber = 0, text = "ハズレにゃ", iconImage = string.Empty, se = "hazure", continuation = false } },

        // 1
        { "GetItemBook",                    new TapTextSettingBase{ roomNumber = 1, text = "本を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemKeyBefore",               new TapTextSettingBase{ roomNumber = 1, text = "鍵がかかっていて開かない", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemKey",                     new TapTextSettingBase{ roomNumber = 1, text = "鍵が開いた", iconImage = string.Empty, se = "key_open", continuation = false } },
        { "GetItemChair",                   new TapTextSettingBase{ roomNumber = 1, text = "踏み台を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },

        // 2
        { "UseItemBook",                    new TapTextSettingBase{ roomNumber = 2, text = "鍵が開くような音がした", iconImage = string.Empty, se = "key_open", continuation = false } },
        { "UseItemBookBefore",              new TapTextSettingBase{ roomNumber = 2, text = "鍵がかかっているのか？開かない", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemChestHandle",             new TapTextSettingBase{ roomNumber = 2, text = "取っ手を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemRing",                    new TapTextSettingBase{ roomNumber = 2, text = "指輪が光った", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "RingQuestClear",                 new TapTextSettingBase{ roomNumber = 2, text = "どこかで鍵が開くような音がしたにゃ！", iconImage = string.Empty, se = "answer", continuation = false } },
        { "GetItemMatchBefore",             new TapTextSettingBase{ roomNumber = 2, text = "手が届かない", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemMatch",                   new TapTextSettingBase{ roomNumber = 2, text = "マッチを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemController1",             new TapTextSettingBase{ roomNumber = 2, text = "リモコンを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemApple",                   new TapTextSettingBase{ roomNumber = 2, text = "美味しそうなリンゴだ", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemDoorKey",                 new TapTextSettingBase{ roomNumber = 2, text = "小さな鍵を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },

        // 3
        { "UseItemOilBefore",               new TapTextSettingBase{ roomNumber = 3, text = "サビているのだろうか？回らない", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemOil",                     new TapTextSettingBase{ roomNumber = 3, text = "油さしを使った", iconImage = string.Empty, se = "water_drop", continuation = false } },
        { "GetItemKey",                     new TapTextSettingBase{ roomNumber = 3, text = "鍵を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemAppleBefore",             new TapTextSettingBase{ roomNumber = 3, text = "何でも食べそうな口だ", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemApple",                   new TapTextSettingBase{ roomNumber = 3, text = "美味しそうに食べ始めた", iconImage = string.Empty, se = "kaziru", continuation = false } },
        { "GetItemRing",                    new TapTextSettingBase{ roomNumber = 3, text = "指輪を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemDriverBefore",            new TapTextSettingBase{ roomNumber = 3, text = "鉄の板がビスで止められている", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemDoorKeyBefore",           new TapTextSettingBase{ roomNumber = 3, text = "鍵がかかっている", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemDoorKey",                 new TapTextSettingBase{ roomNumber = 3, text = "鍵が開いた", iconImage = string.Empty, se = "key_open", continuation = false } },

        // 4
        { "GetItemOil",                     new TapTextSettingBase{ roomNumber = 4, text = "油さしを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemMatchBefore",             new TapTextSettingBase{ roomNumber = 4, text = "火が着いていないようだ", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemMatch",                   new TapTextSettingBase{ roomNumber = 4, text = "部屋の様子が変わったようだ", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "BoxClose",                       new TapTextSettingBase{ roomNumber = 4, text = "何故か開かない", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemDriver",                  new TapTextSettingBase{ roomNumber = 4, text = "ドライバーを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemController1Before",       new TapTextSettingBase{ roomNumber = 4, text = "何かあるようだが手が届かない", iconImage = string.Empty, se = string.Empty, continuation = false } },

        // 5
        { "GetItemSword",                   new TapTextSettingBase{ roomNumber = 5, text = "剣を入手した", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemController2",             new TapTextSettingBase{ roomNumber = 5, text = "またリモコンのようだ", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemController2Before",       new TapTextSettingBase{ roomNumber = 5, text = "ネズミのおもちゃが置いてある", iconImage = string.Empty, se = string.Empty, continuation = false } },

        // 6
        { "ClockQuestClearBefore",          new TapTextSettingBase{ roomNumber = 6, text = "鍵がかかっているようだ", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemOnion",                   new TapTextSettingBase{ roomNumber = 6, text = "玉ねぎを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemGlass",                   new TapTextSettingBase{ roomNumber = 6, text = "ワイングラスを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemRibbonBefore",            new TapTextSettingBase{ roomNumber = 6, text = "非常に怒っているようだ", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemRibbon",                  new TapTextSettingBase{ roomNumber = 6, text = "リボンを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemRibbonAfter",             new TapTextSettingBase{ roomNumber = 6, text = "ねずみがいなくなって落ち着いたようだ", iconImage = string.Empty, se = string.Empty, continuation = false } },

        // 7
        { "UseItemOnionBefore",             new TapTextSettingBase{ roomNumber = 7, text = "鹿のはく製？生きているようにも見える", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemOnion",                   new TapTextSettingBase{ roomNumber = 7, text = "これではまだ泣かないようだ", iconImage = string.Empty, se = "mono_in", continuation = false } },
        { "UseItemGlassBefore",             new TapTextSettingBase{ roomNumber = 7, text = "鹿は泣いている", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemRibbonBefore",            new TapTextSettingBase{ roomNumber = 7, text = "しっかり咥えているので取れない", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemPencil",                  new TapTextSettingBase{ roomNumber = 7, text = "エンピツを手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemPencilAfter",             new TapTextSettingBase{ roomNumber = 7, text = "もう何もない", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemBlowpipe",                new TapTextSettingBase{ roomNumber = 0, text = "吹き矢ができた", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemWater",                   new TapTextSettingBase{ roomNumber = 7, text = "ワイングラスに涙を注いだ", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemLoupe",                   new TapTextSettingBase{ roomNumber = 7, text = "虫眼鏡を手に入れた", iconImage = string.Empty, se = "item_get", continuation = false } },

        // キャラクター
        { "Cat1",                           new TapTextSettingBase{ roomNumber = 1, text = "逃げてやるにゃ～!!", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "Cat2",                           new TapTextSettingBase{ roomNumber = 3, text = "扉が開かないにゃ～!!", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "Cat3",                           new TapTextSettingBase{ roomNumber = 6, text = "たすけてにゃ～", iconImage = string.Empty, se = string.Empty, continuation = false } },
    };

    /// <summary>
    /// ゲーム内中でクリック時に表示されるテキストの情報です。（独自で処理が有る場合:roomNumber=0）
    /// 海外版
    /// </summary>
    public Dictionary<string, TapTextSettingBase> tapTextSetting_Overseas = new Dictionary<string, TapTextSettingBase>()
    {
        // クイズ
        { "QuestClear",                     new TapTextSettingBase{ roomNumber = 0, text = "正确喵", iconImage = string.Empty, se = "answer", continuation = false } },
        { "QuestFailure",                   new TapTextSettingBase{ roomNumber = 0, text = "错误喵", iconImage = string.Empty, se = "hazure", continuation = false } },

        // 1
        { "GetItemBook",                    new TapTextSettingBase{ roomNumber = 1, text = "得到了书", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemKeyBefore",               new TapTextSettingBase{ roomNumber = 1, text = "锁住了打不开", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemKey",                     new TapTextSettingBase{ roomNumber = 1, text = "锁打开了", iconImage = string.Empty, se = "key_open", continuation = false } },
        { "GetItemChair",                   new TapTextSettingBase{ roomNumber = 1, text = "得到了板凳", iconImage = string.Empty, se = "item_get", continuation = false } },

        // 2
        { "UseItemBook",                    new TapTextSettingBase{ roomNumber = 2, text = "好像有锁打开的声音", iconImage = string.Empty, se = "key_open", continuation = false } },
        { "UseItemBookBefore",              new TapTextSettingBase{ roomNumber = 2, text = "锁住了吗？打不开", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemChestHandle",             new TapTextSettingBase{ roomNumber = 2, text = "得到了把手", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemRing",                    new TapTextSettingBase{ roomNumber = 2, text = "戒指发光了", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "RingQuestClear",                 new TapTextSettingBase{ roomNumber = 2, text = "不知从哪里传来了锁打开的声音喵！", iconImage = string.Empty, se = "answer", continuation = false } },
        { "GetItemMatchBefore",             new TapTextSettingBase{ roomNumber = 2, text = "够不到", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemMatch",                   new TapTextSettingBase{ roomNumber = 2, text = "得到了火柴", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemController1",             new TapTextSettingBase{ roomNumber = 2, text = "得到了遥控器", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemApple",                   new TapTextSettingBase{ roomNumber = 2, text = "好像很美味的苹果", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemDoorKey",                 new TapTextSettingBase{ roomNumber = 2, text = "得到了小钥匙", iconImage = string.Empty, se = "item_get", continuation = false } },

        // 3
        { "UseItemOilBefore",               new TapTextSettingBase{ roomNumber = 3, text = "是不是锈住了吧？转不动", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemOil",                     new TapTextSettingBase{ roomNumber = 3, text = "使用油壶", iconImage = string.Empty, se = "water_drop", continuation = false } },
        { "GetItemKey",                     new TapTextSettingBase{ roomNumber = 3, text = "得到了钥匙", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemAppleBefore",             new TapTextSettingBase{ roomNumber = 3, text = "好像什么都吃的一张嘴", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemApple",                   new TapTextSettingBase{ roomNumber = 3, text = "开始美味的食用了起来", iconImage = string.Empty, se = "kaziru", continuation = false } },
        { "GetItemRing",                    new TapTextSettingBase{ roomNumber = 3, text = "得到了戒指", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemDriverBefore",            new TapTextSettingBase{ roomNumber = 3, text = "铁板被螺丝固定住了", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemDoorKeyBefore",           new TapTextSettingBase{ roomNumber = 3, text = "锁住了", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemDoorKey",                 new TapTextSettingBase{ roomNumber = 3, text = "锁打开了", iconImage = string.Empty, se = "key_open", continuation = false } },

        // 4
        { "GetItemOil",                     new TapTextSettingBase{ roomNumber = 4, text = "得到了油壶", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemMatchBefore",             new TapTextSettingBase{ roomNumber = 4, text = "没有点燃", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemMatch",                   new TapTextSettingBase{ roomNumber = 4, text = "房间的样子好像变了", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "BoxClose",                       new TapTextSettingBase{ roomNumber = 4, text = "不知为何打不开", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemDriver",                  new TapTextSettingBase{ roomNumber = 4, text = "得到了螺丝刀", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemController1Before",       new TapTextSettingBase{ roomNumber = 4, text = "好像有什么但是手够不到", iconImage = string.Empty, se = string.Empty, continuation = false } },

        // 5
        { "GetItemSword",                   new TapTextSettingBase{ roomNumber = 5, text = "得到了剑", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemController2",             new TapTextSettingBase{ roomNumber = 5, text = "又一个遥控器", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "UseItemController2Before",       new TapTextSettingBase{ roomNumber = 5, text = "放着一个玩具老鼠", iconImage = string.Empty, se = string.Empty, continuation = false } },

        // 6
        { "ClockQuestClearBefore",          new TapTextSettingBase{ roomNumber = 6, text = "锁住了", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemOnion",                   new TapTextSettingBase{ roomNumber = 6, text = "得到了洋葱", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemGlass",                   new TapTextSettingBase{ roomNumber = 6, text = "得到了玻璃酒杯", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemRibbonBefore",            new TapTextSettingBase{ roomNumber = 6, text = "好像非常生气的样子", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemRibbon",                  new TapTextSettingBase{ roomNumber = 6, text = "得到了丝带", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemRibbonAfter",             new TapTextSettingBase{ roomNumber = 6, text = "老鼠不在了之后好像冷静下来了", iconImage = string.Empty, se = string.Empty, continuation = false } },

        // 7
        { "UseItemOnionBefore",             new TapTextSettingBase{ roomNumber = 7, text = "鹿头壁挂？看上去栩栩如生", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemOnion",                   new TapTextSettingBase{ roomNumber = 7, text = "这样还是没有哭出来", iconImage = string.Empty, se = "mono_in", continuation = false } },
        { "UseItemGlassBefore",             new TapTextSettingBase{ roomNumber = 7, text = "鹿哭了", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "UseItemRibbonBefore",            new TapTextSettingBase{ roomNumber = 7, text = "紧紧地咬住拿不下来", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemPencil",                  new TapTextSettingBase{ roomNumber = 7, text = "得到了铅笔", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemPencilAfter",             new TapTextSettingBase{ roomNumber = 7, text = "已经什么都没有了", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "GetItemBlowpipe",                new TapTextSettingBase{ roomNumber = 0, text = "做成了吹箭", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemWater",                   new TapTextSettingBase{ roomNumber = 7, text = "将眼泪盛入玻璃酒杯", iconImage = string.Empty, se = "item_get", continuation = false } },
        { "GetItemLoupe",                   new TapTextSettingBase{ roomNumber = 7, text = "得到了放大镜", iconImage = string.Empty, se = "item_get", continuation = false } },

        // キャラクター
        { "Cat1",                           new TapTextSettingBase{ roomNumber = 1, text = "要逃出去喵～!!", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "Cat2",                           new TapTextSettingBase{ roomNumber = 3, text = "门打不开喵～!!", iconImage = string.Empty, se = string.Empty, continuation = false } },
        { "Cat3",                           new TapTextSettingBase{ roomNumber = 6, text = "救救我喵～", iconImage = string.Empty, se = string.Empty, continuation = false } },
    };

    /// <summary>
    /// 指定したテキストデータを返します
    /// </summary>
    /// <param name="textID">テキストID</param>
    /// <returns>指定したテキストデータ</returns>
    public TapTextSettingBase GetTapTextData(string textID)
    {
        // A fresh object is built and filled field by field rather than returning the stored
        // entry. A caller that edits the result, for example by changing text or se, leaves the
        // table untouched, so the next lookup of the same ID still sees the original values.
        TapTextSettingBase returnValue = new TapTextSettingBase();

        // キー値を設定
        returnValue.id = textID;

        // The comparison is exact and case-sensitive, and the language is read on each call, so a
        // change to Initializer.language affects the next lookup. Any other value goes to the
        // overseas table, including "japanese", "English" and null, since == on strings returns
        // false for null. For example, GetTapTextData("GetItemBook") gives roomNumber 1, se
        // "item_get" and the Japanese text when the value is "Japanese", and the same room and
        // sound with the overseas text otherwise.
        if (Initializer.language == "Japanese")
        {
            // The dictionary indexer throws KeyNotFoundException when textID is not a key and
            // ArgumentNullException when it is null, so this line is where a bad ID fails. Keys
            // are matched ordinally and case-sensitively, so "getitembook" does not find
            // "GetItemBook". Each of the five lines repeats the lookup, so they all resolve to the
            // same entry.
            returnValue.roomNumber = tapTextSetting[textID].roomNumber;
            // The stored text is a string. Strings are immutable, so copying the reference cannot
            // let the caller change the table's text.
            returnValue.text = tapTextSetting[textID].text;
            // Every entry in both tables holds string.Empty here, so callers currently always
            // receive an empty icon name.
            returnValue.iconImage = tapTextSetting[textID].iconImage;
            // A sound name such as "item_get" or "key_open" is passed through unchanged. Every
            // entry whose key ends in "Before" holds string.Empty, as do GetItemRibbonAfter,
            // GetItemPencilAfter and the three Cat entries.
            returnValue.se = tapTextSetting[textID].se;
            // Every entry in both tables sets this to false, so the copied value is false for any
            // key that exists.
            returnValue.continuation = tapTextSetting[textID].continuation;
        }
        // 海外版
        else
        {
            // This branch mirrors the Japanese one field for field against the overseas table, so
            // it fails in the same way on a missing or null key. Because the two tables list the
            // same keys with the same roomNumber and se values, only the text differs between
            // languages for a given ID.
            returnValue.roomNumber = tapTextSetting_Overseas[textID].roomNumber;
            // The overseas text for the ID replaces the Japanese text. The table holds only one
            // overseas language, so every value other than "Japanese" shows this text.
            returnValue.text = tapTextSetting_Overseas[textID].text;
            // As in the Japanese table, every overseas entry stores string.Empty for the icon.
            returnValue.iconImage = tapTextSetting_Overseas[textID].iconImage;
            // Sound names match the Japanese table key for key, so switching language never
            // changes which sound an ID uses.
            returnValue.se = tapTextSetting_Overseas[textID].se;
            // Every overseas entry also holds false here.
            returnValue.continuation = tapTextSetting_Overseas[textID].continuation;
        }
        // The caller owns the returned record outright, and id is always the textID that was
        // passed in. Nothing is returned when the key is missing, because the indexer throws
        // first.
        return returnValue;
    }
}


/// <summary>
/// クリック時に表示されるテキスト情報設定親クラス
/// </summary>
public class TapTextSettingBase
{
    /// <summary>
    /// Table entries never set this, so it stays null inside the dictionaries. Only the copy built
    /// by GetTapTextData receives the lookup key, which lets a holder of the record know which ID
    /// it came from.
    /// </summary>
    public string id;                   // ゲーム内中のID
    /// <summary>
    /// The tables use the values 0 through 7. The value 0 appears only on QuestClear, QuestFailure
    /// and GetItemBlowpipe, even though GetItemBlowpipe is listed under the room 7 group. Cat1,
    /// Cat2 and Cat3 use 1, 3 and 6, and every other entry matches the numbered group comment it
    /// sits under.
    /// </summary>
    public int roomNumber;              // ヒントID
    /// <summary>
    /// The Japanese and overseas tables hold different strings for the same key, so this is the
    /// only field that depends on Initializer.language in GetTapTextData.
    /// </summary>
    public string text;                 // 表示するテキスト
    /// <summary>
    /// Every entry shown sets this to string.Empty, and GetTapTextData passes the value through
    /// unchanged.
    /// </summary>
    public string iconImage;            // アイコン画像
    /// <summary>
    /// Holds a sound name such as "item_get", "key_open", "answer" or "hazure", or string.Empty.
    /// The same key carries the same value in both language tables.
    /// </summary>
    public string se;                   // SEのファイル名
    /// <summary>
    /// Every entry in both tables sets this to false, and a default-constructed record also starts
    /// as false.
    /// </summary>
    public bool continuation;           // テキストオーバレイ表示継続か
}
