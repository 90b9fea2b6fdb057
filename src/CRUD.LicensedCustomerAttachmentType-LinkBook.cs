/*
 * Partial CRUD members that read LicensedCustomerAttachmentType rows, guard an edit of one, and
 * insert LinkBook rows, all by building SQL text. Reads send a query to Utils.V and map its reader
 * through DTO.LicensedCustomerAttachmentType. The query comes either from the model's ALL builder
 * or from an inline SELECT. EditLicensedCustomerAttachmentType reloads the stored row by EntryID
 * and compares SysRowVersion. When the editor differs from the creator, it also runs a session and
 * admin check before returning the stored row. PostLinkBook validates through BusinessLogic, then
 * builds column, value, assignment and match lists in step and hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<LicensedCustomerAttachmentType>> LicensedCustomerAttachmentType()
        {
            // Passes an empty first argument and the Utils page defaults to ALL, so the result is
            // one default page rather than every row.
            return DTO.LicensedCustomerAttachmentType(await Utils.V(ErpWeb.Services.Models.LicensedCustomerAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<LicensedCustomerAttachmentType>> LicensedCustomerAttachmentType(int EntryID)
        {
            // EntryID is formatted with the invariant culture, so the literal is plain digits
            // whatever the thread culture; callers such as the edit method treat any count other
            // than one as missing.
            return DTO.LicensedCustomerAttachmentType(await Utils.V(("SELECT * FROM LicensedCustomerAttachmentType WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture))));
        }

        public static async Task<List<LicensedCustomerAttachmentType>> LicensedCustomerAttachmentType(string SortCol)
        {
            // SortCol follows ORDER BY verbatim, so it must pass IsFilterCondition first; a
            // failure throws a plain Exception, not an ArgumentException.
            if (!IsFilterCondition(SortCol)) throw new Exception("Invalid filter");
            return DTO.LicensedCustomerAttachmentType(await Utils.V(("SELECT * FROM LicensedCustomerAttachmentType ORDER BY " + SortCol)));
        }

        public static async Task<List<LicensedCustomerAttachmentType>> LicensedCustomerAttachmentType(string SortCol, int PgNo, int PgSize)
        {
            return DTO.LicensedCustomerAttachmentType(await Utils.V(ErpWeb.Services.Models.LicensedCustomerAttachmentType.ALL(SortCol, PgNo, PgSize)));
        }

        public static async Task<List<LicensedCustomerAttachmentType>> LicensedCustomerAttachmentType(string SortCol, string SearchCol, int SearchValue, int PgNo, int PgSize)
        {
            if (!IsColumnName(SearchCol)) throw new ArgumentException("Invalid column name.", nameof(SearchCol));
            // The WHERE text goes straight after ALL's output, with SearchCol checked by
            // IsColumnName and SearchValue numeric; for example, "UserDataFK" and 7 append " WHERE
            // UserDataFK=7".
            return DTO.LicensedCustomerAttachmentType(await Utils.V((ErpWeb.Services.Models.LicensedCustomerAttachmentType.ALL(SortCol, PgNo, PgSize) + " WHERE " + SearchCol + "=" + SearchValue.ToString(CultureInfo.InvariantCulture))));
        }

        public static async Task<List<LicensedCustomerAttachmentType>> LicensedCustomerAttachmentType(string SortCol, int PgNo, int PgSize, string WhereClause)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            // WhereClause is appended with no separator, so it must carry its own leading space
            // and keyword.
            return DTO.LicensedCustomerAttachmentType(await Utils.V((ErpWeb.Services.Models.LicensedCustomerAttachmentType.ALL(SortCol, PgNo, PgSize) + WhereClause)));
        }

        public static async Task<LicensedCustomerAttachmentType> EditLicensedCustomerAttachmentType(LicensedCustomerAttachmentType LicensedCustomerAttachmentType)
        {
            List<LicensedCustomerAttachmentType> Items = await CRUD.LicensedCustomerAttachmentType(LicensedCustomerAttachmentType.EntryID);
            // Zero matches and several matches are both reported as a missing record.
            if ((((Items != null) && (Items.Count == 1)) == false))
            {
                throw new Exception("Record could not be found in database.  Please log out and log in to see if record still exists.");
            }

            LicensedCustomerAttachmentType FromDbItem = Items[0];
            // The caller's SysRowVersion must equal the stored one; otherwise the edit is refused
            // as stale.
            if ((FromDbItem.SysRowVersion == LicensedCustomerAttachmentType.SysRowVersion) == false)
            {
                throw new Exception("Record has been updated since you last fetched it.  Use [Refresh] to get latest version of this record.");
            }

            // The permission branch runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ, so editing your own row, or a row with no creator, skips it.
            if (((LicensedCustomerAttachmentType.UpdatedBy != null) && (FromDbItem.CreatedBy != null)) && ((FromDbItem.CreatedBy == LicensedCustomerAttachmentType.UpdatedBy) == false))
            {
                // UNION of the current session's user row, where a missing session value becomes
                // NULL, and the creator's active, non-deleted row whose UserType is not 1. Only
                // found[0] is tested below.
                List<UserData> found = await DTO.UserData(("SELECT * FROM UserData WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " UNION SELECT * FROM UserData WHERE EntryID=" + FromDbItem.CreatedBy.Value.ToString() + " AND IsActive=1 AND IsDeleted=0 AND UserType<>" + 1.ToString() + " AND UserType<>" + 1.ToString()));
                // If no row qualifies, the admin check is skipped and the edit is allowed.
                if ((((found != null) && (found.Count > 0)) && found[0].IsActive) && (found[0].IsDeleted == false))
                {
                    // dbo.fnGetIsAdmin receives the editor id and then the creator id; a null
                    // table, no rows or a first cell of "0" denies the edit.
                    DataTable dt = await Utils.GetDTAsync(("SELECT dbo.fnGetIsAdmin(" + LicensedCustomerAttachmentType.UpdatedBy.Value.ToString() + ", " + FromDbItem.CreatedBy.Value.ToString() + ") as IsAdmin"), false, "", "");
                    if (((dt == null) || (dt.Rows.Count == 0)) || (dt.Rows[0][0].ToString() == "0"))
                    {
                        throw new Exception("Authentication exception!  You need to log out and log in to see if you still have privileges to edit this record.");
                    }

                    dt = null;
                }

                found = null;
            }

            // Returns the stored row, not the caller's object, so callers can compare old values
            // with new ones.
            return FromDbItem;
        }
        public static async Task<List<LinkBook>> PostLinkBook(LinkBook LinkBook)
        {
            // Validation runs before any string is built, so a rejected LinkBook causes no
            // database call.
            await BusinessLogic.ValidateBeforePost(LinkBook, Utils.CrudAction.Create);
            string names = "";
            string arguments = "";
            string password = "";
            string field = "";
            string field2 = "";
            // Each field is formatted once into password and then added to up to four lists:
            // arguments for the match condition, field for values, names for columns and field2
            // for assignments. The true flag is passed for non-string fields.
            password = Utils.valNull(LinkBook.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            arguments = (arguments + " AND UserDataFK=" + password);
            field = (field + ", " + password);
            names += ", UserDataFK";
            field2 = (field2 + ", UserDataFK=" + password);
            password = Utils.valNull(LinkBook.LinkTypeFK.ToString(CultureInfo.InvariantCulture), true);
            field = (field + ", " + password);
            names += ", LinkTypeFK";
            field2 = (field2 + ", LinkTypeFK=" + password);
            password = Utils.valNull(LinkBook.LinkAddress);
            // Only UserDataFK and LinkAddress go into arguments, so those two columns form the
            // match condition.
            arguments = (arguments + " AND LinkAddress=" + password);
            field = (field + ", " + password);
            names += ", LinkAddress";
            field2 = (field2 + ", LinkAddress=" + password);
            password = Utils.valNull(LinkBook.Notes);
            field = (field + ", " + password);
            names += ", Notes";
            field2 = (field2 + ", Notes=" + password);
            password = Utils.valNull(LinkBook.IsActive.ToString(CultureInfo.InvariantCulture), true);
            field = (field + ", " + password);
            names += ", IsActive";
            field2 = (field2 + ", IsActive=" + password);
            password = Utils.valNull(LinkBook.IsPrimary.ToString(CultureInfo.InvariantCulture), true);
            field = (field + ", " + password);
            names += ", IsPrimary";
            field2 = (field2 + ", IsPrimary=" + password);
            password = Utils.valNull(LinkBook.VerificationCode);
            field = (field + ", " + password);
            names += ", VerificationCode";
            field2 = (field2 + ", VerificationCode=" + password);
            password = Utils.valNull(Utils.ToDateString(LinkBook.DateVerificationCodeSent));
            field = (field + ", " + password);
            names += ", DateVerificationCodeSent";
            field2 = (field2 + ", DateVerificationCodeSent=" + password);
            password = Utils.valNull(Utils.ToDateString(LinkBook.DateCodeVerified));
            field = (field + ", " + password);
            names += ", DateCodeVerified";
            field2 = (field2 + ", DateCodeVerified=" + password);
            password = Utils.valNull(LinkBook.CodeVerifiedBy.ToString(), true);
            field = (field + ", " + password);
            names += ", CodeVerifiedBy";
            field2 = (field2 + ", CodeVerifiedBy=" + password);
            password = Utils.valNull(LinkBook.CreatedBy.ToString(), true);
            field = (field + ", " + password);
            names += ", CreatedBy";
            field2 = (field2 + ", CreatedBy=" + password);
            password = Utils.valNull(Utils.ToDateString(LinkBook.CreatedOn));
            field = (field + ", " + password);
            names += ", CreatedOn";
            field2 = (field2 + ", CreatedOn=" + password);
            // On create, UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0,
            // whatever LinkBook holds.
            password = "NULL";
            field = (field + ", " + password);
            names += ", UpdatedBy";
            field2 = (field2 + ", UpdatedBy=" + password);
            password = "NULL";
            field = (field + ", " + password);
            names += ", UpdatedOn";
            field2 = (field2 + ", UpdatedOn=" + password);
            password = "0";
            field = (field + ", " + password);
            names += ", IsDeleted";
            field2 = (field2 + ", IsDeleted=" + password);
            // Substring(2) removes the leading ", " and Substring(5) the leading " AND ". The
            // Replace turns "=NULL" into " IS NULL", so " AND UserDataFK=5 AND LinkAddress=NULL"
            // becomes "UserDataFK=5 AND LinkAddress IS NULL".
            SqlDataReader ReturnReader = await Utils.I("LinkBook", names.Substring(2), field.Substring(2), field2.Substring(2), arguments.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.LinkBook(ReturnReader);
        }
    }
}
