/*
 * Data-access members of the partial CRUD class for payment gateway API records and Elvedor
 * account balance posts. Reads build SQL text, often through model query builders such as
 * PaymentGatewayApi.ALL and FindEntity, run it through Utils.V and map the reader with
 * DTO.PaymentGatewayApi. ALLToEdit loads the stored row through the parameterised
 * PaymentGatewayApi(int) overload. It checks the row version and, when a different user edits the
 * row, checks that user's link to the creator. GetElvedorBalance turns one balance model into
 * parallel column, value and assignment lists and hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Controllers;
using Newtonsoft.Json;
using System.Globalization;
using static ErpWeb.Services.Models.PaymentGatewayApiTexts;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Returns the stored record, not C, so callers get database values. It throws when EntryID
        /// matches zero or several rows, or when C.SysRowVersion differs from the stored value, so
        /// a stale edit fails instead of overwriting newer data.
        /// </summary>
        public async static Task<PaymentGatewayApi> ALLToEdit(PaymentGatewayApi C)
        {
            var records = await PaymentGatewayApi(C.EntryID);
            if (records == null || !(records.Count == 1))
                throw new Exception(errNorecord);
            var dbI = records[0];
            if (!(dbI.SysRowVersion == C.SysRowVersion))
                throw new Exception(errmisMatch);

            // The user checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. An edit by the creator, or one with either value missing, skips them.
            if (C.UpdatedBy.HasValue && dbI.CreatedBy.HasValue && dbI.CreatedBy.Value != C.UpdatedBy.Value)  
            {
                // A Config row whose DataText1 equals the updater's ID skips the remaining checks.
                var lookupUser = await DTO.Config($"DataText1 = '{C.UpdatedBy.Value.ToString()}'");
                if (lookupUser == null || lookupUser.Count == 0)
                {
                    // The inline conditionals render as 1 for IsActive and 0 for IsDeleted. The
                    // filter also ties the lookup to the session's UserEntryID and SessionID
                    // values.
                    var user = await DTO.UserData($"{Fx.View_Users}{Fx.Where}{Fx.CompanyEntryID} = {Utils.GetSessionValue(Sessions.UserEntryID)} AND {Fx.EntryID} = {Utils.GetSessionValue(Sessions.SessionID)} AND {Fx.UEntryID} = {dbI.CreatedBy.Value.ToString()} {Fx.AND} {Fx.IsActive} = {(true ? 1 : 0).ToString()} {Fx.AND} {Fx.IsDeleted} = {(false ? 1 : 0).ToString()}");
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        // Runs only for an active, non-deleted creator. It looks for a z_Users row
                        // whose EntryParentID is the updater and whose EntryID is the creator,
                        // excluding the admin and apiuser names.
                        var dt = await Utils.GetDTAsync($"SELECT UEntryID FROM z_Users WHERE EntryParentID = {C.UpdatedBy.Value.ToString()} AND EntryID = {dbI.CreatedBy.Value.ToString()}" + " AND UserName NOT IN('admin', 'apiuser'); ");
                        // Updater 7 editing a record created by 12 passes only if a row with
                        // EntryParentID 7 and EntryID 12 exists and its UEntryID differs from
                        // gbl.mergedName.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == gbl.mergedName)
                        {
                            throw new Exception($"The User belong to Merged merchant");
                        }
                        dt = null;
                    }
                    user = null;
                }

                lookupUser = null;
            }

            return dbI;
        }

        public async static Task<List<PaymentGatewayApi>> PaymentGatewayApi()
        {
            // Unfiltered listing that uses the default page number and page size from Utils.
            return DTO.PaymentGatewayApi(await Utils.V(Models.PaymentGatewayApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<PaymentGatewayApi>> ALLBYBatchId(int BatchId)
        {
            // BatchId is formatted with the invariant culture, so the number reaches the SQL text
            // without culture-specific characters.
            return DTO.PaymentGatewayApi(await Utils.V($"{Models.PaymentGatewayApi.FindEntity($"{Fx.BatchId}={BatchId.ToString(CultureInfo.InvariantCulture)}")}"));
        }

        public async static Task<List<PaymentGatewayApi>> Lookup(string ID, string Text)
        {
            int parsedID;
            // ID must parse as an int unless it equals gbl.machineName after lowercasing. Both
            // arguments must be non-null, because ToLower is called on each.
            if (ID.ToLower() != gbl.machineName && !int.TryParse(ID, out parsedID))
                throw new Exception("Invalid ID");
            // The 250-character limit is skipped when Text equals gbl.machineName after
            // lowercasing.
            if (Text.ToLower() != gbl.machineName && Text.Length > 250)
                throw new Exception("Text must not exceed 250 characters");

            // ID goes into the EXEC text unquoted, while Text passes through
            // Utils.SingleQuotesExceptNull.
            return DTO.PaymentGatewayApi(await Utils.V("EXEC s_PaymentGatewayApiLookup " + ID + ", " + Utils.SingleQuotesExceptNull(Text)));
        }
		
        public async static Task<List<PaymentGatewayApi>> ALLPaged(string Filter, int PageNo, int PageSize)
        {
            return DTO.PaymentGatewayApi(await Utils.V(Models.PaymentGatewayApi.ALL(Filter, PageNo, PageSize)));
        }

        public async static Task<List<PaymentGatewayApi>> ALLPagedByField(string Filter, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            // FieldName is spliced into the SQL text, so it must pass IsColumnName or an
            // ArgumentException is thrown.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // For FieldName BatchId and FieldValue 42, the suffix appended after the
            // PaymentGatewayApi.ALL query is " AND BatchId = 42".
            return DTO.PaymentGatewayApi(await Utils.V(Models.PaymentGatewayApi.ALL(Filter, PageNo, PageSize) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<PaymentGatewayApi>> ALLPagedWithClause(string Filter, int PageNo, int PageSize, string Clause)
        {
            // Clause is appended verbatim after the paged query, so it must pass IsFilterCondition
            // and supply its own leading keyword and spacing.
            if (!IsFilterCondition(Clause)) throw new Exception("Invalid filter");
            return DTO.PaymentGatewayApi(await Utils.V(Models.PaymentGatewayApi.ALL(Filter, PageNo, PageSize) + Clause));
        }
		
		public async static Task<List<WsElvedorAccountBalance>> GetElvedorBalance(WsElvedorAccountBalance C)
		{
			await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
				
			// Four strings grow in step: cols holds column names, valCols the matching values and
			// updCols the column = value pairs. sqlNames collects only the WsElvedorApiFK,
			// BatchId, SenderFK and BalDate values, each prefixed with Names.AccountBalance.
			var cols = "";
			var valCols = "";
			var updCols = "";
			var sqlNames = "";				
			
            var fkVal = valNull((C.WsElvedorApiFK).ToString(CultureInfo.InvariantCulture), true);
            cols = $"{cols}, {Fx.WsElvedorApiFK}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.WsElvedorApiFK + " = " + fkVal;
            sqlNames = $"{sqlNames},{Names.AccountBalance}{fkVal}";
					
			fkVal = valNull(C.BatchId);
            cols = $"{cols}, {Fx.BatchId}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.BatchId + " = " + fkVal;
			sqlNames = $"{sqlNames},{Names.AccountBalance}{fkVal}";
					
			fkVal = valNull(C.CustomerId);
            cols = $"{cols}, {Fx.CustomerId}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.CustomerId + " = " + fkVal;
					
			fkVal = valNull(C.Username);
            cols = $"{cols}, {Fx.Username}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.Username + " = " + fkVal;
					
			fkVal = valNull(C.Password);
            cols = $"{cols}, {Fx.Password}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.Password + " = " + fkVal;
					
			fkVal = valNull(C.AccountNumber);
            cols = $"{cols}, {Fx.AccountNumber}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.AccountNumber + " = " + fkVal;
					
			fkVal = valNull(C.Hash);
            cols = $"{cols}, {Fx.Hash}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.Hash + " = " + fkVal;
					
			fkVal = valNull(C.Responsecode);
            cols = $"{cols}, {Fx.Responsecode}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.Responsecode + " = " + fkVal;
					
			fkVal = valNull(C.Responsedesc);
            cols = $"{cols}, {Fx.Responsedesc}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.Responsedesc + " = " + fkVal;
					
			fkVal = valNull(C.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            cols = $"{cols}, {Fx.SenderFK}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.SenderFK + " = " + fkVal;
			sqlNames = $"{sqlNames},{Names.AccountBalance}{fkVal}";
					
			// A null balance becomes an empty string before valNull, so DrLedgerBal, CrLedgerBal,
			// DrAvailBal and CrAvailBal all handle missing values through the same path.
			fkVal = valNull(C.DrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            cols = $"{cols}, {Fx.DrLedgerBal}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.DrLedgerBal + " = " + fkVal;
					
			fkVal = valNull(C.CrLedgerBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            cols = $"{cols}, {Fx.CrLedgerBal}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.CrLedgerBal + " = " + fkVal;
					
			fkVal = valNull(C.Ccy);
            cols = $"{cols}, {Fx.Ccy}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.Ccy + " = " + fkVal;
					
			fkVal = valNull(ToDateString(C.BalDate));
            cols = $"{cols}, {Fx.BalDate}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.BalDate + " = " + fkVal;
			sqlNames = $"{sqlNames},{Names.AccountBalance}{fkVal}";
					
			fkVal = valNull(C.CreatedBy.ToString(), true);
            cols = $"{cols}, {Fx.CreatedBy}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.CreatedBy + " = " + fkVal;
					
			fkVal = valNull(ToDateString(C.CreatedOn));
            cols = $"{cols}, {Fx.CreatedOn}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.CreatedOn + " = " + fkVal;
					
			// SysMachineName, Program and ScreenName take gbl values directly, without valNull.
			fkVal = gbl.machineName;
            cols = $"{cols}, {Fx.SysMachineName}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.SysMachineName + " = " + fkVal;
					
			fkVal = gbl.machineName;
            cols = $"{cols}, {Fx.Program}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.Program + " = " + fkVal;
					
			fkVal = gbl.mergedName;
            cols = $"{cols}, {Fx.ScreenName}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.ScreenName + " = " + fkVal;
					
			fkVal = valNull(C.DrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            cols = $"{cols}, {Fx.DrAvailBal}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.DrAvailBal + " = " + fkVal;
					
			fkVal = valNull(C.CrAvailBal?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            cols = $"{cols}, {Fx.CrAvailBal}";
            valCols = $"{valCols}, {fkVal}";
            updCols = updCols + ", " + Fx.CrAvailBal + " = " + fkVal;

			// Each piece was added with a leading comma, so Substring(2) drops ", " from the three
			// lists. sqlNames begins with a comma and Names.AccountBalance, so Substring(5) cuts
			// its first five characters, and the remaining commas become | separators.
			var pr = await Utils.I($"{Names.Post}", $"{ cols.Substring(2)}", $"{valCols.Substring(2)}", $"{updCols.Substring(2)}",  $"{sqlNames.Substring(5).Replace(",", "|")}");

			return DTO.WsElvedorAccountBalance(pr);
        }

        public static async Task<List<PaymentGatewayApi>> PaymentGatewayApi(int EntryID)
        {
            // The key is passed as a SqlParameter instead of being written into the SQL text.
            return DTO.PaymentGatewayApi(await Utils.V("SELECT * FROM [dbo].[tbPaymentGatewayApi] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
