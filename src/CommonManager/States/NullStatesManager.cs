/*
 * Supplies a do-nothing IStatesManager. Every lookup for select-list items, state lists or display
 * values completes at once with an empty list or an empty string, whatever table, column, code
 * filter or expression is passed. Callers can use the shared Instance where no real state manager
 * is wanted and still await and iterate the results without null checks. QueryStateDisplayValue
 * and StateDisplayDto are the plain carriers in the interface's signatures: the first names a
 * table, column and code to look up, and the second pairs a code with its display text.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using WePlatform.BaseInfo;
using System;
using System.Linq.Expressions;

namespace WePlatform.CommonManager.States
{
    public sealed class NullStatesManager : IStatesManager
    {
        /// <summary>
        /// The class holds no fields, so this one shared instance can serve every caller. The
        /// implicit public constructor still exists, so other instances can be made.
        /// </summary>
        public static NullStatesManager Instance { get; } = new NullStatesManager();

        #region GetSelectList
        /// <summary>
        /// Arguments are never read, so a null input or null filter array does not throw. A new
        /// list is built on each call, so a caller that adds items to it affects no other caller.
        /// </summary>
        public Task<List<SelectListItem>> GetSelectListAsync(QueryStateDisplayValue input, params string[] codeFilter)
        {
            return Task.FromResult(new List<SelectListItem>());
        }

        public Task<List<SelectListItem>> GetSelectListAsync(string tableName, string columnName, params string[] codeFilter)
        {
            return Task.FromResult(new List<SelectListItem>());
        }

        public Task<string> GetSelectListStrAsync(QueryStateDisplayValue input, params string[] codeFilter)
        {
            return Task.FromResult("");
        }

        public Task<string> GetSelectListStrAsync(string tableName, string columnName, params string[] codeFilter)
        {
            return Task.FromResult("");
        }

        /// <summary>
        /// Reversal variants return the same empty results as the plain lookups.
        /// </summary>
        public Task<List<SelectListItem>> GetSelectListReversalAsync(QueryStateDisplayValue input, params string[] codeFilter)
        {
            return Task.FromResult(new List<SelectListItem>());
        }

        public Task<List<SelectListItem>> GetSelectListReversalAsync(string tableName, string columnName, params string[] codeFilter)
        {
            return Task.FromResult(new List<SelectListItem>());
        }

        public Task<string> GetSelectListStrsReversalAsync(QueryStateDisplayValue input, params string[] codeFilter)
        {
            return Task.FromResult("");
        }

        public Task<string> GetSelectListStrsReversalAsync(string tableName, string columnName, params string[] codeFilter)
        {
            return Task.FromResult("");
        }

        /// <summary>
        /// The overloads that take an expression over SysState behave like the code-filter ones;
        /// the expression is never compiled or run.
        /// </summary>
        public Task<List<SelectListItem>> GetSelectListAsync(QueryStateDisplayValue input, Expression<Func<SysState, bool>> exp = null)
        {
            return Task.FromResult(new List<SelectListItem>());
        }

        public Task<List<SelectListItem>> GetSelectListAsync(string tableName, string columnName, Expression<Func<SysState, bool>> exp = null)
        {
            return Task.FromResult(new List<SelectListItem>());
        }

        public Task<string> GetSelectListStrAsync(QueryStateDisplayValue input, Expression<Func<SysState, bool>> exp = null)
        {
            return Task.FromResult("");
        }

        public Task<string> GetSelectListStrAsync(string tableName, string columnName, Expression<Func<SysState, bool>> exp = null)
        {
            return Task.FromResult("");
        }

        public Task<List<StateDisplayDto>> GetStateListAsync(QueryStateDisplayValue input, Expression<Func<SysState, bool>> exp = null)
        {
            return Task.FromResult(new List<StateDisplayDto>());
        }

        public Task<List<StateDisplayDto>> GetStateListAsync(string tableName, string columnName, Expression<Func<SysState, bool>> exp = null)
        {
            return Task.FromResult(new List<StateDisplayDto>());
        }

        public Task<List<StateDisplayDto>> GetStateListAsync(string tableName, string columnName, params string[] codeFilter)
        {
            return Task.FromResult(new List<StateDisplayDto>());
        }

        public Task<List<StateDisplayDto>> GetStateListReversalAsync(string tableName, string columnName, params string[] codeFilter)
        {
            return Task.FromResult(new List<StateDisplayDto>());
        }

        /// <summary>
        /// Display lookups yield an empty string, not null, for any table, column and code.
        /// </summary>
        public Task<string> GetDisplayValueAsync(QueryStateDisplayValue input)
        {
            return Task.FromResult("");
        }

        public Task<string> GetDisplayValueAsync(string tableName, string columnName, string codeValue)
        {
            return Task.FromResult("");
        }

        #endregion
    }

    public class QueryStateDisplayValue
    {
        public string TableName { get; set; }

        public string ColumnName { get; set; }

        public string CodeValue { get; set; }

        /// <summary>
        /// This is the only constructor, so each instance is created with all three values
        /// assigned, though any of them may be null.
        /// </summary>
        public QueryStateDisplayValue(string tableName,string columnName, string codeValue)
        {
            TableName = tableName;
            ColumnName = columnName;
            CodeValue = codeValue;
        }
    }

    /// <summary>
    /// Neither property is set by this class, so both start out null until a caller fills them.
    /// </summary>
    public class StateDisplayDto
    {
        public string CodeValue { get; set; }

        public string DisplayValue { get; set; }
    }
}
