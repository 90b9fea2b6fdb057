/*
 * Reads CourseAttachment rows by criteria, by default page, or by EntryID through Utils.V and
 * DTO.CourseAttachment, and writes them through Utils.I, Utils.K and Utils.M. SelectRecord is the
 * shared guard: Update and Delete call it after BusinessLogic.ValidateBeforePost. It reloads the
 * stored row, rejects a missing, duplicated or stale record, and applies the cross-user edit
 * check. Update sends only changed columns, while Create builds parallel column, value, set and
 * filter lists. Text pieces and messages are taken from global::A.OTWB.B.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<CourseAttachment>> SelectCriteria(string EntryID, string Notes)
        {
            // EntryID must parse as an int unless, lowercased, it equals Utils.globalv1. After the
            // check it is appended to the query as given.
            if(EntryID.ToLower()!=MyCode.Utils.globalv1 && !int.TryParse(EntryID, out int iEntryID))
                throw new Exception(global::A.OTWB.B(1701356));

            // Notes longer than 250 characters throws unless it equals Utils.globalv1. It is
            // passed through SingleQuotesExceptNull when appended.
            if(Notes.ToLower()!=MyCode.Utils.globalv1 && Notes.Length>250)
                throw new Exception(global::A.OTWB.B(1510688));

            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(global::A.OTWB.B(2611823)+EntryID+global::A.OTWB.B(1510186) +
                        MyCode.Utils.SingleQuotesExceptNull(Notes));
            return DTO.CourseAttachment(dr);
        }

        /// <summary>
        /// Returns the first default page, using an empty filter with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<CourseAttachment>> CourseAttachment()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.CourseAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourseAttachment(dr);
        }

        /// <summary>
        /// The key is formatted with the invariant culture before it is appended.
        /// </summary>
        public static async Task<List<CourseAttachment>> CourseAttachment(int EntryID)
        {
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2611704) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CourseAttachment(dr);
        }
        
        /// <summary>
        /// Reloads by EntryID and requires exactly one row with an equal SysRowVersion, otherwise
        /// it throws. It returns the stored row, not the argument.
        /// </summary>
        public static async Task<CourseAttachment> SelectRecord(CourseAttachment ca)
        {
            List<CourseAttachment> lstCa = await CourseAttachment(ca.EntryID);
            if (lstCa == null || lstCa.Count != 1) throw new Exception(global::A.OTWB.B(1492669)); 
            CourseAttachment caRec = lstCa[0];
            if (caRec.SysRowVersion != ca.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The cross-user check runs only when both UpdatedBy and CreatedBy are known and
            // differ.
            if (ca.UpdatedBy.HasValue && caRec.CreatedBy.HasValue && caRec.CreatedBy.Value != ca.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config(global::A.OTWB.B(14533) + ca.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row returned for the updating user allows the edit at once.
                if (lstConfig != null && lstConfig.Count > 0) return caRec;

                List<UserData> lstUser = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, MyCode.Utils.globalv1) +
                                                            global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, MyCode.Utils.globalv1) +
                                                            global::A.OTWB.B(393186) + caRec.CreatedBy.Value.ToString() +
                                                            global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                // Only an active, non-deleted creator triggers the database permission check.
                // Otherwise the stored row is returned.
                if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                {
                    DataTable dt = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + ca.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) +
                                                                 caRec.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, no rows, or a first cell equal to the B(1534) text counts as
                    // refusal and throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return caRec;
        }
        
        public static async Task<int> Delete(CourseAttachment ca)
        {
            await BusinessLogic.ValidateBeforePost(ca, MyCode.Utils.CrudAction.Delete);
            string sFields = "";

            // The reload's exceptions stop the delete when the record is missing, duplicated,
            // stale, or may not be edited by this user.
            CourseAttachment caOld = await SelectRecord(ca);
            string RecId = ca.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(RecId)) RecId = MyCode.Utils.globalv1;
            sFields += global::A.OTWB.B(1492638) + RecId;

            return await Utils.M(global::A.OTWB.B(2611659), sFields.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        public static async Task<List<CourseAttachment>> Update(CourseAttachment ca)
        {
            string sFields = "";
            string sWhere = "";

            await BusinessLogic.ValidateBeforePost(ca, MyCode.Utils.CrudAction.Edit);

            CourseAttachment caOld = await SelectRecord(ca);

            // The WHERE text for Utils.K is built from EntryID alone.
            string RecId = MyCode.Utils.valNull(ca.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sWhere += global::A.OTWB.B(1492638) + RecId;

            // OldVal holds the incoming value and NewVal the stored one, despite the names. Only
            // inequality is tested, so the order does not matter, and the SET term always takes
            // the incoming value.
            string OldVal = MyCode.Utils.valNull(ca.CourseFK.ToString(CultureInfo.InvariantCulture), true);
            string NewVal = MyCode.Utils.valNull(caOld.CourseFK.ToString(CultureInfo.InvariantCulture), true);
            if (OldVal != NewVal) 
                sFields += global::A.OTWB.B(1700960) + MyCode.Utils.valNull(ca.CourseFK.ToString(CultureInfo.InvariantCulture), true);

            OldVal = MyCode.Utils.valNull(ca.Filename);
            NewVal = MyCode.Utils.valNull(caOld.Filename);
            if (OldVal != NewVal) 
                sFields += global::A.OTWB.B(1510240) + MyCode.Utils.valNull(ca.Filename);
                
            OldVal = MyCode.Utils.valNull(ca.FileSize.ToString(), true);
            NewVal = MyCode.Utils.valNull(caOld.FileSize.ToString(), true);
            if (OldVal != NewVal) 
                sFields += global::A.OTWB.B(1510288) + MyCode.Utils.valNull(ca.FileSize.ToString(), true);
                
            OldVal = MyCode.Utils.valNull(ca.MimeType);
            NewVal = MyCode.Utils.valNull(caOld.MimeType);
            if (OldVal != NewVal) 
                sFields += global::A.OTWB.B(1510336) + MyCode.Utils.valNull(ca.MimeType);
                
            OldVal = MyCode.Utils.valNull(ca.Notes);
            NewVal = MyCode.Utils.valNull(caOld.Notes);
            if (OldVal != NewVal) 
                sFields += global::A.OTWB.B(1493964) + MyCode.Utils.valNull(ca.Notes);
                
            OldVal = MyCode.Utils.valNull(ca.AttachmentType.ToString(), true);
            NewVal = MyCode.Utils.valNull(caOld.AttachmentType.ToString(), true);
            if (OldVal != NewVal) 
                sFields += global::A.OTWB.B(1510396) + MyCode.Utils.valNull(ca.AttachmentType.ToString(), true);
                
            // UpdatedBy and UpdatedOn are compared like the other fields. CreatedBy and CreatedOn
            // are never compared, so Update cannot change them.
            OldVal = MyCode.Utils.valNull(ca.UpdatedBy.ToString(), true);
            NewVal = MyCode.Utils.valNull(caOld.UpdatedBy.ToString(), true);
            if (OldVal != NewVal) 
                sFields += global::A.OTWB.B(1492412) + MyCode.Utils.valNull(ca.UpdatedBy.ToString(), true);
                
            OldVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ca.UpdatedOn));
            NewVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(caOld.UpdatedOn));
            if (OldVal != NewVal) 
                sFields += global::A.OTWB.B(1492464) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ca.UpdatedOn));
                
            OldVal = MyCode.Utils.valNull(ca.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewVal = MyCode.Utils.valNull(caOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (OldVal != NewVal) 
                sFields += global::A.OTWB.B(1492516) + MyCode.Utils.valNull(ca.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            // With no differing field, no query runs and null is returned instead of a list.
            if (sFields == "") return null;

            // Substring(2) drops the leading separator of the SET list before it is passed to
            // Utils.K.
            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2611659), sFields.Substring(2), sWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CourseAttachment(dr);
        }

        public static async Task<List<CourseAttachment>> Create(CourseAttachment ca)
        {
            await BusinessLogic.ValidateBeforePost(ca, MyCode.Utils.CrudAction.Create);

            string sFields = "";
            string sWhere = "";
            string sVal = "";
            string sValues = "";
            string sSet = "";

            // Each line formats one property with valNull and appends it to the value, column and
            // SET lists. Only CourseFK and Filename are also added to sWhere, so the filter given
            // to Utils.I matches on those two fields.
            sVal = MyCode.Utils.valNull(ca.CourseFK.ToString(CultureInfo.InvariantCulture), true); sWhere += global::A.OTWB.B(1700906)+sVal; sValues += global::A.OTWB.B(2226)+sVal; sFields += global::A.OTWB.B(1700939); sSet += global::A.OTWB.B(1700960)+sVal;
            sVal = MyCode.Utils.valNull(ca.Filename); sWhere += global::A.OTWB.B(1510186)+sVal; sValues += global::A.OTWB.B(2226)+sVal; sFields += global::A.OTWB.B(1510219); sSet += global::A.OTWB.B(1510240)+sVal;
            sVal = MyCode.Utils.valNull(ca.FileSize.ToString(), true); sValues += global::A.OTWB.B(2226)+sVal; sFields += global::A.OTWB.B(1510267); sSet += global::A.OTWB.B(1510288)+sVal;
            sVal = MyCode.Utils.valNull(ca.MimeType); sValues += global::A.OTWB.B(2226)+sVal; sFields += global::A.OTWB.B(1510315); sSet += global::A.OTWB.B(1510336)+sVal;
            sVal = MyCode.Utils.valNull(ca.Notes); sValues += global::A.OTWB.B(2226)+sVal; sFields += global::A.OTWB.B(1493949); sSet += global::A.OTWB.B(1493964)+sVal;
            sVal = MyCode.Utils.valNull(ca.AttachmentType.ToString(), true); sValues += global::A.OTWB.B(2226)+sVal; sFields += global::A.OTWB.B(1510363); sSet += global::A.OTWB.B(1510396)+sVal;
            sVal = MyCode.Utils.valNull(ca.CreatedBy.ToString(), true); sValues += global::A.OTWB.B(2226)+sVal; sFields += global::A.OTWB.B(1492285); sSet += global::A.OTWB.B(1492308)+sVal;
            sVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ca.CreatedOn)); sValues += global::A.OTWB.B(2226)+sVal; sFields += global::A.OTWB.B(1492337); sSet += global::A.OTWB.B(1492360)+sVal;
            // UpdatedBy and UpdatedOn are written as Utils.globalv1 and IsDeleted as the B(1534)
            // text, ignoring the object's values.
            sVal = MyCode.Utils.globalv1; sValues += global::A.OTWB.B(2226)+sVal; sFields += global::A.OTWB.B(1492389); sSet += global::A.OTWB.B(1492412)+sVal;
            sVal = MyCode.Utils.globalv1; sValues += global::A.OTWB.B(2226)+sVal; sFields += global::A.OTWB.B(1492441); sSet += global::A.OTWB.B(1492464)+sVal;
            sVal = global::A.OTWB.B(1534); sValues += global::A.OTWB.B(2226)+sVal; sFields += global::A.OTWB.B(1492493); sSet += global::A.OTWB.B(1492516)+sVal;

            // Substring(2) drops the leading separators of the column, value and SET lists, and
            // Substring(5) drops the start of sWhere. The returned reader is mapped to a list.
            SqlDataReader dr = await Utils.I(global::A.OTWB.B(2611659), sFields.Substring(2), sValues.Substring(2), sSet.Substring(2), sWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CourseAttachment(dr);
        }
    }
}
