namespace WePlatform.BaseInfo
{
    /// <summary>
    /// 数据类型，RecordId = 前缀 + 类型编号 + 9位序号
    /// </summary>
    public enum DataLibType
    {
        EmergencyPlan = 1008,

        SceneCategory = 1011,

        EngineModel = 1013,

        EvalModel = 1014,

        EvalTarget = 1017
    }
}
