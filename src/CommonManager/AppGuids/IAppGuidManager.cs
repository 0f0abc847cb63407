/*
 * The contract for the next record id of a data kind and an int counter per AppGuidType, each in a
 * synchronous and an awaitable form.
 */
using System.Threading.Tasks;
using WePlatform.BaseInfo;

namespace WePlatform.CommonManager.AppGuids
{
    public interface IAppGuidManager
    {
        string GetNextRecordId(DataLibType type);

        Task<string> GetNextRecordIdAsync(DataLibType type);

        int GetGuidFromFile(AppGuidType type);

        Task<int> GetGuidFromFileAsync(AppGuidType type);
    }
}
