/*
 * Edits, deletes and reads rows of the IcePaymentEscrowAttachment table. Edit and Delete both run
 * ValidateBeforePost and then DbInteract. DbInteract reloads the stored row by EntryID and throws
 * on a row-version mismatch or a failed ownership check before any change is sent. Edit sends only
 * the columns whose formatted value differs from the stored row, through Utils.K. Delete passes an
 * EntryID condition to Utils.M. The readers build SQL text, pass it to Utils.V and map the result
 * with DTO.IcePaymentEscrowAttachment.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null, not an empty list, when no column changed.
        /// </summary>
        public static async Task<List<IcePaymentEscrowAttachment>> Edit(IcePaymentEscrowAttachment RowInMemory)
        {
            #region Before Post validation
            await BusinessLogic.ValidateBeforePost(RowInMemory, Utils.CrudAction.Edit);
            #endregion Before Post validation

            #region Field Comparison
            string DataToSave = "";
            string Snippet = "";
            string A = "";
            string B = "";

            // An exception from DbInteract's version or permission rules aborts the edit before
            // anything is compared.
            IcePaymentEscrowAttachment OriginalRow = await DbInteract(RowInMemory);

            // EntryID goes only into the WHERE snippet and is never compared or written.
            A = Utils.valNull(RowInMemory.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Snippet += " AND EntryID = " + A;

            // Each pair formats the edited and the stored value the same way, and appends ",
            // Column = value" only when the two strings differ. For example, FileSize 10 against a
            // stored 12 adds ", FileSize = " followed by the formatted 10, while equal values add
            // nothing.
            A = Utils.valNull(RowInMemory.IcePaymentEscrowFK.ToString(CultureInfo.InvariantCulture), true);
            B = Utils.valNull(OriginalRow.IcePaymentEscrowFK.ToString(CultureInfo.InvariantCulture), true);
            if (A != B) DataToSave += ", IcePaymentEscrowFK = " + A;

            A = Utils.valNull(RowInMemory.Filename);
            B = Utils.valNull(OriginalRow.Filename);
            if (A != B) DataToSave += ", Filename = " + A;

            A = Utils.valNull(RowInMemory.FileSize.ToString(), true);
            B = Utils.valNull(OriginalRow.FileSize.ToString(), true);
            if (A != B) DataToSave += ", FileSize = " + A;

            A = Utils.valNull(RowInMemory.MimeType);
            B = Utils.valNull(OriginalRow.MimeType);
            if (A != B) DataToSave += ", MimeType = " + A;

            A = Utils.valNull(RowInMemory.Notes);
            B = Utils.valNull(OriginalRow.Notes);
            if (A != B) DataToSave += ", Notes = " + A;

            A = Utils.valNull(RowInMemory.AttachmentType.ToString(), true);
            B = Utils.valNull(OriginalRow.AttachmentType.ToString(), true);
            if (A != B) DataToSave += ", AttachmentType = " + A;

            A = Utils.valNull(RowInMemory.UpdatedBy.ToString(), true);
            B = Utils.valNull(OriginalRow.UpdatedBy.ToString(), true);
            if (A != B) DataToSave += ", UpdatedBy = " + A;

            // Dates are compared after ToDateString and valNull, so two values that format to the
            // same text count as unchanged.
            A = Utils.valNull(Utils.ToDateString(RowInMemory.UpdatedOn));
            B = Utils.valNull(Utils.ToDateString(OriginalRow.UpdatedOn));
            if (A != B) DataToSave += ", UpdatedOn = " + A;

            A = Utils.valNull(RowInMemory.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            B = Utils.valNull(OriginalRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (A != B) DataToSave += ", IsDeleted = " + A;

            // Returning here also matters because Substring(2) on an empty string would throw.
            if (DataToSave == "") return null;
            #endregion Field Comparison

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ".
            // Typographic apostrophes in the condition become plain single quotes.
            SqlDataReader DR = await Utils.K(
                "IcePaymentEscrowAttachment",
                DataToSave.Substring(2),
                Snippet.Substring(5).Replace("’", "'")
            );
            return DTO.IcePaymentEscrowAttachment(DR);
        }
        public static async Task<int> Delete(IcePaymentEscrowAttachment RowInMemory)
        {
            #region Before Post validation
            await BusinessLogic.ValidateBeforePost(RowInMemory, Utils.CrudAction.Delete);
            #endregion Before Post validation

            #region Field Comparison
            string Snippet = "";
            string A = "";

            // DbInteract throws on a version mismatch or refused permission, so the delete stops
            // before Utils.M is called.
            IcePaymentEscrowAttachment OriginalRow = await DbInteract(RowInMemory);

            A = RowInMemory.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(A)) A = "null";
            Snippet += " AND EntryID = " + A;
            #endregion Field Comparison

            return await Utils.M(
                "IcePaymentEscrowAttachment",
                Snippet.Substring(5).Replace("’", "'")
            );
        }
        /// <summary>
        /// Returns the stored row only when exactly one exists and its SysRowVersion matches. An
        /// updater who is not the creator must also pass the role or user checks.
        /// </summary>
        public static async Task<IcePaymentEscrowAttachment> DbInteract(IcePaymentEscrowAttachment RowInMemory)
        {
            List<IcePaymentEscrowAttachment> Query = await IcePaymentEscrowAttachment(RowInMemory.EntryID);
            if (Query == null || Query.Count != 1) throw new Exception("Could not find IcePaymentEscrowAttachment with [EntryID]");
            IcePaymentEscrowAttachment OriginalRow = Query[0];

            if (OriginalRow.SysRowVersion != RowInMemory.SysRowVersion) throw new Exception("Row is obsolete since it was refreshed. Navigate away from this page, and navigate back again to load row");

            // The permission branch runs only when UpdatedBy and CreatedBy both have values and
            // differ; otherwise the row is returned directly.
            if (RowInMemory.UpdatedBy.HasValue && OriginalRow.CreatedBy.HasValue)
                if (OriginalRow.CreatedBy.Value != RowInMemory.UpdatedBy.Value)
                {
                    var UserEntity = await DTO.Config("SELECT SecurityLevel FROM [V_UserInRole] WHERE UserId=" + RowInMemory.UpdatedBy.Value.ToString() + " AND RoleName IN('POST UPDATE','POST DELETE')");
                    // A V_UserInRole row for the updater with role POST UPDATE or POST DELETE
                    // grants access and skips the remaining queries.
                    if (UserEntity == null || UserEntity.Count == 0)
                    {
                        var UserData = await DTO.UserData("SELECT Active=1, IsDeleted=0, CompanyId=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", SessionId='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', UserEntryId=" + OriginalRow.CreatedBy.Value.ToString() + ",ViewThisUsersDataOnly=" + 1.ToString() + ",ViewAnyDeptData=" + 1.ToString());
                        // Only an active, non-deleted creator leads to the DateDiff query. A
                        // missing or inactive creator lets the change through.
                        if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                        {
                            var DataTable = await Utils.GetDTAsync("SELECT DateDiff(Day,P.UpdatedOn,U.UpdatedOn) FROM IcePaymentEscrow P,[User] U WHERE P.UpdatedBy = " + RowInMemory.UpdatedBy.Value.ToString() + " AND U.EntryId=" + OriginalRow.CreatedBy.Value.ToString() + " ", false, "", "");
                            // No table, no rows or an empty first cell refuses the change. A NULL
                            // DateDiff also refuses, since DBNull.ToString() gives an empty
                            // string.
                            if (DataTable == null || DataTable.Rows.Count == 0 || DataTable.Rows[0][0].ToString() == "")
                            {
                                throw new Exception("Sorry, your account privilege does not allow you to edit or delete this row");
                            }
                            DataTable = null;
                        }
                    }
                }

            return OriginalRow;
        }
        public static async Task<List<IcePaymentEscrowAttachment>> IcePaymentEscrowAttachment(int EntryID)
        {
            SqlDataReader DR = await Utils.V("SELECT * FROM IcePaymentEscrowAttachment WHERE IcePaymentEscrowAttachment.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.IcePaymentEscrowAttachment(DR);
        }

        public static async Task<List<IcePaymentEscrowAttachment>> IcePaymentEscrowAttachment()
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.IcePaymentEscrowAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.IcePaymentEscrowAttachment(DR);
        }
        public static async Task<List<IcePaymentEscrowAttachment>> IcePaymentEscrowAttachment(string iCombo, string iSearch)
        {
            // iCombo must be null in any casing or a single integer. iSearch, unless null, is
            // capped at 250 characters.
            if (!(iCombo.ToLower() == "null" || int.TryParse(iCombo, out var x)))
            {
                throw new Exception("Not a valid Id");
            }
            else
            {
                if (iSearch.ToLower() != "null")
                {
                    if (iSearch.Length > 250)
                    {
                        throw new Exception("Invalid Id");
                    }
                }
                // At most 25 ids come back, matching the IN list or a LIKE on the quoted search
                // text. With iCombo "null" the test is EntryId IN (null), which SQL never treats
                // as true, so only the LIKE side can match.
                SqlDataReader DR = await Utils.V("SELECT TOP 25 EntryId=IcePaymentEscrowAttachment.EntryId FROM IcePaymentEscrowAttachment WHERE IcePaymentEscrowAttachment.EntryId IN (" + iCombo + ") OR IcePaymentEscrowAttachment.EntryId Like " + Utils.SingleQuotesExceptNull(iSearch));
                return DTO.IcePaymentEscrowAttachment(DR);
            }
        }
        public static async Task<List<IcePaymentEscrowAttachment>> IcePaymentEscrowAttachment(string iFilter, int iTop, int iSkip)
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.IcePaymentEscrowAttachment.ALL(iFilter, iTop, iSkip));
            return DTO.IcePaymentEscrowAttachment(DR);
        }
        public static async Task<List<IcePaymentEscrowAttachment>> IcePaymentEscrowAttachment(string iFilter, string iParentField, int iParentId, int iTop, int iSkip)
        {
            // iParentField is written into the SQL as a bare column name, so it must pass
            // IsColumnName. The id follows as an invariant-culture number.
            if (!IsColumnName(iParentField)) throw new ArgumentException("Invalid column name.", nameof(iParentField));
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.IcePaymentEscrowAttachment.ALL(iFilter, iTop, iSkip) + " AND " + iParentField + " = " + iParentId.ToString(CultureInfo.InvariantCulture));
            return DTO.IcePaymentEscrowAttachment(DR);
        }
        public static async Task<List<IcePaymentEscrowAttachment>> IcePaymentEscrowAttachment(string iFilter, int iTop, int iSkip, string iSuffix)
        {
            // The suffix is appended verbatim after ALL's text, so IsFilterCondition must accept
            // it first.
            if (!IsFilterCondition(iSuffix)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.IcePaymentEscrowAttachment.ALL(iFilter, iTop, iSkip) + iSuffix);
            return DTO.IcePaymentEscrowAttachment(DR);
        }
    }
}
