/*
 * An empty service contract, with a do-nothing implementation shared through Instance.
 */
namespace WePlatform.CommonManager.Sqls
{
    public interface ISqlManager
    {
    }

    public sealed class NullSqlManager : ISqlManager
    {
        public static NullSqlManager Instance { get; } = new NullSqlManager();

        public NullSqlManager() { }
    }
}
