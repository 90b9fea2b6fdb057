/*
 * Reads and writes revenue-account rows in LReveneAccount and ruling-type rows in
 * LXROReveneAccountType by building SQL text and handing it to the helpers V, K and M; the readers
 * returned by V and K become lists through the matching DTO methods. Every write first awaits
 * BusinessLogic.ValidateBeforePost. Revenue-account edits and deletes then go through
 * GetCurrentRevenueAccount. It reloads the stored row, compares SysRowVersion and checks whether
 * the updating user may change another user's record, so a stale or foreign edit throws before any
 * write SQL is sent. Ruling-type writes skip that reload.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Data;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {


        #region RevenueAccount

        /// <summary>
        /// Looks up by primary key, and GetCurrentRevenueAccount relies on this returning zero or
        /// one row. The int is formatted with the invariant culture so the SQL literal reads the
        /// same under every server culture.
        /// </summary>
        public static async Task<List<RevenueAccount>> RevenueAccount( int EntryID)
        {
            SqlDataReader drP = await V("Select r.* from LReveneAccount r where r.EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.RevenueAccount(drP);
        }


        /// <summary>
        /// Builds a full SELECT from four caller fragments in the order output list, where, group
        /// by, order by. The where and order-by fragments must pass IsFilterCondition, or a plain
        /// Exception is thrown before any query runs. The output and group-by fragments are
        /// inserted as given.
        /// </summary>
        public static async Task<List<RevenueAccount>> RevenueAccount(string SQLOutputFields, string CustomSQLWhere, string SQLGroupBy, string SQLOrderBy)
        {
            if (!IsFilterCondition(CustomSQLWhere)) throw new Exception("Invalid filter");
            if (!IsFilterCondition(SQLOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader drP = await V("Select " + SQLOutputFields + " From LReveneAccount r Where " + CustomSQLWhere + " Group By " + SQLGroupBy + " Order By " + SQLOrderBy + " ");
            return DTO.RevenueAccount(drP);
        }


        /// <summary>
        /// SQL construction, including paging, is left entirely to RevenueAccount.ALL; this
        /// overload only maps the result.
        /// </summary>
        public static async Task<List<RevenueAccount>> RevenueAccount(string CustomSQLWhere, int PageNo, int PageSize)
        {
            SqlDataReader drP = await V(ErpWeb.Services.Models.RevenueAccount.ALL(CustomSQLWhere, PageNo, PageSize));
            return DTO.RevenueAccount(drP);
        }


        /// <summary>
        /// Appends an equality test to the text from ALL, e.g. FieldName "BankAccountFK" with
        /// FieldValue 3 adds " AND BankAccountFK=3". FieldName must pass IsColumnName, or an
        /// ArgumentException naming the parameter is thrown.
        /// </summary>
        public static async Task<List<RevenueAccount>> RevenueAccount(string CustomSQLWhere, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader drP = await V(ErpWeb.Services.Models.RevenueAccount.ALL(CustomSQLWhere, PageNo, PageSize) + " AND " + FieldName + "=" + FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.RevenueAccount(drP);
        }


        /// <summary>
        /// SQLOutputFields is appended directly after the ALL text, with no separator, once
        /// IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<RevenueAccount>> RevenueAccount(string CustomSQLWhere, int PageNo, int PageSize, string SQLOutputFields)
        {
            if (!IsFilterCondition(SQLOutputFields)) throw new Exception("Invalid filter");
            SqlDataReader drP = await V(ErpWeb.Services.Models.RevenueAccount.ALL(CustomSQLWhere, PageNo, PageSize) + SQLOutputFields);
            return DTO.RevenueAccount(drP);
        }


        /// <summary>
        /// Unfiltered first page, using PageNumberDefault and PageSizeDefault from Utils.
        /// </summary>
        public static async Task<List<RevenueAccount>> RevenueAccount()
        {
            SqlDataReader drP = await V(ErpWeb.Services.Models.RevenueAccount.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.RevenueAccount(drP);
        }


        /// <summary>
        /// Despite the name, this writes changes to an existing row. Each tracked column is
        /// compared as text with the stored copy, and only differing columns go into the SET list,
        /// so untouched columns are not rewritten. Validation runs with CrudAction.Edit, and
        /// GetCurrentRevenueAccount must succeed before anything is built.
        /// </summary>
        public static async Task<List<RevenueAccount>> Add(RevenueAccount C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Edit);

            string SQLUpdate = "";
            string SQLWhere = "";
            string NewValue = "";
            string OldValue = "";

            //Get the current revenue account from the database
            RevenueAccount currentRevenueAccount = await GetCurrentRevenueAccount(C);

            // EntryID only forms the key condition and is never placed in SQLUpdate. " AND " is
            // prefixed so Substring(5) can strip it later, e.g. " AND EntryID=7" becomes
            // "EntryID=7".
            NewValue = valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SQLWhere = SQLWhere + " AND EntryID=" + NewValue;

            NewValue = valNull(C.RevenueFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = valNull(currentRevenueAccount.RevenueFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SQLUpdate = SQLUpdate + ", RevenueFK=" + NewValue;

            NewValue = valNull(C.BankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = valNull(currentRevenueAccount.BankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SQLUpdate = SQLUpdate + ", BankAccountFK=" + NewValue;

            // Dates pass through ToDateString and then valNull on both sides, so the comparison
            // uses the same text form that would be written.
            NewValue = valNull(ToDateString(C.DateStarted));
            OldValue = valNull(ToDateString(currentRevenueAccount.DateStarted));
            if (NewValue != OldValue) SQLUpdate = SQLUpdate + ", DateStarted=" + NewValue;

            NewValue = valNull(ToDateString(C.DateStopped));
            OldValue = valNull(ToDateString(currentRevenueAccount.DateStopped));
            if (NewValue != OldValue) SQLUpdate = SQLUpdate + ", DateStopped=" + NewValue;

            NewValue = valNull(C.UpdatedBy.ToString(), true);
            OldValue = valNull(currentRevenueAccount.UpdatedBy.ToString(), true);
            if (NewValue != OldValue) SQLUpdate = SQLUpdate + ", UpdatedBy=" + NewValue;

            NewValue = valNull(ToDateString(C.UpdatedOn));
            OldValue = valNull(ToDateString(currentRevenueAccount.UpdatedOn));
            if (NewValue != OldValue) SQLUpdate = SQLUpdate + ", UpdatedOn=" + NewValue;

            NewValue = valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = valNull(currentRevenueAccount.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (NewValue != OldValue) SQLUpdate = SQLUpdate + ", IsDeleted=" + NewValue;


            // When no column differs, the method returns null rather than an empty list, so
            // callers must handle null.
            if (SQLUpdate == "") return null; //NOTHIG TO SAVE

            // Substring(2) drops the leading ", ", e.g. ", RevenueFK=3, IsDeleted=1" becomes
            // "RevenueFK=3, IsDeleted=1". The table name, SET list and key condition go to K as
            // separate arguments, and its reader is mapped back through DTO.
            SqlDataReader drP = await K("LReveneAccount", SQLUpdate.Substring(2), SQLWhere.Substring(5).Replace(",0", ",NULL"));

            return DTO.RevenueAccount(drP);

        }



        /// <summary>
        /// Validates with CrudAction.Delete, then runs GetCurrentRevenueAccount only for its
        /// version and ownership checks, which throw on failure; the returned row is not used. The
        /// int from M is passed straight back.
        /// </summary>
        public static async Task<int> Delete(RevenueAccount C)
        {

            await BusinessLogic.ValidateBeforePost(C, CrudAction.Delete);

            string SQLWhere = "";
            string RowID = "";

            //Get the current revenue account from the database
            RevenueAccount currentRevenueAccount = await GetCurrentRevenueAccount(C);


            RowID = C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(RowID)) RowID = "NULL";
            SQLWhere = SQLWhere + " AND EntryID=" + RowID;

            // The key condition reaches M without its leading " AND ", e.g. "EntryID=7".
            return await M("LReveneAccount", SQLWhere.Substring(5).Replace(",0", ",NULL"));

        }



        /// <summary>
        /// Loads the stored row for C.EntryID and requires exactly one match. It then requires a
        /// matching SysRowVersion, so a row changed since C was read is rejected. If C names an
        /// updater who differs from the creator, the creator is fetched through dbo.UserDataSelect
        /// with the session's user and session IDs. dbo.CanEditRecordOf is asked only when that
        /// creator exists, is active and is not deleted.
        /// </summary>
        private static async Task<RevenueAccount> GetCurrentRevenueAccount(RevenueAccount C)
        {
            List<RevenueAccount> currentList = await RevenueAccount(C.EntryID);
            if (currentList == null || currentList.Count != 1) throw new Exception("The revenue account could not be found");

            RevenueAccount currentRevenueAccount = currentList[0];
            if (currentRevenueAccount.SysRowVersion != C.SysRowVersion) throw new Exception("The revenue account has been changed by another user");

            if (C.UpdatedBy.HasValue && currentRevenueAccount.CreatedBy.HasValue && currentRevenueAccount.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<UserData> creators = await DTO.UserData("Exec dbo.UserDataSelect @UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID='" + GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID=" + currentRevenueAccount.CreatedBy.Value.ToString() + ", @PageNo=" + 1.ToString() + ", @PageSize=" + 1.ToString());

                if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
                {
                    DataTable permission = await GetDTAsync("Select dbo.CanEditRecordOf(" + C.UpdatedBy.Value.ToString() + "," + currentRevenueAccount.CreatedBy.Value.ToString() + ")", false, "", "");
                    // The scalar is read as text: no row or a "0" throws, and any other value
                    // counts as permission. An inactive, deleted or unknown creator skips this
                    // query, and the row is returned.
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change records of another user");
                }
            }

            return currentRevenueAccount;
        }



        #endregion

        #region RulingType

        /// <summary>
        /// Without a caller filter the clause falls back to " 1=1 ", so the AND always has a
        /// right-hand side. Lookup rows join on RulingTypeCode, and LEN(r1.EntryCODE)-1=2 keeps
        /// only codes three characters long. Because that test sits in WHERE, type rows without a
        /// matching lookup are left out as well.
        /// </summary>
        public static async Task<List<RulingType>> RulingType(string CustomSQLWhere)
        {
            Settings cSettings = new Settings();
            string SQLWhere = valIIF(CustomSQLWhere != "", CustomSQLWhere, " 1=1 ");

            string SQL = "SELECT * FROM LXROReveneAccountType r";
            SQL += " LEFT JOIN LLookUp r1 ON r.RulingTypeCode=r1.EntryCODE Where LEN(r1.EntryCODE)-1=2 ";
            SQL += "  AND " + SQLWhere;
            SqlDataReader drP = await V(SQL);
            return DTO.RulingType(drP);
        }

        /// <summary>
        /// Paging and filtering come entirely from RulingType.ALL.
        /// </summary>
        public static async Task<List<RulingType>> RulingType(string CustomSQLWhere, int PageNo, int PageSize)
        {
            Settings cSettings = new Settings();
            SqlDataReader drP = await V(ErpWeb.Services.Models.RulingType.ALL(CustomSQLWhere, PageNo, PageSize));
            return DTO.RulingType(drP);
        }

        /// <summary>
        /// Despite its name, SQLOutputFields is used as the ORDER BY list after the ALL text, and
        /// it must pass IsFilterCondition first.
        /// </summary>
        public static async Task<List<RulingType>> RulingType(string CustomSQLWhere, int PageNo, int PageSize, string SQLOutputFields)
        {
            if (!IsFilterCondition(SQLOutputFields)) throw new Exception("Invalid filter");
            Settings cSettings = new Settings();
            SqlDataReader drP = await V(ErpWeb.Services.Models.RulingType.ALL(CustomSQLWhere, PageNo, PageSize) + " Order By " + SQLOutputFields);
            return DTO.RulingType(drP);
        }

        public static async Task<List<RulingType>> RulingType(int PageNo, int PageSize)
        {
            Settings cSettings = new Settings();
            SqlDataReader drP = await V(ErpWeb.Services.Models.RulingType.ALL("", PageNo, PageSize));
            return DTO.RulingType(drP);
        }

        /// <summary>
        /// Inserts a new LXROReveneAccountType row. "Column=value" pairs are collected in
        /// SQLInsert, each prefixed with a comma, and are later split into a column list and a
        /// value list.
        /// </summary>
        public static async Task<List<RulingType>> Add(RulingType C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Edit);

            string SQLInsert = "";
            string InsertedRowId = "";



            SQLInsert = SQLInsert + ",EntryID=" + valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (string.IsNullOrEmpty(InsertedRowId)) InsertedRowId = "NULL";

            SQLInsert = SQLInsert + ",RevenueFK=" + valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (string.IsNullOrEmpty(InsertedRowId)) InsertedRowId = "NULL";

            SQLInsert = SQLInsert + ",BankAccountFK=" + valNull(C.BankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (string.IsNullOrEmpty(InsertedRowId)) InsertedRowId = "NULL";

            SQLInsert = SQLInsert + ",DateStarted=" + valNull(ToDateString(C.DateStarted));
            if (string.IsNullOrEmpty(InsertedRowId)) InsertedRowId = "NULL";

            SQLInsert = SQLInsert + ",DateStopped=" + valNull(ToDateString(C.DateStopped));
            if (string.IsNullOrEmpty(InsertedRowId)) InsertedRowId = "NULL";


            if (SQLInsert == "") return null; //NOTHIG TO SAVE

            // Substring(1) drops the first comma, and each piece is split at its first '=', e.g.
            // ",EntryID=5,BankAccountFK=9" gives columns "EntryID,BankAccountFK" and values "5,9".
            string SQLColumns = string.Join(",", SQLInsert.Substring(1).Split(',').Select(p => p.Substring(0, p.IndexOf('='))));
            string SQLValues = string.Join(",", SQLInsert.Substring(1).Split(',').Select(p => p.Substring(p.IndexOf('=') + 1)));
            // ",0" in the value list is replaced by ",NULL", so a zero following a comma is sent
            // as NULL, e.g. "5,0" becomes "5,NULL".
            SqlDataReader drP = await K("Insert Into LXROReveneAccountType (" + SQLColumns + ")" + " Values (" + SQLValues.Replace(",0", ",NULL") + ")");

            return DTO.RulingType(drP);

        }

        /// <summary>
        /// Deletes by EntryID with a literal DELETE statement. Unlike the revenue-account delete,
        /// there is no reload, version check or ownership check; only ValidateBeforePost runs.
        /// </summary>
        public static async Task<int> Delete(RulingType C)
        {

            await BusinessLogic.ValidateBeforePost(C, CrudAction.Delete);

            string SQLWhere = "";
            string RowID = "";



            RowID = C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(RowID)) RowID = "NULL";
            SQLWhere = SQLWhere + " AND EntryID=" + RowID;



            return await M("Delete From LXROReveneAccountType Where " + SQLWhere.Substring(5).Replace(",0", ",NULL"));
        }

        #endregion


    }
}
