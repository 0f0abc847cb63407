/*
 * The contract for turning the state codes of a table and column into drop-down items, joined
 * strings, display DTOs or a single display value. Each lookup takes either a
 * QueryStateDisplayValue or a table name and a column name. It narrows the states either by listed
 * codes or by an expression over SysState. The Reversal methods form a separate family with the
 * same inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web.Mvc;
using WePlatform.BaseInfo;

namespace WePlatform.CommonManager.States
{
    public interface IStatesManager
    {
        /// <summary>
        /// Because codeFilter is a params array, callers can list codes inline, as in
        /// GetSelectListAsync(input, "1", "2"). When no codes are listed the array is empty.
        /// </summary>
        Task<List<SelectListItem>> GetSelectListAsync(QueryStateDisplayValue input, params string[] codeFilter);

        Task<List<SelectListItem>> GetSelectListAsync(string tableName, string columnName, params string[] codeFilter);

        Task<string> GetSelectListStrAsync(QueryStateDisplayValue input, params string[] codeFilter);

        Task<string> GetSelectListStrAsync(string tableName, string columnName, params string[] codeFilter);

        Task<List<SelectListItem>> GetSelectListReversalAsync(QueryStateDisplayValue input, params string[] codeFilter);

        Task<List<SelectListItem>> GetSelectListReversalAsync(string tableName, string columnName, params string[] codeFilter);

        Task<string> GetSelectListStrsReversalAsync(QueryStateDisplayValue input, params string[] codeFilter);

        Task<string> GetSelectListStrsReversalAsync(string tableName, string columnName, params string[] codeFilter);

        /// <summary>
        /// A call with only the input, or with only the two names, binds to this overload rather
        /// than to the codeFilter one. C# prefers a method that applies in its normal form, even
        /// when that form fills in a default, over one that needs its params array expanded. The
        /// same holds for GetStateListAsync.
        /// </summary>
        Task<List<SelectListItem>> GetSelectListAsync(QueryStateDisplayValue input, Expression<Func<SysState, bool>> exp = null);

        Task<List<SelectListItem>> GetSelectListAsync(string tableName, string columnName, Expression<Func<SysState, bool>> exp = null);

        Task<string> GetSelectListStrAsync(QueryStateDisplayValue input, Expression<Func<SysState, bool>> exp = null);

        Task<string> GetSelectListStrAsync(string tableName, string columnName, Expression<Func<SysState, bool>> exp = null);

        Task<List<StateDisplayDto>> GetStateListAsync(QueryStateDisplayValue input, Expression<Func<SysState, bool>> exp = null);

        Task<List<StateDisplayDto>> GetStateListAsync(string tableName, string columnName, Expression<Func<SysState, bool>> exp = null);

        Task<List<StateDisplayDto>> GetStateListAsync(string tableName, string columnName, params string[] codeFilter);

        Task<List<StateDisplayDto>> GetStateListReversalAsync(string tableName, string columnName, params string[] codeFilter);

        Task<string> GetDisplayValueAsync(QueryStateDisplayValue input);

        /// <summary>
        /// codeValue is the stored code whose display text is returned.
        /// </summary>
        Task<string> GetDisplayValueAsync(string tableName, string columnName, string codeValue);
    }
}
