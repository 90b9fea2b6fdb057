/*
 * Reads DeathRegistrationPayment rows and inserts or changes DivorceRegistrationFee rows by
 * building SQL text, handing it to Utils helpers and mapping each returned reader into a list
 * through DTO. The read overloads each send one query to Utils.V: by EntryID, by a checked column,
 * or through DeathRegistrationPayment.ALL with paging and optional extra conditions.
 * GetOldForUpdate reloads a stored payment, compares SysRowVersion and, when the editor is not the
 * creator, runs session-based authorization queries before returning the stored row. The fee
 * create method builds parallel column, value and assignment lists, while the fee update method
 * compares each field with a stored copy and sends only the changed ones.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using Newtonsoft.Json;
    using System.Threading.Tasks;
    using System.Globalization;

    public partial class CRUD
    {





        /// <summary>
        /// The ID is formatted with the invariant culture so the SQL text never carries
        /// culture-specific digit grouping; an existing EntryID is expected to yield a one-element
        /// list.
        /// </summary>
        public static async Task<List<DeathRegistrationPayment>> DeathRegistrationPayment(int ID)
        {
            return DTO.DeathRegistrationPayment(await ErpWeb.Services.MyCode.Utils.V("Select * from DeathRegistrationPayment (nolock) where EntryID=" + ID.ToString(CultureInfo.InvariantCulture)));

        }

        /// <summary>
        /// Only the column name is vetted by IsColumnName, which throws ArgumentException when it
        /// fails; Value is spliced in exactly as given, so text values must arrive already in SQL
        /// literal form, for example quoted.
        /// </summary>
        public static async Task<List<DeathRegistrationPayment>> DeathRegistrationPayment(string Column, string Value)
        {
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            return DTO.DeathRegistrationPayment(await ErpWeb.Services.MyCode.Utils.V("Select * from DeathRegistrationPayment (nolock) where " + Column + "=" + Value));

        }

        /// <summary>
        /// ALL builds the full query from the search words and the From/To paging pair, and this
        /// overload adds nothing to it.
        /// </summary>
        public static async Task<List<DeathRegistrationPayment>> DeathRegistrationPayment(string SearchWords, int From, int To)
        {
            return DTO.DeathRegistrationPayment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DeathRegistrationPayment.ALL(SearchWords, From, To)));

        }

        /// <summary>
        /// The " and Column=Value" suffix relies on the ALL text ending in a condition that can
        /// take another and-term; Value is an int, so it is rendered with invariant digits.
        /// </summary>
        public static async Task<List<DeathRegistrationPayment>> DeathRegistrationPayment(string SearchWords, string Column, int Value, int From, int To)
        {
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            return DTO.DeathRegistrationPayment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DeathRegistrationPayment.ALL(SearchWords, From, To) + " and " + Column + "=" + Value.ToString(CultureInfo.InvariantCulture)));

        }

        /// <summary>
        /// The filter is appended with no separator, so it must carry its own leading keyword or
        /// space; when IsFilterCondition rejects it, a plain Exception is thrown before any query
        /// runs.
        /// </summary>
        public static async Task<List<DeathRegistrationPayment>> DeathRegistrationPayment(string SearchWords, int From, int To, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new System.Exception("Invalid filter");
            return DTO.DeathRegistrationPayment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DeathRegistrationPayment.ALL(SearchWords, From, To) + Filter));

        }

        /// <summary>
        /// Uses empty search words and the default page number and size from Utils.
        /// </summary>
        public static async Task<List<DeathRegistrationPayment>> DeathRegistrationPayment()
        {
            return DTO.DeathRegistrationPayment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DeathRegistrationPayment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));

        }

        /// <summary>
        /// Optimistic-concurrency and ownership gate: the returned stored row is what a caller
        /// diffs against. Zero or several matches for the EntryID throw "Bad ID", and a
        /// SysRowVersion different from the caller's copy means the row was saved since it was
        /// read.
        /// </summary>
        private static async Task<DeathRegistrationPayment> GetOldForUpdate(DeathRegistrationPayment DR)
        {
            List<DeathRegistrationPayment> found = await DeathRegistrationPayment(DR.EntryID);
            if (found == null || found.Count != 1) throw new Exception("Bad ID");
            DeathRegistrationPayment old = found[0];
            if (old.SysRowVersion != DR.SysRowVersion) throw new Exception("SysRowVersion is different");
            // The authorization queries run only when both UpdatedBy and CreatedBy are set and
            // differ; when either is missing, or when the editor is the creator, the stored row is
            // returned at once.
            if (DR.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != DR.UpdatedBy.Value)
            {
                // check for authorization
                List<UserData> users = await DTO.UserData("Select * from Web_UserData A(nolock), Web_UserRole B (nolock), web_UserNavigation C (nolock), Nav_Navigation D (nolock) where A.EntryID=B.UserFK and A.EntryID=C.UserFK and C.NavigationFK=D.EntryID and A.EntryID=" 
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and A.SessionID='" 
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and B.RoleFK=" + old.CreatedBy.Value + " and C.CanEdit=" + 1 + " and A.IsActive=" + 1);
                // When the session user query returns no active, undeleted row, this block is
                // skipped and the stored row is returned without the role check.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // Example: UpdatedBy 5 and CreatedBy 3 need a Web_RoleColumns row with
                    // RoleFK=5 and RoleFK2=3 linked to a relationship table whose FormName is
                    // 'DeathRegistrationPayment'. No row, or an empty first value, throws.
                    DataTable d = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select B.InsertProcedureWithUser from Web_RoleColumns A(nolock), _RelationshipTables B (nolock) where A.RelationshipTableFK = B.EntryID and A.RoleFK=" + DR.UpdatedBy.Value + " and A.RoleFK2=" + old.CreatedBy.Value + " and B.FormName='DeathRegistrationPayment'", false, "", "");
                    if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "") throw new Exception("You do not have authorization to edit this transaction. Please contact your supervisor");
                    d = null;
                }
                users = null;
            }

            return old;
        }


        public static async Task<List<DivorceRegistrationFee>> DivorceRegistrationFee(DivorceRegistrationFee DR)
        {
            string COL = "";
            string WHERE = "";
            string TEMP = "";
            string VAL = "";
            string SQL = "";

            // Example: DivorceFK 12 gives TEMP "12", WHERE " and DivorceFK=12", VAL ", 12", COL ",
            // DivorceFK" and SQL ", DivorceFK=12".
            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.DivorceFK.ToString(CultureInfo.InvariantCulture), true);
            WHERE = WHERE + " and DivorceFK=" + TEMP;
            VAL = VAL + ", " + TEMP;
            COL = COL + ", DivorceFK";
            SQL = SQL + ", DivorceFK=" + TEMP;

            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.Amount.ToString(CultureInfo.InvariantCulture), true);
            VAL = VAL + ", " + TEMP;
            COL = COL + ", Amount";
            SQL = SQL + ", Amount=" + TEMP;

            TEMP = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DR.DueDate));
            VAL = VAL + ", " + TEMP;
            COL = COL + ", DueDate";
            SQL = SQL + ", DueDate=" + TEMP;

            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.WebGUID);
            VAL = VAL + ", " + TEMP;
            COL = COL + ", WebGUID";
            SQL = SQL + ", WebGUID=" + TEMP;

            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.Notes);
            VAL = VAL + ", " + TEMP;
            COL = COL + ", Notes";
            SQL = SQL + ", Notes=" + TEMP;

            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.CreatedBy.ToString(), true);
            VAL = VAL + ", " + TEMP;
            COL = COL + ", CreatedBy";
            SQL = SQL + ", CreatedBy=" + TEMP;

            TEMP = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DR.CreatedOn));
            VAL = VAL + ", " + TEMP;
            COL = COL + ", CreatedOn";
            SQL = SQL + ", CreatedOn=" + TEMP;

            // A new row always starts with null update stamps and IsDeleted 0, whatever the
            // incoming object holds.
            TEMP = "null";
            VAL = VAL + ", " + TEMP;
            COL = COL + ", UpdatedBy";
            SQL = SQL + ", UpdatedBy=" + TEMP;

            TEMP = "null";
            VAL = VAL + ", " + TEMP;
            COL = COL + ", UpdatedOn";
            SQL = SQL + ", UpdatedOn=" + TEMP;

            TEMP = "0";
            VAL = VAL + ", " + TEMP;
            COL = COL + ", IsDeleted";
            SQL = SQL + ", IsDeleted=" + TEMP;

            // Substring(5) removes the leading " and " from WHERE, so the key condition from the
            // example becomes "DivorceFK=12".
            return DTO.DivorceRegistrationFee(await ErpWeb.Services.MyCode.Utils.I(
                "DivorceRegistrationFee"
                , COL.Substring(2)
                , VAL.Substring(2)
                , SQL.Substring(2)
                , WHERE.Substring(5).Replace(",", " and ")
                ));
        }

        /// <summary>
        /// ValidateDivorceRegistrationFeeUpdate supplies the stored row. Fields are compared as
        /// rendered SQL literals, so only those whose text differs reach the SET list.
        /// </summary>
        public static async Task<List<DivorceRegistrationFee>> UpdateDivorceRegistrationFee(DivorceRegistrationFee DR)
        {
            string SQL = "";
            string WHERE = "";
            string TEMP = "";
            string OLD = "";

            DivorceRegistrationFee old = await ValidateDivorceRegistrationFeeUpdate(DR);
            // EntryID is used only as the key and is never part of the SET list.
            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WHERE = WHERE + " and EntryID=" + TEMP;

            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.DivorceFK.ToString(CultureInfo.InvariantCulture), true);
            OLD = ErpWeb.Services.MyCode.Utils.valNull(old.DivorceFK.ToString(CultureInfo.InvariantCulture), true);
            if (TEMP != OLD) SQL = SQL + ", DivorceFK=" + TEMP;


            // Example: a stored Amount of 10.5 and a new Amount of 10.5 render to the same
            // invariant text, so Amount is left out of the update.
            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.Amount.ToString(CultureInfo.InvariantCulture), true);
            OLD = ErpWeb.Services.MyCode.Utils.valNull(old.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (TEMP != OLD) SQL = SQL + ", Amount=" + TEMP;


            TEMP = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DR.DueDate));
            OLD = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(old.DueDate));
            if (TEMP != OLD) SQL = SQL + ", DueDate=" + TEMP;


            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.WebGUID);
            OLD = ErpWeb.Services.MyCode.Utils.valNull(old.WebGUID);
            if (TEMP != OLD) SQL = SQL + ", WebGUID=" + TEMP;


            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.Notes);
            OLD = ErpWeb.Services.MyCode.Utils.valNull(old.Notes);
            if (TEMP != OLD) SQL = SQL + ", Notes=" + TEMP;


            // CreatedBy and CreatedOn are not compared, so this update never rewrites the creation
            // stamps.
            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.UpdatedBy.ToString(), true);
            OLD = ErpWeb.Services.MyCode.Utils.valNull(old.UpdatedBy.ToString(), true);
            if (TEMP != OLD) SQL = SQL + ", UpdatedBy=" + TEMP;


            TEMP = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DR.UpdatedOn));
            OLD = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(old.UpdatedOn));
            if (TEMP != OLD) SQL = SQL + ", UpdatedOn=" + TEMP;


            TEMP = ErpWeb.Services.MyCode.Utils.valNull(DR.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OLD = ErpWeb.Services.MyCode.Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (TEMP != OLD) SQL = SQL + ", IsDeleted=" + TEMP;

            // When nothing differs, the result is null rather than an empty list, and no statement
            // is sent.
            if (SQL == "") return null;

            // SQL.Substring(2) drops the first ", "; the key becomes, for example, "EntryID=7".
            return DTO.DivorceRegistrationFee(await ErpWeb.Services.MyCode.Utils.K("DivorceRegistrationFee", SQL.Substring(2), WHERE.Substring(5).Replace(",", " and ")));

        }
    }
}

#pragma warning restore 1591
