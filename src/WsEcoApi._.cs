/*
 * Loads the child rows of a WsEcoApi record from two tables whose WsEcoApiFK equals this record's
 * EntryID. Both methods follow the same path: check the caller's extra filter with
 * CRUD.IsFilterCondition, prefix it with AND, run the query through Utils.V and map the rows with
 * the matching DTO method.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    public partial class WsEcoApi
    {
		#region Keys
        #endregion
	
        #region Parents
        #endregion
		
	    #region Childrens
		
		#region WsEcoGetBalanceWsEcoApiFKs
		
        public virtual async Task<ICollection<WsEcoGetBalance>> WsEcoGetBalanceWsEcoApiFKs(string sqlFilter = "")
        {
            // A filter rejected by IsFilterCondition throws before any query runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // An empty filter adds nothing, while "X = 1" becomes " AND X = 1" and is added after
            // the EntryID match.
            if(sqlFilter.Length > 0) sqlFilter = " AND " + sqlFilter;

            // EntryID goes in as the @EntryID parameter, while the filter is joined into the SQL
            // text as written.
            var list = DTO.WsEcoGetBalance(await Utils.V("SELECT * FROM [dbo].[tbWsEcoGetBalance] WHERE WsEcoApiFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)).ConfigureAwait(false));
            
            return list;
        }
		#endregion WsEcoGetBalanceWsEcoApiFKs
		
		#region WsEcoGetStatementWsEcoApiFKs
		
        public virtual async Task<ICollection<WsEcoGetStatement>> WsEcoGetStatementWsEcoApiFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if(sqlFilter.Length > 0) sqlFilter = " AND " + sqlFilter;

            // Same filter handling and EntryID parameter as the balance query, against the
            // statement table.
            var list = DTO.WsEcoGetStatement(await Utils.V("SELECT * FROM [dbo].[tbWsEcoGetStatement] WHERE WsEcoApiFK = @EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)).ConfigureAwait(false));
            
            return list;
        }
		#endregion WsEcoGetStatementWsEcoApiFKs
		
	    #endregion Childrens
    }
}

#pragma warning restore 1591
