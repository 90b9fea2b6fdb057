/*
 * Updates, reads and checks StaffReportIssues rows and inserts StampDuty rows in the partial CRUD
 * class. The update method validates its string arguments, treating the Defaults.Value text as a
 * pass-through, and sends one Update statement keyed on ID. The read overloads build query text
 * for Utils.V and map the reader through DTO.StaffReportIssues. The delete-named method reuses the
 * by-ID reader to fetch and permission-check the stored row. CreateStampDutyAsync validates for
 * Create, then builds column, value, set and match lists for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Every argument is either the Defaults.Value text, compared case-insensitively, or must
        /// satisfy its rule. The ids must parse as int, IssueTitle may have at most 500 characters
        /// and IssueDetail at most 150. For example, a 151-character IssueDetail throws while a
        /// 150-character one passes. A null argument throws NullReferenceException from ToLower.
        /// </summary>
        public static async Task<List<StaffReportIssues>> StaffReportIssuesUpdateAsync(string ID, string ReportFK, string YearFK, string IssueTitle, string IssueDetail, string CreatedBy, string UpdatedBy, string DeletedBy)
        {
            int tempInt;
            if (ID.ToLower() != Defaults.Value && !int.TryParse(ID, out tempInt)) { throw new Exception("carp! id should be a numeric value.\n Contact Support."); }
            if (ReportFK.ToLower() != Defaults.Value && !int.TryParse(ReportFK, out tempInt)) { throw new Exception("carp! ReportFK should be a numeric value.\n Contact Support."); }
            if (YearFK.ToLower() != Defaults.Value && !int.TryParse(YearFK, out tempInt)) { throw new Exception("carp! YearFK should be a numeric value.\n Contact Support."); }
            if (IssueTitle.ToLower() != Defaults.Value && IssueTitle.Length > 500) { throw new Exception("carp! IssueTitle should contain maximum 500 characters.\n Contact Support."); }
            if (IssueDetail.ToLower() != Defaults.Value && IssueDetail.Length > 150) { throw new Exception("carp! IssueDetail should contain maximum 150 characters.\n Contact Support."); }
            if (CreatedBy.ToLower() != Defaults.Value && !int.TryParse(CreatedBy, out tempInt)) { throw new Exception("carp! CreatedBy should be a numeric value.\n Contact Support."); }
            if (UpdatedBy.ToLower() != Defaults.Value && !int.TryParse(UpdatedBy, out tempInt)) { throw new Exception("carp! UpdatedBy should be a numeric value.\n Contact Support."); }
            if (DeletedBy.ToLower() != Defaults.Value && !int.TryParse(DeletedBy, out tempInt)) { throw new Exception("carp! DeletedBy should be a numeric value.\n Contact Support."); }

            // Numeric arguments are placed as received; only IssueTitle and IssueDetail pass
            // through SingleQuotesExceptNull. ID is bound once to @ID and then used in the Where
            // clause.
            SqlDataReader dr = await Utils.V("Declare @ID int = " + ID + "; Update dbo.StaffReportIssues Set ReportFK=" + ReportFK + ",YearFK=" + YearFK + ",IssueTitle=" + Utils.SingleQuotesExceptNull(IssueTitle) + ",IssueDetail=" + Utils.SingleQuotesExceptNull(IssueDetail) + ",CreatedBy=" + CreatedBy + ",UpdatedBy=" + UpdatedBy + ",DeletedBy=" + DeletedBy + " Where ID=@ID;");
            return DTO.StaffReportIssues(dr);
        }

        public static async Task<List<StaffReportIssues>> StaffReportIssues()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffReportIssues.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StaffReportIssues(dr);
        }

        public static async Task<List<StaffReportIssues>> StaffReportIssues(int ID)
        {
            // Uses ID's invariant-culture text so the number carries no culture-specific
            // formatting.
            SqlDataReader dr = await Utils.V("dbo.StaffReportIssues where ID = " + ID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.StaffReportIssues(dr);
        }

        /// <summary>
        /// qid, load and pageSize go straight to ALL in that order.
        /// </summary>
        public static async Task<List<StaffReportIssues>> StaffReportIssues(string qid, int load, int pageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffReportIssues.ALL(qid, load, pageSize));
            return DTO.StaffReportIssues(dr);
        }

        public static async Task<List<StaffReportIssues>> StaffReportIssues(string qid, int load, int pageSize, string sqlDBName)
        {
            // Anything IsFilterCondition rejects throws before a query is built; accepted text is
            // appended after ALL's output.
            if (!IsFilterCondition(sqlDBName)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffReportIssues.ALL(qid, load, pageSize) + sqlDBName);
            return DTO.StaffReportIssues(dr);
        }

        public static async Task<List<StaffReportIssues>> StaffReportIssues(string qid, string FieldName, int FieldValue, int load, int pageSize)
        {
            // FieldName must pass IsColumnName; otherwise an ArgumentException names the
            // parameter.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffReportIssues.ALL(qid, load, pageSize) + " Where " + FieldName + " = " + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.StaffReportIssues(dr);
        }

        /// <summary>
        /// Deletes nothing itself. It returns the stored row once all checks pass and throws
        /// otherwise, so a caller can run its removal afterwards.
        /// </summary>
        public static async Task<StaffReportIssues> DeleteStaffReportIssuesAsync(StaffReportIssues T)
{
	// User cannot delete the row that is created by someOne else
	List<StaffReportIssues> dTMainList;
	// Loads through the ID overload above; zero or several rows throw on the next line.
	dTMainList = await CRUD.StaffReportIssues(T.EntryID);
	if( dTMainList == null || dTMainList.Count != 1 ) { throw new System.Exception("Either row doesnt exist or more than one row exists"); }
	StaffReportIssues dTMain = dTMainList[0];
	// A SysRowVersion that differs from the stored one throws before any permission lookup.
	if(dTMain.SysRowVersion != T.SysRowVersion ) { throw new System.Exception("Row version mismatch"); }
	// Permission lookups run only when both ids exist and differ. The creator, or a missing id,
	// goes straight to the return.
	if( T.UpdatedBy.HasValue && dTMain.CreatedBy.HasValue && dTMain.CreatedBy.Value != T.UpdatedBy.Value) { 
		List<Config> globalConfig;
		globalConfig = await DTO.Config("w.CentralConfigurations Where DeletedON is Null and GlobalConfigType = 'BaseConfig' and PKOnThisForm = " + T.UpdatedBy.Value.ToString() + "");
		// A matching config row for the updater skips the remaining checks.
		if(globalConfig == null || globalConfig.Count == 0)
		{
			List<UserData> usr;
			// Session values fall back to Defaults.Value. Only an active, not deleted first user
			// continues to the access function; otherwise the method returns without throwing.
			usr = await DTO.UserData("app_user.Users Where UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, Defaults.Value) + " and SessionID = " + Utils.GetSessionValue(Sessions.SessionID, Defaults.Value) + " and EntryID=" + dTMain.CreatedBy.Value.ToString() + " and loadRoles = " + 1 + " and loadAccessRights = "+ 1);
			if( usr != null && usr.Count > 0 && usr[0].IsActive == true && usr[0].IsDeleted == false )
			{
				DataTable tb = await Utils.GetDTAsync("Select dbo.bfGetAccess4User_UpdateAccount_In_SubOrdinateFunction(" + T.UpdatedBy.Value.ToString() + ", " + dTMain.CreatedBy.Value.ToString() + ",'StaffReportIssues','Security',DefaultOptions) as isAllowed from w.users_Access_Final Where FunctionType = 'Security'");
				// A null table, no rows, or a first cell of "0" throws "Unauthorized Removal
				// Attempt".
				if( tb == null || tb.Rows.Count == 0 || tb.Rows[0][0].ToString() == "0" ) { throw new System.Exception("Unauthorized Removal Attempt"); }
			}
		}
	}
	return dTMain;
}

        /// <summary>
        /// Each field appends to Values, Columns and Sets; only ContractFK, PayableBy and DueDate
        /// also join Where, so those three form the match text. UpdatedBy and UpdatedOn take
        /// Defaults.Value and IsDeleted takes "0", whatever T holds. Notes comes last, after
        /// IsDeleted.
        /// </summary>
        public static async Task<List<StampDuty>> CreateStampDutyAsync(StampDuty T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Create);

            string Columns, Where, Value, Values, Sets;
            Columns = Where = Value = Values = Sets = "";

            Value = Utils.valNull(T.ContractFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where += " and ContractFK = " + Value;
            Values += ", " + Value;
            Columns += ", ContractFK";
            Sets += ", ContractFK = " + Value;
            Value = Utils.valNull(T.PayableBy.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Where += " and PayableBy = " + Value;
            Values += ", " + Value;
            Columns += ", PayableBy";
            Sets += ", PayableBy = " + Value;
            Value = Utils.valNull(T.AssessedStampDuty.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            Values += ", " + Value;
            Columns += ", AssessedStampDuty";
            Sets += ", AssessedStampDuty = " + Value;
            Value = Utils.valNull(Utils.ToDateString(T.DueDate));
            Where += " and DueDate = " + Value;
            Values += ", " + Value;
            Columns += ", DueDate";
            Sets += ", DueDate = " + Value;
            Value = Utils.valNull(T.BillDetailsFK.ToString(), true);
            Values += ", " + Value;
            Columns += ", BillDetailsFK";
            Sets += ", BillDetailsFK = " + Value;
            Value = Utils.valNull(T.CreatedBy.ToString(), true);
            Values += ", " + Value;
            Columns += ", CreatedBy";
            Sets += ", CreatedBy = " + Value;
            Value = Utils.valNull(Utils.ToDateString(T.CreatedOn));
            Values += ", " + Value;
            Columns += ", CreatedOn";
            Sets += ", CreatedOn = " + Value;
            Value = Defaults.Value;
            Values += ", " + Value;
            Columns += ", UpdatedBy";
            Sets += ", UpdatedBy = " + Value;
            Value = Defaults.Value;
            Values += ", " + Value;
            Columns += ", UpdatedOn";
            Sets += ", UpdatedOn = " + Value;
            Value = "0";
            Values += ", " + Value;
            Columns += ", IsDeleted";
            Sets += ", IsDeleted = " + Value;
            Value = Utils.valNull(T.Notes);
            Values += ", " + Value;
            Columns += ", Notes";
            Sets += ", Notes = " + Value;

            // Substring(2) removes the leading ", " and Where.Substring(5) removes the leading "
            // and ". The Replace turns a value rendered as the text null into an is-null test, so
            // "ContractFK = 3 and PayableBy = 4 and DueDate = null" becomes "ContractFK = 3 and
            // PayableBy = 4 and DueDate is null".
            SqlDataReader dr = await Utils.I("StampDuty", Columns.Substring(2), Values.Substring(2), Sets.Substring(2), Where.Substring(5).Replace("= null", "is null"));
            return DTO.StampDuty(dr);
        }
    }
}
