/// <summary>
/// ヒント機能で使用するクラス
/// </summary>
public class HintSettingBase {
    /// <summary>
    /// Set per hint in HintSetting's static tables; GetHintData copies all three.
    /// </summary>
    public string hintTitle;
    public string hintDetail;
    public string hintMoreDetail;
}
