/*
 * Reads, deletes and saves AllegedCriminalsAttachment rows. Delete and save both call
 * BusinessLogic.ValidateBeforePost, then ValidateAndUpdateUser, and write only after both succeed.
 * ValidateAndUpdateUser reloads the stored row, rejects a stale SysRowVersion and runs a
 * cross-user permission chain. The save compares each incoming field with the stored one and sends
 * only the changed fields to Utils.K, keyed by EntryID. The search overloads pass their arguments
 * to ALL, optionally appending a where clause that has passed IsFilterCondition.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region AllegedCriminalsAttachment

        /// <summary>
        /// Single-row lookup: the invariant-culture id is appended to a fixed prefix and mapped by
        /// DTO.AllegedCriminalsAttachment.
        /// </summary>
        public async static Task<List<AllegedCriminalsAttachment>> AllegedCriminalsAttachment(int allegedCriminalsAttachmentsID) => DTO.AllegedCriminalsAttachment(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2520613) + allegedCriminalsAttachmentsID.ToString(System.Globalization.CultureInfo.InvariantCulture)));

        /// <summary>
        /// Returns the integer result of Utils.M for the delete.
        /// </summary>
        public async static Task<int> DeleteAllegedCriminalsAttachment(AllegedCriminalsAttachment oAllegedCriminalsAttachment)
        {
            await BusinessLogic.ValidateBeforePost(oAllegedCriminalsAttachment, Utils.CrudAction.Delete);
            string Msg = "", _EntryID = "";

            // Called for its checks: a missing row, stale version or refused cross-user permission
            // throws here, so no delete is issued in those cases.
            var oSQLData = await ValidateAndUpdateUser(oAllegedCriminalsAttachment);

            _EntryID = oAllegedCriminalsAttachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_EntryID))
                _EntryID = global::A.OTWB.B(1525);
            // The key condition is built with its leading separator, which Substring(5) later
            // removes.
            Msg += global::A.OTWB.B(1492638) + _EntryID;

            // Utils.M gets the table text and the key condition.
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2520548), Msg.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Change-only save: it returns the mapped result of Utils.K, or null when nothing differs
        /// from the stored row.
        /// </summary>
        public async static Task<List<AllegedCriminalsAttachment>> SaveAllegedCriminalsAttachmentAfterSave(AllegedCriminalsAttachment oAllegedCriminalsAttachment)
        {
            await BusinessLogic.ValidateBeforePost(oAllegedCriminalsAttachment, Utils.CrudAction.Edit);
            string FieldName = "", Msg = "", sValue = "", sValue2 = "";

            // oSQLData is the current stored row returned by ValidateAndUpdateUser, and it is the
            // baseline every field is compared against.
            var oSQLData = await ValidateAndUpdateUser(oAllegedCriminalsAttachment);

            int iValue = oAllegedCriminalsAttachment.EntryID;
            // EntryID forms the key condition, so the save is tied to the row whose version was
            // just checked.
            sValue = valNull(iValue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            Msg += global::A.OTWB.B(1492638) + sValue;

            sValue = valNull(oAllegedCriminalsAttachment.AllegedCriminalsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sValue2 = valNull(oSQLData.AllegedCriminalsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            // Both sides go through the same valNull call, so only a real change in normalized
            // text adds a fragment. For example, if only Notes differs, FieldName holds just the
            // Notes fragment, and Substring(2) strips its leading separator.
            if (sValue != sValue2)
                FieldName += global::A.OTWB.B(2520501) + sValue;

            sValue = valNull(oAllegedCriminalsAttachment.Filename);
            sValue2 = valNull(oSQLData.Filename);

            if (sValue != sValue2)
                FieldName += global::A.OTWB.B(1510240) + sValue;

            // FileSize and AttachmentType are compared through their ToString text with the
            // numeric flag set.
            sValue = valNull(oAllegedCriminalsAttachment.FileSize.ToString(), true);
            sValue2 = valNull(oSQLData.FileSize.ToString(), true);

            if (sValue != sValue2)
                FieldName += global::A.OTWB.B(1510288) + sValue;

            sValue = valNull(oAllegedCriminalsAttachment.MimeType);
            sValue2 = valNull(oSQLData.MimeType);

            if (sValue != sValue2)
                FieldName += global::A.OTWB.B(1510336) + sValue;

            sValue = valNull(oAllegedCriminalsAttachment.Notes);
            sValue2 = valNull(oSQLData.Notes);

            if (sValue != sValue2)
                FieldName += global::A.OTWB.B(1493964) + sValue;

            sValue = valNull(oAllegedCriminalsAttachment.AttachmentType.ToString(), true);
            sValue2 = valNull(oSQLData.AttachmentType.ToString(), true);

            if (sValue != sValue2)
                FieldName += global::A.OTWB.B(1510396) + sValue;

            // UpdatedBy and UpdatedOn are compared like any other field, so a changed stamp alone
            // is enough to trigger a save.
            sValue = valNull(oAllegedCriminalsAttachment.UpdatedBy.ToString(), true);
            sValue2 = valNull(oSQLData.UpdatedBy.ToString(), true);

            if (sValue != sValue2)
                FieldName += global::A.OTWB.B(1492412) + sValue;

            // Dates are compared after Utils.ToDateString on both sides, so both values are
            // formatted the same way first.
            sValue = valNull(Utils.ToDateString(oAllegedCriminalsAttachment.UpdatedOn));
            sValue2 = valNull(Utils.ToDateString(oSQLData.UpdatedOn));

            if (sValue != sValue2)
                FieldName += global::A.OTWB.B(1492464) + sValue;

            // The IsDeleted flag is compared and written like the other fields.
            sValue = valNull(oAllegedCriminalsAttachment.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sValue2 = valNull(oSQLData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);

            if (sValue != sValue2)
                FieldName += global::A.OTWB.B(1492516) + sValue;


            // No differing field means Utils.K is never called and the caller receives null, not
            // an empty list.
            if (FieldName == "") { return null; }
            //Save Value
            return DTO.AllegedCriminalsAttachment(await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(2520548), FieldName.Substring(2), Msg.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        //Update Save Before Post
        public async static Task<AllegedCriminalsAttachment> ValidateAndUpdateUser(AllegedCriminalsAttachment oAllegedCriminalsAttachment)
        {
            //Check Object For Same SysRowVersion and Not Deleted
            var lstAllegedCriminalsAttachment = await AllegedCriminalsAttachment(oAllegedCriminalsAttachment.EntryID);

            // The EntryID must match exactly one stored row.
            if (lstAllegedCriminalsAttachment == null || lstAllegedCriminalsAttachment.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }

            var oSQLData = lstAllegedCriminalsAttachment[0];

            // A changed SysRowVersion means the caller's copy is stale.
            if (oSQLData.SysRowVersion != oAllegedCriminalsAttachment.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }

            // Ownership checks run only when UpdatedBy and CreatedBy both have values and differ.
            if (oAllegedCriminalsAttachment.UpdatedBy.HasValue && oSQLData.CreatedBy.HasValue && oSQLData.CreatedBy.Value != oAllegedCriminalsAttachment.UpdatedBy.Value)
            {
                // Any Config row matched for the updater bypasses the remaining checks.
                var loggedInUser = await DTO.Config(global::A.OTWB.B(14533) + oAllegedCriminalsAttachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (loggedInUser == null || loggedInUser.Count == 0)
                {
                    // Session values fall back to A.OTWB.B(1525) when missing. The creator's id
                    // and two constant 1 values complete the filter.
                    var createdByUser = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + oSQLData.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The final check runs only for an active, undeleted first user row. Otherwise
                    // the stored row is returned unchecked.
                    if (createdByUser != null && createdByUser.Count > 0 && createdByUser[0].IsActive && createdByUser[0].IsDeleted == false)
                    {
                        var oData = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + oAllegedCriminalsAttachment.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + oSQLData.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // Throws when the check gives no table or no rows, or when its first cell
                        // equals A.OTWB.B(1534).
                        if (oData == null || oData.Rows.Count == 0 || oData.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        else
                        {
                            oData = null;
                        }
                    }
                    else
                    {
                        createdByUser = null;
                    }
                }
                else
                {
                    loggedInUser = null;
                }
            }

            // The stored row goes back to the delete and save methods as the comparison baseline.
            return oSQLData;
        }

        public async static Task<List<AllegedCriminalsAttachment>> GetAllAllegedCriminalsAttachment()
        {
            // Unfiltered listing with the shared default page values.
            return DTO.AllegedCriminalsAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllegedCriminalsAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<AllegedCriminalsAttachment>> SearchAllegedCriminalsAttachment(string sUploadTime, int AllegedCriminalsFK, int AttachmentType)
        {
            // Passes the three arguments to this model's ALL overload as given.
            return DTO.AllegedCriminalsAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllegedCriminalsAttachment.ALL(sUploadTime, AllegedCriminalsFK, AttachmentType)));
        }

        public async static Task<List<AllegedCriminalsAttachment>> SearchAllegedCriminalsAttachment(string sUploadTime, int AllegedCriminalsFK, int AttachmentType, string WhereAllegedCriminalsAttachmentScript)
        {
            // The script must pass IsFilterCondition and is appended directly after the ALL text.
            if (!IsFilterCondition(WhereAllegedCriminalsAttachmentScript)) throw new Exception("Invalid filter");
            return DTO.AllegedCriminalsAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllegedCriminalsAttachment.ALL(sUploadTime, AllegedCriminalsFK, AttachmentType) + WhereAllegedCriminalsAttachmentScript));
        }

        public async static Task<List<AllegedCriminalsAttachment>> SearchAllegedCriminalsAttachment(string sUploadTime, string WhereAllegedCriminalsAttachmentScript, int iFilterValue, int AllegedCriminalsFK, int AttachmentType)
        {
            if (!IsFilterCondition(WhereAllegedCriminalsAttachmentScript)) throw new Exception("Invalid filter");
            // The combined text is ALL output, a fixed fragment, the script, a second fragment and
            // iFilterValue as invariant digits.
            return DTO.AllegedCriminalsAttachment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllegedCriminalsAttachment.ALL(sUploadTime, AllegedCriminalsFK, AttachmentType) + global::A.OTWB.B(1493668) + WhereAllegedCriminalsAttachmentScript + global::A.OTWB.B(1493675) + iFilterValue.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        //GetAllAllegedCriminalsAttachment With Filter
        public async static Task<List<AllegedCriminalsAttachment>> GetAllAllegedCriminalsAttachmentWithFilter(string sKey, string sBy)
        {
            int iKey;
            // sKey must match A.OTWB.B(1525) in lower case or parse as an int. sBy may be at most
            // 250 characters unless it matches the same value.
            if (sKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(sKey, out iKey))
            {
                throw new Exception(global::A.OTWB.B(2520753));
            }

            if (sBy.ToLower() != global::A.OTWB.B(1525) && sBy.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1510688));
            }

            // sKey is appended unquoted after validation, and sBy goes through
            // Utils.SingleQuotesExceptNull before it is appended.
            return DTO.AllegedCriminalsAttachment(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2520850) + sKey + global::A.OTWB.B(1510186) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(sBy)));
        }
        #endregion        
    }
}
