namespace WePlatform.BaseInfo
{
    /// <summary>
    /// RecordId类型（Guids.iwbx 中 Guid 节点的 type 属性）
    /// </summary>
    public enum AppGuidType
    {
        DataLib
    }
}
