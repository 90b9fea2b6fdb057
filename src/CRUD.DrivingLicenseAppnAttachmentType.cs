/*
 * Reads, creates, edits and deletes DrivingLicenseAppnAttachmentType rows. CREATE, EDIT and DELETE
 * first await BusinessLogic.ValidateBeforePost; EDIT and DELETE then call GetOriginalRecord, which
 * reloads the row by EntryID, checks SysRowVersion and the updater's rights, and throws to stop
 * the write. CREATE sends column, value, assignment and name-condition strings to Utils.I, EDIT
 * sends only changed columns to Utils.K, and DELETE sends an EntryID condition to Utils.M. All
 * results are mapped by DTO.DrivingLicenseAppnAttachmentType.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<DrivingLicenseAppnAttachmentType>> DrivingLicenseAppnAttachmentType()
        {
            // Passes an empty filter and the default page number and size to the shared ALL
            // builder.
            var R = await Utils.V(ErpWeb.Services.Models.DrivingLicenseAppnAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DrivingLicenseAppnAttachmentType(R);
        }
        public static async Task<List<DrivingLicenseAppnAttachmentType>> DrivingLicenseAppnAttachmentType(int EntryID)
        {
            // GetOriginalRecord relies on this lookup; anything other than exactly one row there
            // throws.
            var R = await Utils.V("SELECT * FROM DrivingLicenseAppnAttachmentType WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DrivingLicenseAppnAttachmentType(R);
        }
        public static async Task<List<DrivingLicenseAppnAttachmentType>> DrivingLicenseAppnAttachmentType(string DrivingLicenseAppnAttachmentTypeName)
        {

            // The 150-character limit is not applied to the literal null in any letter case; the
            // name is passed through Utils.SingleQuotesExceptNull before it follows LIKE.
            if (DrivingLicenseAppnAttachmentTypeName.ToLower() != "null" && DrivingLicenseAppnAttachmentTypeName.Length > 150) throw new Exception("كود الصنف لا ينبغي أن يزيد عن 150 حرف");
            SqlDataReader R = await Utils.V("DS [DrivingLicenseAppnAttachmentType_View] DrivingLicenseAppnAttachmentTypeName LIKE" + Utils.SingleQuotesExceptNull(DrivingLicenseAppnAttachmentTypeName));
            return DTO.DrivingLicenseAppnAttachmentType(R);
        }
        #region Handling CRUD
        /// <summary>
        /// Builds Cols, Vals and Sets in step, each entry with a leading comma removed later by
        /// Substring(1), plus a Condition on the type name only.
        /// </summary>
        public static async Task<List<DrivingLicenseAppnAttachmentType>> CREATE(DrivingLicenseAppnAttachmentType newRecord)
        {
            await BusinessLogic.ValidateBeforePost(newRecord, Utils.CrudAction.Create);
            string Cols = "";
            string Vals = "";
            string Val = "";
            string Condition = "";
            string Sets = "";

            // Text and date values get an N prefix in Condition and Sets and numeric ones do not;
            // the name is both stored and used as the match condition.
            Val = Utils.valNull(newRecord.DrivingLicenseAppnAttachmentTypeName); Condition += " AND [DrivingLicenseAppnAttachmentTypeName]=N" + Val; Vals += ","+Val;
Cols += ",DrivingLicenseAppnAttachmentTypeName";
Sets += ",[DrivingLicenseAppnAttachmentTypeName]=N" + Val;

Val = Utils.valNull(newRecord.IsRequired.ToString(CultureInfo.InvariantCulture), true); Vals += ","+Val;
Cols += ",IsRequired";
Sets += ",[IsRequired]=" + Val;

Val = Utils.valNull(newRecord.CreatedBy.ToString(), true); Vals += ","+Val;
Cols += ",CreatedBy";
Sets += ",[CreatedBy]=" + Val;

Val = Utils.valNull(Utils.ToDateString(newRecord.CreatedOn)); Vals += ","+Val;
Cols += ",CreatedOn";
Sets += ",[CreatedOn]=N" + Val;

// UpdatedBy and UpdatedOn always start as NULL and IsDeleted as 0, whatever the incoming record
// holds.
Val ="NULL"; Vals += ","+Val;
Cols += ",UpdatedBy";
Sets += ",[UpdatedBy]=" + Val;

Val ="NULL"; Vals += ","+Val;
Cols += ",UpdatedOn";
Sets += ",[UpdatedOn]=" + Val;

Val ="0"; Vals += ","+Val;
Cols += ",IsDeleted";
Sets += ",[IsDeleted]=" + Val;


            // Condition.Substring(5) drops the leading " AND "; the Replace then removes every
            // occurrence of the text NULL from what remains.
            var R = await Utils.I("DrivingLicenseAppnAttachmentType", Cols.Substring(1), Vals.Substring(1), Sets.Substring(1), Condition.Substring(5).Replace("NULL", ""));
            return DTO.DrivingLicenseAppnAttachmentType(R);
        }
        public static async Task<List<DrivingLicenseAppnAttachmentType>> EDIT(DrivingLicenseAppnAttachmentType updatedRecord)
        {
            await BusinessLogic.ValidateBeforePost(updatedRecord, Utils.CrudAction.Edit);

            string Vals = "";
            string Condition = "";
            string Val;
            string ValOriginal;
            // Throws if the row is gone, stale or off limits; otherwise supplies the stored values
            // each posted field is compared with.
            DrivingLicenseAppnAttachmentType originalRec = (await CRUD.GetOriginalRecord(updatedRecord)); 
            
                Val = Utils.valNull(updatedRecord.EntryID.ToString(CultureInfo.InvariantCulture), true);
                // Only EntryID forms the condition, so just the reloaded row is targeted.
                Condition += " AND [EntryID]=" + Val;
Val = Utils.valNull(updatedRecord.DrivingLicenseAppnAttachmentTypeName);
ValOriginal = Utils.valNull(originalRec.DrivingLicenseAppnAttachmentTypeName);
// A column is added to Vals only when its rendered value differs from the stored one; CreatedBy
// and CreatedOn are not compared, so EDIT never changes them.
if (Val  != ValOriginal) Vals += ",[DrivingLicenseAppnAttachmentTypeName]=N" + Val;


Val = Utils.valNull(updatedRecord.IsRequired.ToString(CultureInfo.InvariantCulture), true);
ValOriginal = Utils.valNull(originalRec.IsRequired.ToString(CultureInfo.InvariantCulture), true);
if (Val  != ValOriginal) Vals += ",[IsRequired]=" + Val;


Val = Utils.valNull(updatedRecord.UpdatedBy.ToString(), true);
ValOriginal = Utils.valNull(originalRec.UpdatedBy.ToString(), true);
if (Val  != ValOriginal) Vals += ",[UpdatedBy]=" + Val;


Val = Utils.valNull(Utils.ToDateString(updatedRecord.UpdatedOn));
ValOriginal = Utils.valNull(Utils.ToDateString(originalRec.UpdatedOn));
if (Val  != ValOriginal) Vals += ",[UpdatedOn]=N" + Val;


Val = Utils.valNull(updatedRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
ValOriginal = Utils.valNull(originalRec.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
if (Val  != ValOriginal) Vals += ",[IsDeleted]=" + Val;

            
            // With no differences nothing is sent and null is returned, which callers must handle.
            if (Vals == "") return null;
            // Example: only IsRequired changed on EntryID 4 gives Vals ",[IsRequired]=..." trimmed
            // to "[IsRequired]=..." and the condition "[EntryID]=4".
            var R = await Utils.K("DrivingLicenseAppnAttachmentType", Vals.Substring(1), Condition.Substring(5).Replace("NULL", ""));
            return DTO.DrivingLicenseAppnAttachmentType(R);
        }
        public static async Task<int> DELETE(DrivingLicenseAppnAttachmentType updatedRecord)
        {
            await BusinessLogic.ValidateBeforePost(updatedRecord, Utils.CrudAction.Delete);

            string Condition = "";
            // Called for its exceptions: a delete of a missing, stale or forbidden row is stopped
            // here.
            DrivingLicenseAppnAttachmentType originalRec = (await CRUD.GetOriginalRecord(updatedRecord));
            

            string Entry = updatedRecord.EntryID.ToString(CultureInfo.InvariantCulture); 
            if (string.IsNullOrEmpty(Entry)) Entry = "NULL";
            Condition += " AND [EntryID]=" + Entry;
// Substring(5) cuts the leading " AND ", leaving "[EntryID]=n"; the int from Utils.M is returned
// unchanged.
var R = await Utils.M("DrivingLicenseAppnAttachmentType", Condition.Substring(5).Replace("NULL", ""));
            return R;
        }
        /// <summary>
        /// Applies, in order: exactly one row by EntryID, matching SysRowVersion, then rights
        /// checks only when both ids are set and the updater is not the creator.
        /// </summary>
        public static async Task<DrivingLicenseAppnAttachmentType> GetOriginalRecord(DrivingLicenseAppnAttachmentType record)
        {
            List<DrivingLicenseAppnAttachmentType> found = await CRUD.DrivingLicenseAppnAttachmentType(record.EntryID);
            if (found == null || found.Count != 1) throw new Exception("السجل غير موجود");
            DrivingLicenseAppnAttachmentType originalRec = found[0];
            if (originalRec.SysRowVersion != record.SysRowVersion) throw new Exception("تم تعديل السجل من مستخدم آخر");

            if (record.UpdatedBy.HasValue && originalRec.CreatedBy.HasValue && originalRec.CreatedBy.Value != record.UpdatedBy.Value)
            {
                // A Config match for the updater with IsAdmin set ends the checks and allows the
                // change.
                List<Config> config = await DTO.Config("[UserEntryID] = " + record.UpdatedBy.Value.ToString() + " AND [IsAdmin] = 1");
                if (config != null && config.Count > 0) return originalRec;

                // The session user and the creator's id are passed as named parameters with page 1
                // and size 1; an active, non-deleted first row leads to the function check,
                // otherwise the stored row is returned without it.
                List<UserData> users = await DTO.UserData("@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=N'" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID=" + originalRec.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // fn_CanEditUserRecords receives the updater's id, then the creator's; a
                    // result of 0, or no row, refuses the edit.
                    DataTable dt = await Utils.GetDTAsync("SELECT [dbo].[fn_CanEditUserRecords](" + record.UpdatedBy.Value.ToString() + "," + originalRec.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("ليس لديك صلاحية تعديل هذا السجل");
                }
            }
            return originalRec;
        }
        #endregion
    }
}
