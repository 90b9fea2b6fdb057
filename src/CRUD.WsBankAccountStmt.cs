/*
 * Implements the WsBankAccountStmt parts of the CRUD class: an update guard, several read
 * overloads and an insert overload for WsBankAccountStmtTrans. The update guard reloads the stored
 * row through the by-key read overload, compares SysRowVersion and then decides whether a
 * different user may change it. Each read builds SQL text, awaits MyCode.Utils.V and turns the
 * returned reader into a list through DTO.WsBankAccountStmt. The insert builds four parallel
 * strings field by field and hands them all to MyCode.Utils.I in one call: a column list, a value
 * list, a name/value list and a match condition.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    /// <summary>CRUD logic</summary>
    public partial class CRUD
    {
        // CRUD - Create, Read, Update, Delete

        /// <summary>Update - checks the row version and whether the user may change the record.
        /// Method returns the stored record.</summary>
        public static async Task<WsBankAccountStmt> WsBankAccountStmt(WsBankAccountStmt vb)
        {
            // the primary key has a value; meaning it's NOT a new record
            List<WsBankAccountStmt> lst = await Models.CRUD.WsBankAccountStmt(vb.EntryID);
            // Exactly one row must come back for the key. Zero rows and duplicate rows are both
            // reported as a missing record.
            if (lst == null || lst.Count != 1) throw new Exception("Record not found.");
            WsBankAccountStmt b4 = lst[0];
            // The caller's SysRowVersion must equal the stored one. A copy that was loaded before
            // another user saved is rejected instead of being written over that save.
            if (!(b4.SysRowVersion == vb.SysRowVersion)) throw new Exception("The record has been changed by another user.");

            // The permission checks below run only when both the updater and the creator are known
            // and differ. In every other case, including a missing UpdatedBy or CreatedBy, the
            // stored record is returned at once.
            if (!(vb.UpdatedBy.HasValue && b4.CreatedBy.HasValue && b4.CreatedBy.Value != vb.UpdatedBy.Value))
                return b4;

            // Any Config entry matched by the key built from the updater's id lets the update
            // through without further checks; for user 42 the key is "AccessWriteSys42%".
            List<Config> lstConfig = await DTO.Config("AccessWriteSys" + vb.UpdatedBy.Value.ToString() + "%");
            if (lstConfig != null && lstConfig.Count > 0)
                return b4;

            // The argument is one concatenated string: the session user id, the session id, the
            // creator's id and two literal 1 values, joined with the literal prefixes shown. A
            // missing session value is written as the text null. If no active, undeleted user data
            // comes back, the check ends here and the stored record is returned.
            List<UserData> lstUd = await DTO.UserData("007" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "16" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "19" + b4.CreatedBy.Value.ToString() + "20" + 1.ToString() + "21" + 1.ToString());
            if (!(lstUd != null && lstUd.Count > 0 && lstUd[0].IsActive && !lstUd[0].IsDeleted))
                return b4;

            // Reads ExecCommunal, with null counted as 0, from the role groups of both the updater
            // and the creator. Only the first returned row is inspected below, so the outcome
            // depends on which group row the database returns first.
            System.Data.DataTable dt = await MyCode.Utils.GetDTAsync("SELECT COALESCE(ExecCommunal, 0) AS ExecCommunal FROM AppRoleGroup WHERE EntryID in (SELECT AppRoleGroupFK FROM AppRoleGroupUser WHERE AppUserFK in (" + vb.UpdatedBy.Value.ToString() + ", " + b4.CreatedBy.Value.ToString() + "))", false, "", "");
            // The update is refused when no role group row is found or when that first value is 1.
            // Any other value falls through to the return.
            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                throw new Exception("You cannot update a record created by another user.");

            return b4;   // no changes are made
        }

        /// <summary>Read - used by List</summary>
        public static async Task<List<WsBankAccountStmt>> WsBankAccountStmt()
        {
            // Reads the first page, using the default page number and size and an empty first
            // argument to WsBankAccountStmt.ALL.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(Models.WsBankAccountStmt.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.WsBankAccountStmt(dr);
        }

        /// <summary>Read
        /// SQL has unique output column names to prevent conflict</summary>
        public static async Task<List<WsBankAccountStmt>> WsBankAccountStmt(int pk)
        {
            // The key is formatted with the invariant culture, so the number enters the SQL text
            // without culture-specific separators. A list is returned so callers can tell zero,
            // one or several rows apart, as the update guard does.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM WsBankAccountStmt WHERE EntryID = " + pk.ToString(CultureInfo.InvariantCulture) + "" );
            return DTO.WsBankAccountStmt(dr);
        }

        /// <summary>Read
        /// SQL has unique output column names to prevent conflict</summary>
        public static async Task<List<WsBankAccountStmt>> WsBankAccountStmt(string culture, string translationTable, string languageTable, string fieldsWanted, string WHEREclause)
        {
            // Each of these three parameters may be the text null in any case. Otherwise culture
            // and languageTable must parse as int, and translationTable may be at most 50
            // characters.
            if (culture.ToLower() != "null" && !int.TryParse(culture, out _)) throw new Exception("Invalid value @_culture");
            if (translationTable.ToLower() != "null" && translationTable.Length > 50) throw new Exception("Invalid value @_translationTable");
            if (languageTable.ToLower() != "null" && !int.TryParse(languageTable, out _)) throw new Exception("Invalid value @_languageTable");
            // culture goes in as a bare value, translationTable passes through
            // SingleQuotesExceptNull, and languageTable becomes the join key. Because the join
            // compares with a constant, every statement row is returned, each paired with the
            // Language row of that id if one exists. For example, culture "3" and language "2"
            // give 3 AS Culture and Language.EntryID = 2.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V("SELECT WsBankAccountStmt.*, " + culture + " AS Culture, " + SingleQuotesExceptNull(translationTable) + " AS TranslationTable FROM WsBankAccountStmt LEFT OUTER JOIN Language ON Language.EntryID = " + languageTable);
            return DTO.WsBankAccountStmt(dr);
        }

        /// <summary>Read
        /// SQL has unique output column names to prevent conflict
        /// This one has WHERE clause with parameters</summary>
        public static async Task<List<WsBankAccountStmt>> WsBankAccountStmt(string WHEREclause, int FKvalue, int FKOtherTable)
        {
            // Passes all three arguments straight to WsBankAccountStmt.ALL, with no checking of
            // its own.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(Models.WsBankAccountStmt.ALL(WHEREclause, FKvalue, FKOtherTable));
            return DTO.WsBankAccountStmt(dr);
        }

        /// <summary>Read
        /// SQL has unique output column names to prevent conflict
        /// This one has WHERE clause with parameters</summary>
        public static async Task<List<WsBankAccountStmt>> WsBankAccountStmt(string culture, string translationTable, string languageTable, string fieldsWanted, string WHEREclause, int WHEREvalue, int FKvalue, int FKOtherTable)
        {
            // WHEREclause is appended as a column name, so it must pass IsColumnName. The compared
            // value is an int formatted with the invariant culture; for "JobFK" and 7 the text
            // ends with WHERE JobFK = 7.
            if (!IsColumnName(WHEREclause)) throw new ArgumentException("Invalid column name.", nameof(WHEREclause));
            // In this overload fieldsWanted, not WHEREclause, is the first argument to
            // WsBankAccountStmt.ALL.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(Models.WsBankAccountStmt.ALL(fieldsWanted, FKvalue, FKOtherTable) + " WHERE " + WHEREclause + " = " + WHEREvalue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsBankAccountStmt(dr);
        }

        /// <summary>Read
        /// SQL has unique output column names to prevent conflict
        /// This one has WHERE clause with parameters</summary>
        public static async Task<List<WsBankAccountStmt>> WsBankAccountStmt(string culture, string translationTable, string languageTable, string fieldsWanted, string WHEREclause, int FKvalue, int FKOtherTable, string additionalWHEREclause)
        {
            // additionalWHEREclause is appended unchanged after the ALL text, so it must pass
            // IsFilterCondition first. A failing string raises "Invalid filter" before any query
            // is sent.
            if (!IsFilterCondition(additionalWHEREclause)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(Models.WsBankAccountStmt.ALL(WHEREclause, FKvalue, FKOtherTable) + additionalWHEREclause);
            return DTO.WsBankAccountStmt(dr);
        }

        /// <summary>Create - runs DB insert statement.
        /// Method returns ENTIRE recordset.</summary>
        public static async System.Threading.Tasks.Task<List<WsBankAccountStmtTrans>> WsBankAccountStmt(WsBankAccountStmtTrans vb)
        {
            // Business validation runs before any SQL is built; if it throws, nothing is inserted.
            await BusinessLogic.ValidateBeforePost(vb, MyCode.Utils.CrudAction.Create);
            // Each field below is appended as a piece that starts with a separator. SQL (column
            // names), SQLvalues (values) and json (quoted name and value) each use ", ". SQLwhere
            // uses " AND col = value" and receives only the fields that identify the new row.
            string SQL = "";
            string SQLwhere = "";
            string SQLvalues = "";
            string val = "";
            string json = "";
            string FKvalue;
            // valNull is called with true for numeric and key fields. Dates go through
            // ToDateString first, and text fields are passed as they are.
            FKvalue = valNull(vb.WsBankAccountStmtFK.ToString(CultureInfo.InvariantCulture), true);  
            SQLwhere += " AND WsBankAccountStmtFK = " + FKvalue;
            SQLvalues += ", " + FKvalue;
            json += ", \"WsBankAccountStmtFK\": " + FKvalue;  
            SQL += ", WsBankAccountStmtFK";  
            val = valNull(MyCode.Utils.ToDateString(vb.TransDate));
            SQLwhere += " AND TransDate = " + val;
            SQLvalues += ", " + val;
            json += ", \"TransDate\": " + val;
            SQL += ", TransDate";
            val = valNull(MyCode.Utils.ToDateString(vb.ValueDate));
            SQLwhere += " AND ValueDate = " + val;
            SQLvalues += ", " + val;
            json += ", \"ValueDate\": " + val;
            SQL += ", ValueDate";
            // A null amount becomes an empty string, so valNull receives "" rather than a null
            // reference.
            val = valNull(vb.Debit?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            SQLwhere += " AND Debit = " + val;
            SQLvalues += ", " + val;
            json += ", \"Debit\": " + val;
            SQL += ", Debit";
            val = valNull(vb.Credit?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            SQLwhere += " AND Credit = " + val;
            SQLvalues += ", " + val;
            json += ", \"Credit\": " + val;
            SQL += ", Credit";
            val = valNull(vb.DrBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            SQLwhere += " AND DrBalance = " + val;
            SQLvalues += ", " + val;
            json += ", \"DrBalance\": " + val;
            SQL += ", DrBalance";
            val = valNull(vb.CrBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            SQLwhere += " AND CrBalance = " + val;
            SQLvalues += ", " + val;
            json += ", \"CrBalance\": " + val;
            SQL += ", CrBalance";
            val = valNull(vb.Remarks);
            SQLwhere += " AND Remarks = " + val;
            SQLvalues += ", " + val;
            json += ", \"Remarks\": " + val;
            SQL += ", Remarks";
            val = valNull(vb.Reference);
            SQLwhere += " AND Reference = " + val;
            SQLvalues += ", " + val;
            json += ", \"Reference\": " + val;
            SQL += ", Reference";
            // From here on, party bank details, contact lists and most later fields are inserted
            // but left out of SQLwhere. BankUniqueID and TransPartyBankAccountFK are the
            // exceptions.
            val = valNull(vb.TransPartyBankSortcode);
            SQLvalues += ", " + val;
            json += ", \"TransPartyBankSortcode\": " + val;
            SQL += ", TransPartyBankSortcode";
            val = valNull(vb.TransPartyBankAccountNumber);
            SQLvalues += ", " + val;
            json += ", \"TransPartyBankAccountNumber\": " + val;
            SQL += ", TransPartyBankAccountNumber";
            val = valNull(vb.TransPartyEmailCsv);
            SQLvalues += ", " + val;
            json += ", \"TransPartyEmailCsv\": " + val;
            SQL += ", TransPartyEmailCsv";
            val = valNull(vb.TransPartyPhoneCsv);
            SQLvalues += ", " + val;
            json += ", \"TransPartyPhoneCsv\": " + val;
            SQL += ", TransPartyPhoneCsv";
            val = valNull(vb.BankUniqueID);
            SQLwhere += " AND BankUniqueID = " + val;
            SQLvalues += ", " + val;
            json += ", \"BankUniqueID\": " + val;
            SQL += ", BankUniqueID";
            val = valNull(vb.TransPartyBankAccountFK.ToString(), true);
            SQLwhere += " AND TransPartyBankAccountFK = " + val;
            SQLvalues += ", " + val;
            json += ", \"TransPartyBankAccountFK\": " + val;
            SQL += ", TransPartyBankAccountFK";
            // Audit values: creator and time come from the object, host and IP are stored as null,
            // and SysRowVersion starts at 1, the value the update guard later compares.
            val = valNull(vb.CreatedBy.ToString(), true);
            SQLvalues += ", " + val;
            json += ", \"CreatedBy\": " + val;
            SQL += ", CreatedBy";
            val = valNull(MyCode.Utils.ToDateString(vb.CreatedOn));
            SQLvalues += ", " + val;
            json += ", \"CreatedOn\": " + val;
            SQL += ", CreatedOn";
            val = "null";
            SQLvalues += ", " + val;
            json += ", \"CreatedAtHost\": " + val;
            SQL += ", CreatedAtHost";
            val = "null";
            SQLvalues += ", " + val;
            json += ", \"CreatedAtIP\": " + val;
            SQL += ", CreatedAtIP";
            val = "1";
            SQLvalues += ", " + val;
            json += ", \"SysRowVersion\": " + val;
            SQL += ", SysRowVersion";
            val = valNull(vb.PayerFK.ToString(), true);
            SQLvalues += ", " + val;
            json += ", \"PayerFK\": " + val;
            SQL += ", PayerFK";
            val = valNull(vb.PayeeFK.ToString(), true);
            SQLvalues += ", " + val;
            json += ", \"PayeeFK\": " + val;
            SQL += ", PayeeFK";
            val = valNull(vb.PostingChartFK.ToString(), true);
            SQLvalues += ", " + val;
            json += ", \"PostingChartFK\": " + val;
            SQL += ", PostingChartFK";
            val = valNull(vb.IcePaymentFK.ToString(), true);
            SQLvalues += ", " + val;
            json += ", \"IcePaymentFK\": " + val;
            SQL += ", IcePaymentFK";
            val = valNull(vb.IceCheckFK.ToString(), true);
            SQLvalues += ", " + val;
            json += ", \"IceCheckFK\": " + val;
            SQL += ", IceCheckFK";
            val = valNull(vb.ErpBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            SQLvalues += ", " + val;
            json += ", \"ErpBalance\": " + val;
            SQL += ", ErpBalance";
            val = valNull(vb.Notes);
            SQLvalues += ", " + val;
            json += ", \"Notes\": " + val;
            SQL += ", Notes";
            val = valNull(vb.JobFK.ToString(), true);
            SQLvalues += ", " + val;
            json += ", \"JobFK\": " + val;
            SQL += ", JobFK";
            val = valNull(vb.TaxableTransactionFK.ToString(), true);
            SQLvalues += ", " + val;
            json += ", \"TaxableTransactionFK\": " + val;
            SQL += ", TaxableTransactionFK";
            // Substring(2) drops the leading ", " of the three lists, and Substring(5) drops the
            // leading " AND " of the condition. "= null" becomes "IS NULL" because a comparison
            // with NULL is never true in SQL; a null Remarks therefore yields Remarks IS NULL.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.I("WsBankAccountStmt", SQL.Substring(2), SQLvalues.Substring(2), json.Substring(2), SQLwhere.Substring(5).Replace("= null", "IS NULL"));
            return DTO.WsBankAccountStmtTrans(dr);
        }
    } // class
} // ns
