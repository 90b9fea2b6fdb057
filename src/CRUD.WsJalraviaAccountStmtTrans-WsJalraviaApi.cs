/*
 * Reads and checks WsJalraviaAccountStmtTrans records, and sends new WsJalraviaApi records, by
 * assembling SQL text for the Utils helpers. The statement readers either extend the paged text
 * from WsJalraviaAccountStmtTrans.ALL or write a select against Web.WsJalraviaAccountStmtTrans
 * directly. DTO.WsJalraviaAccountStmtTrans maps each reader into a list.
 * WsJalraviaAccountStmtTransPreUpdate reloads the stored row through the EntryID overload and
 * applies the row-version and branch ownership checks. WsJalraviaAPI validates a new api record
 * and passes column, value, update and where lists to Utils.I, returning the mapped result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data;
using System.Net.Mail;
using Newtonsoft.Json;

using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /***********************************************
        (WsJalraviaAccountStmtTrans)
        ***********************************************/
		#region WsJalraviaAccountStmtTrans

		#region Retrieve
        public static async Task<List<WsJalraviaAccountStmtTrans>> WsJalraviaAccountStmtTrans()
        {
            // The catch rethrows with throw;, which keeps the original stack trace, so callers see
            // the same exception they would see without the try.
            try
            {
                return DTO.WsJalraviaAccountStmtTrans(await Utils.V(ErpWeb.Services.Models.WsJalraviaAccountStmtTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch (Exception ex)
            {
                throw;
            }
        }
		public async static Task<List<WsJalraviaAccountStmtTrans>> WsJalraviaAccountStmtTransOrderBy(string whereString, int startRowIndex, int pagesize, string orderBy)
		{
			// The filter check sits outside the try, so a rejected orderBy throws before any
			// reading.
			if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
			try
			{
				return DTO.WsJalraviaAccountStmtTrans(await Utils.V(ErpWeb.Services.Models.WsJalraviaAccountStmtTrans.ALL(whereString, startRowIndex, pagesize) + orderBy));
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Despite its name, entryID is passed as the where argument of ALL. The page defaults are
		/// 1 and 25.
		/// </summary>
		public static async Task<List<WsJalraviaAccountStmtTrans>> WsJalraviaAccountStmtTransWhere(string entryID, int startRowIndex = 1, int pagesize = 25)
		{
			try
			{
				return DTO.WsJalraviaAccountStmtTrans(await Utils.V(ErpWeb.Services.Models.WsJalraviaAccountStmtTrans.ALL(entryID, startRowIndex, pagesize)));
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Any text argument equal to "null" in any letter case skips its check, and a null
		/// argument throws at ToLower. The limits are 50 characters for customerAcctID, 10 for
		/// transTime and 100 for description. entryID and instrumentType must parse as integers,
		/// and transDate as a date.
		/// </summary>
		public static async Task<List<WsJalraviaAccountStmtTrans>> WsJalraviaAccountStmtTransSearch(string entryID, string customerAcctID, string transDate, string transReference, string transAmt, string transTime, string transType, string instrumentNum, string description, string instrumentType)
		{
			try
			{
                if (entryID.ToLower() != "null" && !int.TryParse(entryID , out int entryIDTryParse)) { throw new Exception("Invalid integer EntryID in command WsJalraviaAccountStmtTransSearch."); }
                if ((customerAcctID).ToLower() != "null" && customerAcctID.Length > 50) { throw new Exception("(customerAcctID) is more than 50 chars required in command WsJalraviaAccountStmtTransSearch."); }
                if (( transDate).ToLower() != "null" && !DateTime.TryParse ( transDate, out DateTime transDateTryParse)) { throw new Exception("Invalid date TransDate in command WsJalraviaAccountStmtTransSearch."); }
                if ((transTime).ToLower() != "null" && transTime.Length > 10) { throw new Exception("(transTime) is more than 10 chars required in command WsJalraviaAccountStmtTransSearch."); }
                if ((description).ToLower() != "null" && description.Length > 100) { throw new Exception("(description) is more than 100 chars required in command WsJalraviaAccountStmtTransSearch."); }
                if (( instrumentType).ToLower() != "null" && !int.TryParse(instrumentType , out int instrumentTypeTryParse)) { throw new Exception("Invalid integer InstrumentType in command WsJalraviaAccountStmtTransSearch."); }
                // For entryID and instrumentType, "null" becomes IS NULL. Example: entryID "7"
                // with instrumentType "null" gives "where EntryID = 7 and ... and InstrumentType
                // IS NULL order by TransTime". All ten conditions are joined with and, so a row
                // must match every one.
                return DTO.WsJalraviaAccountStmtTrans(await Utils.V("/*Search Web.WsJalraviaAccountStmtTrans*/ select * from Web.WsJalraviaAccountStmtTrans where EntryID" + (entryID.ToLower() == "null" ? " IS NULL" : " = " + entryID) + " and CustomerAcctID = '" + Utils.SingleQuotesExceptNull(customerAcctID) + "' and TransDate = '" + transDate + "' and TransReference = " + transReference + " and TransAmt = " + transAmt + " and TransTime = '" + Utils.SingleQuotesExceptNull(transTime) + "' and TransType = '" + transType + "' and InstrumentNum = " + instrumentNum + " and Description = '" + Utils.SingleQuotesExceptNull(description) + "' and InstrumentType" + (instrumentType.ToLower() == "null" ? " IS NULL" : " = " + instrumentType) + " order by TransTime"));
			}
			catch (Exception)
			{
				throw;
			}
		}

		public static async Task<List<WsJalraviaAccountStmtTrans>> WsJalraviaAccountStmtTrans(int entryID)
		{
			try
			{
				// The int EntryID is rendered with the invariant culture, so the text holds only
				// digits and an optional minus sign.
				return DTO.WsJalraviaAccountStmtTrans(await Utils.V("/*Select One Web.WsJalraviaAccountStmtTrans*/ select * from Web.WsJalraviaAccountStmtTrans where EntryID=" + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			}
			catch (Exception)
			{
				throw;
			}
		}
        #endregion Retrieve

		#region Search
		/// <summary>
		/// The appended text begins with and, so it adds one more equality to the condition
		/// produced by ALL. Example: fieldName "TransType" with fieldValue 3 adds " and TransType =
		/// 3".
		/// </summary>
		public static async Task<List<WsJalraviaAccountStmtTrans>> WsJalraviaAccountStmtTransSearchAll(string whereString, string fieldName, int fieldValue, int startRowIndex = 1, int pagesize = 25)
		{
			try
			{
				// A name rejected by IsColumnName throws ArgumentException, which the catch below
				// rethrows unchanged.
				if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid field name.", nameof(fieldName));
				return DTO.WsJalraviaAccountStmtTrans(await Utils.V(ErpWeb.Services.Models.WsJalraviaAccountStmtTrans.ALL(whereString, startRowIndex, pagesize) 
																	+ " and " + fieldName
																	+ " = " + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture)
				));
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		#endregion Search

		#region Update
		public static async Task<WsJalraviaAccountStmtTrans> WsJalraviaAccountStmtTransPreUpdate(WsJalraviaAccountStmtTrans obj)
		{
			List<WsJalraviaAccountStmtTrans> lstPreUpdated = await WsJalraviaAccountStmtTrans(obj.EntryID); //Refresh to get updated sysRowversion
			if (lstPreUpdated == null || lstPreUpdated.Count != 1) throw new Exception("Failed to get pre-updated object due for update validation."); // Get current record.
			WsJalraviaAccountStmtTrans preUpdWsJalraviaAccountStmtTrans = lstPreUpdated[0]; //Get current record.
			if (preUpdWsJalraviaAccountStmtTrans.SysRowVersion != obj.SysRowVersion) throw new Exception("The record was changed by another user. Please reload it and try again."); //Validate version next.
			if (obj.UpdatedBy.HasValue && preUpdWsJalraviaAccountStmtTrans.CreatedBy.HasValue && preUpdWsJalraviaAccountStmtTrans.CreatedBy.Value != obj.UpdatedBy.Value) //Edit/Delete transaction belongs to loggedin branch
			{ //Can delete or edit if transaction belongs to you.
				// A Config row with the updater's compid and IsActive = 1 lets the change through
				// without the branch checks below.
				List<Config> lstOwner = await DTO.Config("/*Select compid for trans owner, checker creator branch.*/ select compid from config (nolock) where compid = " + obj.UpdatedBy.Value.ToString() + " and IsActive = 1");
				if (lstOwner == null || lstOwner.Count == 0)
				{
					// Filters on the session user entry id and session id, each falling back to
					// "null". The session id goes through SingleQuotesExceptNull, and the creator
					// id fills the TranType condition.
					List<UserData> lstOtherBranch = await DTO.UserData("/*Select userentryid for all approver branch except creator*/ select userentryid, sessionid, username, entryid as compid from UserData (nolock) where entryid = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and LineNum = LocationNum and IsActive = 1 and IsDeleted = 0 and sessionid = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " and TranType = " + preUpdWsJalraviaAccountStmtTrans.CreatedBy.Value.ToString() + " and HistoryYear = " + 1 + " and UserEntryID = " + 1);
					Boolean CheckOtherBranch = false;
					// Only an active, non-deleted first row sets the flag. An empty list or an
					// inactive or deleted user lets the change through.
					if (lstOtherBranch != null && lstOtherBranch.Count > 0 && lstOtherBranch[0].IsActive && !lstOtherBranch[0].IsDeleted) CheckOtherBranch = true;
					if (CheckOtherBranch)
					{
						// The function receives the updater id first and the creator id second. No
						// rows, or a first cell of "0", throws, and any other value allows the
						// change.
						DataTable dtAssList = await Utils.GetDTAsync("select  dbo.EmpCanEditWsJalraviaAccountStmtTrans(" + obj.UpdatedBy.Value.ToString() + "," + preUpdWsJalraviaAccountStmtTrans.CreatedBy.Value.ToString() + ") ");
						if (dtAssList == null || dtAssList.Rows.Count == 0 || dtAssList.Rows[0][0].ToString() == "0") throw new Exception("This transaction can only be changed by its assigned branch.");
					}
				}
			}
			// Returns the freshly loaded row, not the caller's object.
			return preUpdWsJalraviaAccountStmtTrans;
		}
		#endregion Update

		#endregion WsJalraviaAccountStmtTrans

        /***********************************************
        (WsJalraviaApi)
        ***********************************************/
		#region WsJalraviaApi

		#region Retrieve
        public static async Task<List<WsJalraviaApi>> WsJalraviaAPI(WsJalraviaApi obj )
        {
            try
            { 
				// Validation runs as a create action, and a failure throws before any SQL text is
				// built.
				await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

				// left collects column names, right the matching values, middle the column = value
				// pairs and whereString the lookup condition. Each piece starts with a separator
				// that is cut off at the end.
				string whereString = ""; string left = ""; string right = ""; string middle = ""; string strVal = "";
				// FunctionName is the only column added to whereString, so it alone forms the
				// lookup condition.
				left = ""; right = ""; middle = ""; strVal = Utils.valNull(obj.FunctionName); whereString += " and FunctionName = " + strVal; left += ", FunctionName"; right += ", " + strVal; middle += " ,[FunctionName] =" + strVal;
				left += ", HttpEndPoint"; strVal = Utils.valNull(obj.HttpEndPoint); right += ", " + strVal; middle += " ,[HttpEndPoint] =" + strVal;
				left += ", HttpMethod"; strVal = Utils.valNull(obj.HttpMethod); right += ", " + strVal; middle += " ,[HttpMethod] =" + strVal;
				left += ", XmlRoot"; strVal = Utils.valNull(obj.XmlRoot); right += ", " + strVal; middle += " ,[XmlRoot] =" + strVal;
				left += ", XmlRootHdr"; strVal = Utils.valNull(obj.XmlRootHdr); right += ", " + strVal; middle += " ,[XmlRootHdr] =" + strVal;
				left += ", XmlRootIn"; strVal = Utils.valNull(obj.XmlRootIn); right += ", " + strVal; middle += " ,[XmlRootIn] =" + strVal;
				left += ", XmlRootOut"; strVal = Utils.valNull(obj.XmlRootOut); right += ", " + strVal; middle += " ,[XmlRootOut] =" + strVal;
                left += ", Notes"; strVal = Utils.valNull(obj.Notes); right += ", " + strVal; middle += ", [Notes] = " + strVal;
				left += ", HttpResponseEndPoint"; strVal = Utils.valNull(obj.HttpResponseEndPoint); right += ", " + strVal; middle += " ,[HttpResponseEndPoint] =" + strVal;
				// CreatedBy and CreatedOn come from the caller, while the update columns below are
				// fixed.
				left += ", CreatedBy"; strVal = Utils.valNull(obj.CreatedBy.ToString(), true); right += ", " + strVal; middle += " ,[CreatedBy] = " + strVal;
				left += ", CreatedOn"; strVal = Utils.valNull(Utils.ToDateString(obj.CreatedOn)); right += ", " + strVal; middle += " ,[CreatedOn] = " + strVal;
				// UpdatedBy and UpdatedOn are always written as null, and SysRowVersion as 0,
				// whatever the caller sent.
				left += ", UpdatedBy"; strVal = "null"; right += ", " + strVal; middle += " ,[UpdatedBy] = " + strVal;
				left += ", UpdatedOn"; strVal = "null"; right += ", " + strVal; middle += " ,[UpdatedOn] = " + strVal;
				left += ", SysRowVersion"; strVal = "0"; right += ", " + strVal; middle += " ,[SysRowVersion] = " + strVal;
				// Substring(2) drops the leading ", " (or " ," for middle), and Substring(5) drops
				// the leading " and ". Example: " and FunctionName = v" becomes "FunctionName =
				// v", and any "undefine" in it becomes NULL.
				return DTO.WsJalraviaApi(await Utils.I("dbo.WsJalraviaApi", left.Substring(2), right.Substring(2), middle.Substring(2), whereString.Substring(5).Replace("undefine", "NULL")));
            }
            catch (Exception )
            {
                throw;
            }
        }
		#endregion Retrieve

		#endregion WsJalraviaApi
    }
}
