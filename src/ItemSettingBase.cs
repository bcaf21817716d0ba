public class ItemSettingBase {
    /// <summary>
    /// Each item number is unique across the whole game. It matches its dictionary key.
    /// </summary>
    public int itemNumber;          // アイテム番号 (全体で一意となる 変えちゃダメ)
    public string itemName;         // アイテム名
    public string itemText;         // アイテム情報テキスト
    public string itemImage;        // アイテム画像
    public string itemGetImage;     // アイテム取得時エフェクト画像
    public string face;             // アイテムを手に入れたシーン
    public bool isSynthesis;        // アイテムが合成可能か
    /// <summary>
    /// -1 when the item cannot be combined.
    /// </summary>
    public int synthesisNumber;     // アイテムを合成するときにタップする組み合わせ
    /// <summary>
    /// -1 when no combination is produced.
    /// </summary>
    public int completionNumber;    // 合成完了後のアイテム
}
