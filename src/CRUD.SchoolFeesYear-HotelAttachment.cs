/*
 * Reads SchoolFeesYear pages and creates, updates, deletes and reads HotelAttachment rows by
 * building SQL fragments as text and passing them to Utils helpers. Create turns each field into
 * column, value, assignment and key-condition strings for Utils.I. Update and Delete first call
 * CheckHotelAttachmentAccess, which loads the stored row, enforces the row version and checks
 * whether the editor may change another user's record. Update sends only fields whose formatted
 * text differs from the stored row, and reads go through Models.HotelAttachment.ALL before
 * DTO.HotelAttachment maps the reader.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Data;
using System.Diagnostics;
using System.Net.Mail;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region SchoolFeesYear
        public async static Task<List<SchoolFeesYear>> SchoolFeesYear(string strWhere = "", Int32 pageNumber = 1, Int32 pageSize = 25, string strAppend = "")
        {
            // strAppend is checked before it is concatenated after the generated query.
            if (!IsFilterCondition(strAppend)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.SchoolFeesYear.ALL(strWhere, pageNumber, pageSize) + strAppend);
            return DTO.SchoolFeesYear(dr);
        }
        #endregion

        #region Write Hotel Attachment to DB
        async public static Task<List<HotelAttachment>> HotelAttachmentCreate(HotelAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);
            // Four lists grow in step, each entry starting with a separator: strColumns holds
            // column names, strValues2 the values, strValues the t01-prefixed assignments and
            // strSetValues an AND-joined key condition.
            string strColumns = "", strValues = "", strValues2 = "", strSetValues = "", strValue = "";
            #region Process for each field:
            // Only HotelFK and Filename go into strSetValues, so those two fields form the
            // condition passed as the last argument of Utils.I.
            strValue = Utils.valNull(obj.HotelFK.ToString(CultureInfo.InvariantCulture), true); strValues += ", t01.HotelFK = " + strValue; strValues2 += ", " + strValue; strColumns += ", HotelFK"; strSetValues += " AND t01.HotelFK = " + strValue;
            strValue = Utils.valNull(obj.Filename); strValues += ", t01.Filename = " + strValue; strValues2 += ", " + strValue; strColumns += ", Filename"; strSetValues += " AND t01.Filename = " + strValue;
            strValue = Utils.valNull(obj.FileSize.ToString(), true); strValues += ", t01.FileSize = " + strValue; strValues2 += ", " + strValue; strColumns += ", FileSize";
            strValue = Utils.valNull(obj.MimeType); strValues += ", t01.MimeType = " + strValue; strValues2 += ", " + strValue; strColumns += ", MimeType";
            strValue = Utils.valNull(obj.Notes); strValues += ", t01.Notes = " + strValue; strValues2 += ", " + strValue; strColumns += ", Notes";
            strValue = Utils.valNull(obj.AttachmentType.ToString(), true); strValues += ", t01.AttachmentType = " + strValue; strValues2 += ", " + strValue; strColumns += ", AttachmentType";
            strValue = Utils.valNull(obj.CreatedBy.ToString(), true); strValues += ", t01.CreatedBy = " + strValue; strValues2 += ", " + strValue; strColumns += ", CreatedBy";
            strValue = Utils.valNull(Utils.ToDateString(obj.CreatedOn)); strValues += ", t01.CreatedOn = " + strValue; strValues2 += ", " + strValue; strColumns += ", CreatedOn";
            // A new row never takes UpdatedBy, UpdatedOn or IsDeleted from obj: the first two are
            // written as null and IsDeleted as false.
            strValue = "null"; strValues += ", t01.UpdatedBy = " + strValue; strValues2 += ", " + strValue; strColumns += ", UpdatedBy";
            strValue = "null"; strValues += ", t01.UpdatedOn = " + strValue; strValues2 += ", " + strValue; strColumns += ", UpdatedOn";
            strValue = "false"; strValues += ", t01.IsDeleted = " + strValue; strValues2 += ", " + strValue; strColumns += ", IsDeleted";
            #endregion
            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". For
            // example, " AND t01.HotelFK = 7 AND t01.Filename = x" becomes "HotelFK = 7 AND
            // Filename = x" once the t01. prefix is removed.
            SqlDataReader dr = await Utils.I(MyCode.DB.xSchema, strColumns.Substring(2), strValues2.Substring(2), strValues.Substring(2), strSetValues.Substring(5).Replace("t01.", ""));
            return DTO.HotelAttachment(dr);
        }
        #endregion Write Hotel Attachment to DB

        #region Update Hotel Attachment DB
        async public static Task<List<HotelAttachment>> HotelAttachmentUpdate(HotelAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
            string strColumns = "", strValues = "";
            string valOld = "", val = "";
            // CheckHotelAttachmentAccess throws on a missing row, a stale version or lacking
            // rights. The stored row it returns is kept in objNew, so below valOld holds the
            // incoming value and val the stored one.
            HotelAttachment objOld = await CRUD.CheckHotelAttachmentAccess(obj);
            HotelAttachment objNew = objOld;
            objOld = null;
			
            #region Process for each field:
            // EntryID becomes the key condition, not an assignment.
            valOld = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true); strValues += " AND t01.EntryID = " + valOld;
            // A field is written only when its formatted text differs: incoming HotelFK 8 against
            // stored 7 adds ", t01.HotelFK = 8". CreatedBy and CreatedOn are not compared, so this
            // update never changes them.
            valOld = Utils.valNull(obj.HotelFK.ToString(CultureInfo.InvariantCulture), true); val = Utils.valNull(objNew.HotelFK.ToString(CultureInfo.InvariantCulture), true); {                if (valOld != val) { strColumns += ", t01.HotelFK = " + valOld; }                }
            valOld = Utils.valNull(obj.Filename); val = Utils.valNull(objNew.Filename); { if (valOld != val) { strColumns += ", t01.Filename = " + valOld; } }
            valOld = Utils.valNull(obj.FileSize.ToString(), true); val = Utils.valNull(objNew.FileSize.ToString(), true); { if (valOld != val) { strColumns += ", t01.FileSize = " + valOld; } }
            valOld = Utils.valNull(obj.MimeType); val = Utils.valNull(objNew.MimeType); { if (valOld != val) { strColumns += ", t01.MimeType = " + valOld; } }
            valOld = Utils.valNull(obj.Notes); val = Utils.valNull(objNew.Notes); { if (valOld != val) { strColumns += ", t01.Notes = " + valOld; } }
            valOld = Utils.valNull(obj.AttachmentType.ToString(), true); val = Utils.valNull(objNew.AttachmentType.ToString(), true); { if (valOld != val) { strColumns += ", t01.AttachmentType = " + valOld; } }
            valOld = Utils.valNull(obj.UpdatedBy.ToString(), true); val = Utils.valNull(objNew.UpdatedBy.ToString(), true); { if (valOld != val) { strColumns += ", t01.UpdatedBy = " + valOld; } }
            valOld = Utils.valNull(Utils.ToDateString(obj.UpdatedOn)); val = Utils.valNull(Utils.ToDateString(objNew.UpdatedOn)); { if (valOld != val) { strColumns += ", t01.UpdatedOn = " + valOld; } }
            valOld = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); val = Utils.valNull(objNew.IsDeleted.ToString(CultureInfo.InvariantCulture), true); { if (valOld != val) { strColumns += ", t01.IsDeleted = " + valOld; } }
            #endregion
            // When no field differs, no statement is sent and the caller gets null rather than an
            // empty list.
            if (strColumns == "") return null;  //Nothing changed!
            // Substring(5) removes the leading " AND ", and the t01. prefixes are stripped from
            // the key condition only.
            SqlDataReader dr = await Utils.K(MyCode.DB.xSchema, strColumns.Substring(2), strValues.Substring(5).Replace("t01.", ""));
            return DTO.HotelAttachment(dr);
        }
        #endregion Update Hotel Attachment DB

        #region Delete Hotel Attachment from DB
        async public static Task<int> HotelAttachmentDelete(HotelAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
            string strValues="", val="";
            // The access check runs before the delete, so a stale or forbidden record throws and
            // nothing is removed.
            HotelAttachment objNew = await CRUD.CheckHotelAttachmentAccess(obj);
            val = obj.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(val)) { val = "null"; }
            strValues += " AND t01.EntryID = " + val;
            // Returns the int that Utils.M reports for the delete.
            return await Utils.M(MyCode.DB.xSchema, strValues.Substring(5).Replace("t01.", ""));
        }
        #endregion Delete Hotel Attachment from DB

        async static Task<HotelAttachment> CheckHotelAttachmentAccess(HotelAttachment obj)
        {
            #region Logic Check
            // Exactly one stored row must exist for the EntryID; none or several throw.
            List<HotelAttachment> lst = await CRUD.HotelAttachment(obj.EntryID);
            if (lst == null || lst.Count != 1) { throw new Exception("Invalid result array."); }
            HotelAttachment objNew = lst[0];
            // A different SysRowVersion means the row changed after the caller read it.
            if (objNew.SysRowVersion != obj.SysRowVersion) { throw new Exception("Old Version of the Record!"); }
            #endregion
			
            // Ownership checks apply only when both ids are present and the editor is not the
            // creator.
            if (obj.UpdatedBy.HasValue && objNew.CreatedBy.HasValue && objNew.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // A config row whose Name matches this pattern for the editor's id grants access
                // to others' records at once.
                List<Config> lstConfigs = await DTO.Config(@" 1=1 AND Name like 'Access Files Without MyRecordsOnly For UserEntryID [" + obj.UpdatedBy.Value.ToString() + @"]' ");
                if (lstConfigs == null || lstConfigs.Count == 0)
                {
                    // The session values have single quotes doubled before they go into the quoted
                    // token, and the creator must be found active and not deleted.
                    List<UserData> LstUserData = await DTO.UserData(" 1=1" + "" + " AND t1.ApplicationToken = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID).Replace("'", "''") + "|" + MyCode.Utils.GetSessionValue(Sessions.SessionID).Replace("'", "''") + "'" + " AND t1.EntryID = " + objNew.CreatedBy.Value.ToString() + " AND t1.IsActive=" + 1.ToString() + " AND t1.IsDeleted=" + 0.ToString() + "");
                    // If the creator is not found as an active user, the final query is skipped
                    // and the stored row is returned.
                    if (LstUserData != null && LstUserData.Count > 0 && (LstUserData[0].IsActive == true && LstUserData[0].IsDeleted == false))
                    {
                        DataTable dtOtherUser = await Utils.GetDTAsync("SELECT EntryID FROM Script_Test.dbo.vHotelAttachment WHERE UpdatedBy = " + obj.UpdatedBy.Value.ToString() + " AND EntryID = " + objNew.CreatedBy.Value.ToString() + " AND IsDeleted=0", false);
                        // No row, or a first cell equal to the special NULL text, means access is
                        // denied.
                        if (dtOtherUser == null || dtOtherUser.Rows.Count == 0 || dtOtherUser.Rows[0][0].ToString() == MyCode.Utils.SpecialValues.NULL)
                        { throw new Exception("You had no access to edit other user's records! You need to ask your developer to set Config to give you access."); }
                    }
                }
            }
            // Returns the stored row, which callers compare against the submitted object.
            return objNew;
        }

        #region Read Hotel Attachment
        async static Task<List<HotelAttachment>> HotelAttachment()
        {
            // Reads one default-sized page with no filter.
            SqlDataReader dr = await Utils.V(Models.HotelAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HotelAttachment(dr);
        }
        async public static Task<List<HotelAttachment>> HotelAttachment(int EntryID)
        {
            // Appends the EntryID condition, formatted with the invariant culture, to the
            // unfiltered ALL() query.
            SqlDataReader dr = await Utils.V($"{Models.HotelAttachment.ALL()} AND t01.EntryID = {EntryID.ToString(CultureInfo.InvariantCulture)}");
            return DTO.HotelAttachment(dr);
        }
        #endregion Read Hotel Attachment
    }
}
