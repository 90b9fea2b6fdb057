/*
 * Checks corporate billing payments before update, reads them through several overloads, and
 * inserts non-corporate memberships. The pre-update check reloads the stored payment, compares
 * SysRowVersion and, when a different user edits a record, consults the activity log before
 * allowing it. The read overloads use either the model's ALL query with appended text or a fixed
 * select joining billing and lookup data, and each maps the SqlDataReader from Utils.V through
 * DTO.MembershipCorporateBillingPayments. The insert builds column, value, assignment and match
 * lists in step and passes them to Utils.I in one call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored payment, not the incoming one, after checking that exactly one row
        /// has the EntryID and that its SysRowVersion equals the caller's; either failure throws.
        /// </summary>
        public static async Task<MembershipCorporateBillingPayments> MembershipCorporateBillingPaymentsUPD(MembershipCorporateBillingPayments Data)
        {
            List<MembershipCorporateBillingPayments> list = await MembershipCorporateBillingPayments(Data.EntryID);
            if (list == null || list.Count != 1) throw new Exception("no records");
            var membershipCorporateBillingPayments = list[0];
            if (membershipCorporateBillingPayments.SysRowVersion != Data.SysRowVersion) throw new Exception("SysRowVersion");
            // Runs only when both user ids are set and differ. If the session user lookup yields
            // an active, undeleted user, the latest update activity by UpdatedBy must report
            // Value_ID 1 or the edit is refused; when no such user is found, the record is
            // returned without the log check.
            if (Data.UpdatedBy != null && membershipCorporateBillingPayments.CreatedBy != null && membershipCorporateBillingPayments.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                var users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID) + "" + Utils.GetSessionValue(Sessions.SessionID) + "," + membershipCorporateBillingPayments.CreatedBy.Value + ", " + 1 + ", " + 1);
                if (users != null && users.Count > 0 && users[0].IsActive == true && users[0].IsDeleted == false)
                {

                    // TOP 1 with ORDER BY DETAILS.EntryID DESC picks the most recent activity
                    // detail, so only the latest matching update entry decides the outcome.
                    DataTable table = await Utils.GetDTAsync("SELECT TOP 1 ACTLOG.Value_ID as EntryID FROM sysActivityLog as ACTLOG ,sysActivityType as ACTTYPE ,sysActivityLogDetails as DETAILS WHERE ACTLOG.ActivityTypeFK = ACTTYPE.EntryID AND ActType_UID = 'U' AND DETAILS.ActivityLogFK = ACTLOG.EntryID AND ACTLOG.AdUserFK = " + Data.UpdatedBy.Value + " AND ACTLOG.Value_TableFK = " + membershipCorporateBillingPayments.CreatedBy.Value + " AND Value_Type = 'int' AND Value_TableFK = '1099' ORDER BY DETAILS.EntryID DESC", false, "", "");
                    // A null table, zero rows or any first-cell value other than "1" throws.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() != "1") throw new Exception("Can’t Modify This Record Because It Was Created By Another User");
                    table = null;
                }
                users = null;
            }
            return membershipCorporateBillingPayments;
        }

        public static async Task<List<MembershipCorporateBillingPayments>> MembershipCorporateBillingPayments()
        {
            SqlDataReader Reader;
            Reader = await Utils.V(ErpWeb.Services.Models.MembershipCorporateBillingPayments.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MembershipCorporateBillingPayments(Reader);
        }
        /// <summary>
        /// The LEFT OUTER JOIN keeps a payment whose MembershipCorporateBillingFK has no billing
        /// row, in which case the company-name subquery yields null. The column aliased
        /// MemberCompanyNameFK carries company name text, and PaymentFKn and PaymentStatusFKn carry
        /// upper-cased lookup titles next to their keys.
        /// </summary>
        public static async Task<List<MembershipCorporateBillingPayments>> MembershipCorporateBillingPayments(int EntryID)
        {
            SqlDataReader Reader;
            Reader = await Utils.V("SELECT MCBP.EntryID, MCBP.CreatedOn, MCBP.CreatedBy, MCBP.UpdatedOn, MCBP.UpdatedBy, MCBP.SysRowVersion, MCBP.MembershipCorporateBillingFK, (select MNAM.CompanyName from MemberNames as MNAM where MNAM.EntryID = MCB.MemberCompanyNameFK) as MemberCompanyNameFK, PaymentFK,  (select UPPER(LU.Title) from Lookup as LU where LU.EntryID = MCBP.PaymentFK) as PaymentFKn, Amount, ReferenceNumber, (select UPPER(LU.Title) from Lookup as LU where LU.EntryID = MCBP.PaymentStatusFK) PaymentStatusFKn, PaymentStatusFK, PaymentDate, ClearedDate  FROM MembershipCorporateBillingPayments as MCBP  LEFT OUTER JOIN MembershipCorporateBilling as MCB on MCBP.MembershipCorporateBillingFK = MCB.EntryID WHERE MCBP.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.MembershipCorporateBillingPayments(Reader);
        }
        /// <summary>
        /// ColumnName must pass IsColumnName or an ArgumentException is thrown before any query;
        /// Value is appended after " = " exactly as given.
        /// </summary>
        public static async Task<List<MembershipCorporateBillingPayments>> MembershipCorporateBillingPayments(string ColumnName, string Value)
        {
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            SqlDataReader Reader;
            Reader = await Utils.V("SELECT MCBP.EntryID, MCBP.CreatedOn, MCBP.CreatedBy, MCBP.UpdatedOn, MCBP.UpdatedBy, MCBP.SysRowVersion, MCBP.MembershipCorporateBillingFK, (select MNAM.CompanyName from MemberNames as MNAM where MNAM.EntryID = MCB.MemberCompanyNameFK) as MemberCompanyNameFK, PaymentFK,  (select UPPER(LU.Title) from Lookup as LU where LU.EntryID = MCBP.PaymentFK) as PaymentFKn, Amount, ReferenceNumber, (select UPPER(LU.Title) from Lookup as LU where LU.EntryID = MCBP.PaymentStatusFK) PaymentStatusFKn, PaymentStatusFK, PaymentDate, ClearedDate  FROM MembershipCorporateBillingPayments as MCBP  LEFT OUTER JOIN MembershipCorporateBilling as MCB on MCBP.MembershipCorporateBillingFK = MCB.EntryID WHERE " + ColumnName + " = " + Value);
            return DTO.MembershipCorporateBillingPayments(Reader);
        }
        public static async Task<List<MembershipCorporateBillingPayments>> MembershipCorporateBillingPayments(string Keys, int PageNumber, int RowsPerPage)
        {
            SqlDataReader Reader;
            Reader = await Utils.V(ErpWeb.Services.Models.MembershipCorporateBillingPayments.ALL(Keys, PageNumber, RowsPerPage));
            return DTO.MembershipCorporateBillingPayments(Reader);
        }
        /// <summary>
        /// WhereClause is checked with IsFilterCondition and then joined with " AND " after the ALL
        /// text. OrderBy is written as a bare number, which SQL Server reads as a column position,
        /// so OrderBy 3 sorts by the third selected column.
        /// </summary>
        public static async Task<List<MembershipCorporateBillingPayments>> MembershipCorporateBillingPayments(string Keys, string WhereClause, int OrderBy, int PageNumber, int RowsPerPage)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader Reader;
            Reader = await Utils.V(ErpWeb.Services.Models.MembershipCorporateBillingPayments.ALL(Keys, PageNumber, RowsPerPage) + " AND " + WhereClause + " ORDER BY " + OrderBy.ToString(CultureInfo.InvariantCulture));
            return DTO.MembershipCorporateBillingPayments(Reader);
        }
        /// <summary>
        /// Unlike the previous overload, WhereClause is appended with no separator, so any joining
        /// keyword has to be part of WhereClause itself.
        /// </summary>
        public static async Task<List<MembershipCorporateBillingPayments>> MembershipCorporateBillingPayments(string Keys, int PageNumber, int RowsPerPage, string WhereClause)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader Reader;
            Reader = await Utils.V(ErpWeb.Services.Models.MembershipCorporateBillingPayments.ALL(Keys, PageNumber, RowsPerPage) + WhereClause);
            return DTO.MembershipCorporateBillingPayments(Reader);
        }

        /// <summary>
        /// SetColumn and SetValue form the insert lists, SetData the column = value pairs, and
        /// SetColumn_NoQuotes the match condition built from the four key fields only. Validation
        /// runs before any string is built, so a rejected record never reaches Utils.I.
        /// </summary>
        public static async Task<List<MembershipNoncorporate>> MembershipNoncorporate(MembershipNoncorporate Data)
        {
            string SetData = "";
            string SetValue = "";
            string SetColumn = "";
            string SetColumn_NoQuotes = "";
            string SetItem = "";

            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Create);

            SetItem = Utils.valNull(Data.MemberNoncorporateFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SetColumn_NoQuotes += " AND MemberNoncorporateFK = " + SetItem;
            SetValue += ", " + SetItem;
            SetColumn += ", MemberNoncorporateFK";
            SetData += ", MemberNoncorporateFK = " + SetItem;
            SetItem = Utils.valNull(Data.AssociationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            SetColumn_NoQuotes += " AND AssociationFK = " + SetItem;
            SetValue += ", " + SetItem;
            SetColumn += ", AssociationFK";
            SetData += ", AssociationFK = " + SetItem;
            SetItem = Utils.valNull(Utils.ToDateString(Data.DateJoined));
            SetColumn_NoQuotes += " AND DateJoined = " + SetItem;
            SetValue += ", " + SetItem;
            SetColumn += ", DateJoined";
            SetData += ", DateJoined = " + SetItem;
            SetItem = Utils.valNull(Data.MembershipCategoryFK.ToString(), true);
            SetColumn_NoQuotes += " AND MembershipCategoryFK = " + SetItem;
            SetValue += ", " + SetItem;
            SetColumn += ", MembershipCategoryFK";
            SetData += ", MembershipCategoryFK = " + SetItem;
            SetItem = Utils.valNull(Utils.ToDateString(Data.DateLeft));
            SetValue += ", " + SetItem;
            SetColumn += ", DateLeft";
            SetData += ", DateLeft = " + SetItem;
            SetItem = Utils.valNull(Data.CreatedBy.ToString(), true);
            SetValue += ", " + SetItem;
            SetColumn += ", CreatedBy";
            SetData += ", CreatedBy = " + SetItem;
            SetItem = Utils.valNull(Utils.ToDateString(Data.CreatedOn));
            SetValue += ", " + SetItem;
            SetColumn += ", CreatedOn";
            SetData += ", CreatedOn = " + SetItem;
            // AdUserFK is fixed to null and AdStationFK to 1 regardless of the input; unlike the
            // corporate insert, no UpdatedOn or IsDeleted column is sent.
            SetItem = "null";
            SetValue += ", " + SetItem;
            SetColumn += ", UpdatedBy";
            SetData += ", UpdatedBy = " + SetItem;
            SetItem = "null";
            SetValue += ", " + SetItem;
            SetColumn += ", AdUserFK";
            SetData += ", AdUserFK = " + SetItem;
            SetItem = "1";
            SetValue += ", " + SetItem;
            SetColumn += ", AdStationFK";
            SetData += ", AdStationFK = " + SetItem;

            // Substring(2) drops each list's leading ", " and Substring(5) the condition's leading
            // " AND ".
            SqlDataReader dr = await Utils.I("MembershipNoncorporate", SetColumn.Substring(2), SetValue.Substring(2), SetData.Substring(2), SetColumn_NoQuotes.Substring(5));
            return DTO.MembershipNoncorporate((dr));
        }
    }
}
