/*
 * Serves puzzle hint text in two languages from two static tables keyed by hint ID. The static
 * constructor fills both tables once, before any member of the class is first used. GetHintData
 * and GetHintDataList use the Japanese table when Initializer.language is exactly "Japanese", and
 * the overseas table for every other value, including null. GetHintDataList splits the chosen
 * table into pages of seven, and GetMaxPage gives the page count, so both depend on the keys
 * running 1, 2, 3 and on without gaps. Both tables hold the same 16 IDs, and looking up an ID
 * missing from the chosen table throws KeyNotFoundException.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds no instance state of its own. Its instance methods read only the shared static tables, so
/// every instance returns the same data.
/// </summary>
public class HintSetting : MonoBehaviour {
    /// <summary>
    /// Japanese table with keys 1 to 16, assigned in the static constructor. It is also the only
    /// table GetMaxPage counts, whatever the current language.
    /// </summary>
    private static Dictionary<int, HintSettingBase> hintSetting;
    /// <summary>
    /// Table used for every language value other than "Japanese". It must keep the same keys as
    /// hintSetting, because GetMaxPage counts only hintSetting while GetHintDataList pages through
    /// this one.
    /// </summary>
    private static Dictionary<int, HintSettingBase> hintSetting_Overseas;

    /// <summary>
    /// Returns a new HintSettingBase whose three strings are copied from the chosen table's entry,
    /// so changing fields on the result leaves the table unchanged. An ID absent from the chosen
    /// table throws KeyNotFoundException at the first lookup.
    /// </summary>
    public HintSettingBase GetHintData(int hintID)
    {
        HintSettingBase data = new HintSettingBase();
        // This is an exact, case-sensitive ordinal comparison, so "japanese" or a null language
        // falls through to the overseas branch.
        if (Initializer.language == "Japanese")
        {
            data.hintTitle = hintSetting[hintID].hintTitle;
            data.hintDetail = hintSetting[hintID].hintDetail;
            data.hintMoreDetail = hintSetting[hintID].hintMoreDetail;
        } else
        {
            // The same key is looked up in the overseas table, so an ID that exists only in the
            // Japanese table throws here.
            data.hintTitle = hintSetting_Overseas[hintID].hintTitle;
            data.hintDetail = hintSetting_Overseas[hintID].hintDetail;
            data.hintMoreDetail = hintSetting_Overseas[hintID].hintMoreDetail;
        }
        return data;
    }

    /// <summary>
    /// Returns up to seven entries for the given page, keyed by hint ID. With 16 hints, page 1
    /// gives IDs 1 to 7, page 2 gives 8 to 14, and page 3 gives 15 and 16. Unlike GetHintData, the
    /// values are the table's own HintSettingBase objects, so editing them edits the shared table
    /// for every caller.
    /// </summary>
    public Dictionary<int, HintSettingBase> GetHintDataList(int page)
    {
        // First ID of the page: page 2 gives 7 * 1 + 1 = 8. A page of 0 gives -6, and no key below
        // 1 exists, so the lookup in the loop then throws KeyNotFoundException.
        int page_number = 7 * (page - 1) + 1;
        // Copies the chosen table's key/value pairs into a new dictionary. Only references are
        // copied, not the HintSettingBase entries.
        Dictionary<int, HintSettingBase> hintSetting_now = new Dictionary<int, HintSettingBase>();
        if (Initializer.language == "Japanese")
        {
            foreach (var item in hintSetting)
                hintSetting_now[item.Key] = item.Value;
        }
        else
        {
            foreach (var item in hintSetting_Overseas)
                hintSetting_now[item.Key] = item.Value;
        }

        Dictionary<int, HintSettingBase> data = new Dictionary<int, HintSettingBase>();
        // Walks the seven IDs from page_number to page_number + 6 inclusive.
        for (int i = page_number; i <= page_number + 6; i++)
        {
            // Treats Count as the highest ID, which holds only while the keys run 1..Count with no
            // gaps. For page 3 of 16 hints, i reaches 17 and the loop stops after two entries. A
            // page past the end, such as 4, starts at 22 and returns an empty dictionary.
            if (i > hintSetting_now.Count)
                break;

            // Keys the result by hint ID rather than by position on the page, so page 2 comes back
            // with keys 8 to 14, not 1 to 7.
            data[i] = hintSetting_now[i];
        }
        return data;
    }

    /// <summary>
    /// Static, and counts only the Japanese table whatever the language. The overseas table must
    /// hold the same number of hints for this count to match what GetHintDataList returns.
    /// </summary>
    public static int GetMaxPage()
    {
        int max;
        // The copy has the same Count as hintSetting, and only that Count is used afterwards.
        Dictionary<int, HintSettingBase> hintSetting_now = new Dictionary<int, HintSettingBase>();
       
        foreach (var item in hintSetting)
            hintSetting_now[item.Key] = item.Value;

        max = hintSetting_now.Count;
        // Ceiling division by the page size of seven. For 16 hints, 16 % 7 = 2, so the result is
        // 16 / 7 + 1 = 3 pages. For 14 hints it is exactly 2, and an empty table gives 0.
        if (max % 7 == 0)
            max /= 7;
        else
            max = (max / 7) + 1;

        return max;
    }

    /// <summary>
    /// Runs once, before the first use of any static member or the first instance, and builds both
    /// tables. A duplicate key in any Add throws ArgumentException; that surfaces as
    /// TypeInitializationException and leaves the whole class unusable.
    /// </summary>
    static HintSetting()
    {
        // 日本語
        Dictionary<int, HintSettingBase> hintSetting_japan = new Dictionary<int, HintSettingBase>();
        // Keys are added in order from 1 to 16. Paging and the page count rely on this unbroken
        // run, so a new hint must take the next number in both tables.
        hintSetting_japan.Add(1, new HintSettingBase()
        {
            hintTitle = "本棚の扉の開け方",
            hintDetail = "本棚を見ると1冊本が足りていません",
            hintMoreDetail = "机の上から本を手に入れて、かたずけましょう"
        });
        hintSetting_japan.Add(2, new HintSettingBase()
        {
            hintTitle = "宝箱の棚の引き出しの開け方",
            hintDetail = "取っ手がありません。探しましょう",
            hintMoreDetail = "一番下の取っ手がありません。探しましょう"
        });
        hintSetting_japan.Add(3, new HintSettingBase()
        {
            hintTitle = "ピエロの箱の開け方",
            hintDetail = "ピエロの拡大画面をよく見ましょう。見落としはありませんか？",
            hintMoreDetail = "ピエロの台の左側にゼンマイが付いています。サビているので、油さしを使いましょう"
        });
        hintSetting_japan.Add(4, new HintSettingBase()
        {
            hintTitle = "燭台の火のつけ方",
            hintDetail = "ピエロの箱から出てきた植物の口から「小さな鍵」を手に入れ、机横の扉に使います。踏み台があれば高い物にも手が届きます。",
            hintMoreDetail = "本棚の前に踏み台を使い、本棚上のマッチを手に入れましょう"
        });
        hintSetting_japan.Add(5, new HintSettingBase()
        {
            hintTitle = "短剣の謎",
            hintDetail = "壁に描かれた矢印の色に注目です",
            hintMoreDetail = "答えは、赤い剣は上、青い剣は左、黄色の剣は右、緑色の剣は下に矛先を向けましょう"
        });
        hintSetting_japan.Add(6, new HintSettingBase()
        {
            hintTitle = "リンゴの使い方",
            hintDetail = "食べそうな生き物はいませんか？",
            hintMoreDetail = "ピエロの箱から出てきた植物の口に使用しましょう"
        });
        // The \n escapes put newline characters into hintMoreDetail, so the answer steps sit on
        // separate lines of the string.
        hintSetting_japan.Add(7, new HintSettingBase()
        {
            hintTitle = "指輪の謎",
            hintDetail = "植物にリンゴを使うと指輪が口に出現するので手に入れます。タンスの指輪ケースに使いましょう。謎のヒントは指輪の色と形です。",
            hintMoreDetail = "タンスの本がタップする順番。机の上のライトに描かれた暗号がタップする回数です。答えは、\n「ダイヤを2回」→\n「クローバーを1回」→\n「スペードを1回」→\n「ハートを2回」の順番で指輪をタップしましょう。"
        });
        hintSetting_japan.Add(8, new HintSettingBase()
        {
            hintTitle = "鉄板のついた扉の開け方",
            hintDetail = "指輪の謎を解くと宝箱が開いて中からドライバーが入手できます。扉の板を外しましょう。果物が入っている棚のバナナからリモコンを入手します。これを何かに使いましょう",
            hintMoreDetail = "ソファーの下にラジコンがあります。ラジコンを動かして、パンクしたタイヤから鍵を入手しましょう"
        });
        hintSetting_japan.Add(9, new HintSettingBase()
        {
            hintTitle = "時計の謎",
            hintDetail = "ヒントは野菜です",
            hintMoreDetail = "カボチャが答えになっています。答えは「0925」か「2125」のどちらかを入力しましょう"
        });
        hintSetting_japan.Add(10, new HintSettingBase()
        {
            hintTitle = "鹿の泣かせ方",
            hintDetail = "玉ねぎを鹿に使います。もうひと手間くわえましょう",
            hintMoreDetail = "壁に飾ってある剣を手に入れ、玉ねぎに使いましょう"
        });
        hintSetting_japan.Add(11, new HintSettingBase()
        {
            hintTitle = "南京錠の謎",
            hintDetail = "鹿を泣かせて手に入れた「虫眼鏡」でどこかを拡大しましょう",
            hintMoreDetail = "時計の台にある招待状の「状」に虫眼鏡を使うと答えが出てきます。「WIN」が答えです"
        });
        hintSetting_japan.Add(12, new HintSettingBase()
        {
            hintTitle = "ワイングラスの使い方",
            hintDetail = "グラスなので水を入れる事ができます。水のようなものはどこかにありませんか？",
            hintMoreDetail = "鹿の涙に使いましょう"
        });
        hintSetting_japan.Add(13, new HintSettingBase()
        {
            hintTitle = "バラの横にあるパネルの謎",
            hintDetail = "ヒントはバラの壺のマークに注目してください",
            hintMoreDetail = "バラに鹿の涙が入った状態のワイングラスを使うと、バラの色が変わります。答えは「342」"
        });
        hintSetting_japan.Add(14, new HintSettingBase()
        {
            hintTitle = "怒る黒猫のなだめ方",
            hintDetail = "近くのネズミが気になるようです",
            hintMoreDetail = "バラの横にあるパネルの謎を解いて手に入れた「リモコン」をねずみに使いましょう"
        });
        hintSetting_japan.Add(15, new HintSettingBase()
        {
            hintTitle = "鹿のはく製のエンピツ",
            hintDetail = "バラの葉っぱをよく見ると、1枚だけ赤い点が付いているものがあります。虫眼鏡を使って拡大しましょう",
            hintMoreDetail = "葉っぱの葉脈は鹿の左の角と形が一緒です。黒猫からリボンを手に入れ、鹿の左角に使いましょう"
        });
        hintSetting_japan.Add(16, new HintSettingBase()
        {
            hintTitle = "扉の謎",
            hintDetail = "フランダースのネコのノートに白紙のページがあります。エンピツを使いましょう。",
            hintMoreDetail = "フランダースのネコに描かれたネズミとネコのシルエット。ネズミの巣の数字とノートの数字から答えは、「左上：3」「右上：9」「左下：5」「右下：8」"
        });

        // Assigns the static field only after all sixteen Adds have succeeded.
        hintSetting = hintSetting_japan;


        // 海外版
        Dictionary<int, HintSettingBase> hintSetting_china = new Dictionary<int, HintSettingBase>();
        // Uses the same IDs, 1 to 16, as the Japanese table, one entry per ID. GetHintData looks
        // up the same key here for any language other than "Japanese".
        hintSetting_china.Add(1, new HintSettingBase()
        {
            hintTitle = "书架上的门的打开方式",
            hintDetail = "看书架会发现少了一本书。",
            hintMoreDetail = "在桌子上拿到书，然后整理一下吧。"
        });
        hintSetting_china.Add(2, new HintSettingBase()
        {
            hintTitle = "有宝箱的抽屉柜的打开方式",
            hintDetail = "缺少把手，试着寻找一下。",
            hintMoreDetail = "最下面的抽屉缺少把手，寻找一下吧。"
        });
        hintSetting_china.Add(3, new HintSettingBase()
        {
            hintTitle = "小丑箱子的打开方式",
            hintDetail = "仔细观察一下小丑的放大画面。有看漏的东西吗？",
            hintMoreDetail = "小丑底座的左边有一个发条。发条锈住了，试着使用一下油壶吧。"
        });
        hintSetting_china.Add(4, new HintSettingBase()
        {
            hintTitle = "点燃烛台的方法",
            hintDetail = "从小丑箱子里长出的植物口中拿到「小钥匙」，对着书桌旁边的门使用。有了板凳就可以拿到高处的东西了。",
            hintMoreDetail = "在书架的前面使用板凳，可以得到书架上的火柴。"
        });
        hintSetting_china.Add(5, new HintSettingBase()
        {
            hintTitle = "短剑的谜题",
            hintDetail = "看一下墙壁上画着的箭头的颜色。",
            hintMoreDetail = "答案是剑尖的方向：红色的剑向上，蓝色的剑向左，黄色的剑向右，绿色的剑向下。"
        });
        hintSetting_china.Add(6, new HintSettingBase()
        {
            hintTitle = "苹果的使用方法",
            hintDetail = "是不是有一个可以吃东西的生物？",
            hintMoreDetail = "对着小丑箱子里长出的植物的嘴使用吧。"
        });
        // Uses the same \n breaks as entry 7 of the Japanese table, so the two texts split into
        // the same number of lines.
        hintSetting_china.Add(7, new HintSettingBase()
        {
            hintTitle = "戒指的谜题",
            hintDetail = "对着植物使用苹果以后植物口中会出现一个戒指。对着柜子里的戒指盒使用吧。谜题的提示是戒指的形状和颜色。",
            hintMoreDetail = "柜子里的书上的箭头是点击顺序。书桌上的灯里画着的暗号是点击次数。答案是按照\n「方块两次」→\n「梅花一次」→\n「黑桃一次」→\n「红心两次」的顺序点击戒指。"
        });
        hintSetting_china.Add(8, new HintSettingBase()
        {
            hintTitle = "被铁板固定的门的打开方法",
            hintDetail = "戒指的谜题解开后，会从打开的宝箱里得到螺丝刀。取下门上的铁板吧。放着水果的柜子里有香蕉，从香蕉里可以得到遥控器。试试对着什么使用吧。",
            hintMoreDetail = "沙发的下面有遥控玩具。遥控玩具移动后，可以从爆破的轮胎里得到钥匙。"
        });
        hintSetting_china.Add(9, new HintSettingBase()
        {
            hintTitle = "时钟的谜题",
            hintDetail = "提示是蔬菜。",
            hintMoreDetail = "南瓜就是答案。答案是「0925」或者「2125」，试着在哪里输入吧。"
        });
        hintSetting_china.Add(10, new HintSettingBase()
        {
            hintTitle = "让鹿哭泣的方法",
            hintDetail = "对着鹿使用洋葱。再加功一下吧。",
            hintMoreDetail = "从墙壁上的装饰里拿到剑，对着洋葱使用吧。"
        });
        hintSetting_china.Add(11, new HintSettingBase()
        {
            hintTitle = "挂锁的谜题",
            hintDetail = "让鹿哭泣后可以得到「放大镜」，试试放大什么看一下吧。",
            hintMoreDetail = "时钟下方的柜子里有邀请书，对着「书」使用放大镜就能得到答案了。答案是「WIN」"
        });
        hintSetting_china.Add(12, new HintSettingBase()
        {
            hintTitle = "玻璃酒杯的使用方法",
            hintDetail = "因为是玻璃杯所以可以盛水。哪里有液体的东西呢？",
            hintMoreDetail = "试试对着鹿的眼泪使用吧。"
        });
        hintSetting_china.Add(13, new HintSettingBase()
        {
            hintTitle = "玫瑰旁边的嵌板的谜题",
            hintDetail = "提示是请注意玫瑰花瓶上的图案。",
            hintMoreDetail = "使用已经盛着鹿的眼泪的玻璃酒杯，玫瑰的颜色会发生改变。答案是「342」"
        });
        hintSetting_china.Add(14, new HintSettingBase()
        {
            hintTitle = "安慰生气的黑猫的方法",
            hintDetail = "好像很在意附近的老鼠。",
            hintMoreDetail = "玫瑰旁边有一只老鼠，试试对着老鼠使用得到的「遥控器」吧。"
        });
        hintSetting_china.Add(15, new HintSettingBase()
        {
            hintTitle = "鹿头挂饰上的铅笔",
            hintDetail = "仔细观察玫瑰的叶子，只有一片上面有一个红点。使用放大镜放大看看。",
            hintMoreDetail = "叶子的叶脉和鹿左侧的鹿角形状一样。从黑猫那里得到丝带，对着鹿的左侧鹿角使用。"
        });
        hintSetting_china.Add(16, new HintSettingBase()
        {
            hintTitle = "门的谜题",
            hintDetail = "佛兰德斯的猫的笔记本里有一页空白，试着使用一下铅笔吧。",
            hintMoreDetail = "佛兰德斯的猫里画着老鼠和猫的图案。答案是老鼠洞穴里的数字和笔记本里的数字：「左上：3」「右上：9」「左下：5」「右下：8」"
        });

        // After this assignment both static fields are set. Every later call sees these two
        // dictionaries for the lifetime of the class.
        hintSetting_Overseas = hintSetting_china;
    }
}
