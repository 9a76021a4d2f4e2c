/// <summary>
/// Plain data holder; every field is public and starts as null.
/// </summary>
public class SysType
{
    #region 資料屬性
    /// <summary>
    /// Kept apart from SysTypeID, the category code.
    /// </summary>
    public string ID;
    /// <summary>
    /// 科技類別編號
    /// </summary>
    public string SysTypeID;
    /// <summary>
    /// 科技類別名稱
    /// </summary>
    public string SysTypeName;
    /// <summary>
    /// 科技類別超連結
    /// </summary>
    public string SysLink;
    #endregion
}
