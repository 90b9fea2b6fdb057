using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// With no arguments, ALL receives an empty search, offset 1 and limit 25. sqlFilter must
        /// pass IsFilterCondition and is appended after the ALL text with no separator.
        /// </summary>
        public static async Task<List<NoncorporateDrivingLicense>> NoncorporateDrivingLicense(string searchWords = "", int pageOffset = 1, int pageLimit = 25, string sqlFilter = "") 
        {
            if (!IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // The reader is disposed when the block exits, so the DTO method must read all rows
            // before returning.
            using (SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.NoncorporateDrivingLicense.ALL(searchWords, pageOffset, pageLimit) + sqlFilter)) 
            { 
                return DTO.NoncorporateDrivingLicense(reader); 
            } 
        }
        /// <summary>
        /// A call with no arguments binds to the parameterless overload below, because C# prefers
        /// an overload that needs no default values. This overload is reached only with an explicit
        /// EntryID.
        /// </summary>
        public static async Task<List<NoncorporateDrivingLicenseAttachment>> NoncorporateDrivingLicenseAttachment (int EntryID = 0) 
        {
            using (SqlDataReader reader = await Utils.V(@"SELECT * FROM dbo.NoncorporateDrivingLicenseAttachments e WHERE e.EntryID = "+ EntryID.ToString(CultureInfo.InvariantCulture))) 
            { 
                return DTO.NoncorporateDrivingLicenseAttachment(reader); 
            } 
        }
        public static async Task<List<NoncorporateDrivingLicenseAttachment>> NoncorporateDrivingLicenseAttachment() 
        {
            using (SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.NoncorporateDrivingLicenseAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))) 
            { 
                return DTO.NoncorporateDrivingLicenseAttachment(reader); 
            } 
        }

        /// <summary>
        /// Requires exactly one stored row for obj.EntryID and an equal SysRowVersion, and returns
        /// that stored row. The rights check runs only when obj.UpdatedBy and the stored CreatedBy
        /// are both set and differ.
        /// </summary>
        private static async Task<NoncorporateDrivingLicenseAttachment> GetForChange(NoncorporateDrivingLicenseAttachment obj)
        {
            var existing = await CRUD.NoncorporateDrivingLicenseAttachment(obj.EntryID);
            if (existing == null || existing.Count != 1) throw new Exception(@"The record could not be found.");

            var previousObj = existing[0];
            if (!(previousObj.SysRowVersion == obj.SysRowVersion)) throw new Exception(@"The record has been changed by another user.");

            if (obj.UpdatedBy.HasValue && previousObj.CreatedBy.HasValue && previousObj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // An active Config row whose UserFK is the updater allows the change at once.
                var config = await DTO.Config(@" WHERE c.UserFK = " + obj.UpdatedBy.Value.ToString() + @" AND c.IsActive = 1");
                if (config != null && config.Count > 0) return previousObj;

                // Runs UserData_Get for the session user, the session ID and the row's creator,
                // with page number 1 and page size 1. Missing session values become NULL, and
                // because the session ID is quoted it arrives as the text 'NULL'.
                var userData = await DTO.UserData(@"EXEC dbo.UserData_Get @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, @"NULL") + @", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, @"NULL") + @"', @EntryID = " + previousObj.CreatedBy.Value.ToString() + @", @PageNumber = " + 1.ToString() + @", @PageSize = " + 1.ToString());
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    // dbo.CanEditForUser gets the updater and the creator, and no row or a first
                    // value of "0" refuses the change. When no active, undeleted user came back,
                    // this step is skipped and the stored row is returned.
                    DataTable dt = await Utils.GetDTAsync(@"SELECT dbo.CanEditForUser(" + obj.UpdatedBy.Value.ToString() + @", " + previousObj.CreatedBy.Value.ToString() + @")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == @"0")
                        throw new Exception(@"You are not allowed to change this record.");
                }
            }

            return previousObj;
        }

        /// <summary>
        /// After Create validation, builds four lists together: bracketed column names, values,
        /// "[column] = value" pairs, and a key condition on NoncorporateDrivingLicenseFK and
        /// Filename qualified by the table name. Each piece starts with ", " or " AND ", so one
        /// Substring trims the front of each.
        /// </summary>
        public static async Task<List<NoncorporateDrivingLicenseAttachment>> Insert(NoncorporateDrivingLicenseAttachment obj) 
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            string strColumns = "",  strBehind = "",  strValue = "",  strValues = "",  strUpdates = "";

            strValue = Utils.valNull(obj.NoncorporateDrivingLicenseFK.ToString(CultureInfo.InvariantCulture), true);
            strBehind = strBehind + @" AND   NoncorporateDrivingLicenseAttachments.NoncorporateDrivingLicenseFK = " + strValue;
            strColumns = strColumns + @", [NoncorporateDrivingLicenseFK]";
            strValues = strValues + @", " + strValue;
            strUpdates = strUpdates + @", [NoncorporateDrivingLicenseFK] = " + strValue; 
            strValue = Utils.valNull(obj.Filename);
            strBehind = strBehind + @" AND   NoncorporateDrivingLicenseAttachments.Filename = " + strValue;
            strColumns = strColumns + @", [Filename]";
            strValues = strValues + @", " + strValue;
            strUpdates = strUpdates + @", [Filename] = " + strValue; 
            strValue = Utils.valNull(obj.FileSize.ToString(), true);
            strColumns = strColumns + @", [FileSize]";
            strValues = strValues + @", " + strValue;
            strUpdates = strUpdates + @", [FileSize] = " + strValue; 
            strValue = Utils.valNull(obj.MimeType);
            strColumns = strColumns + @", [MimeType]";
            strValues = strValues + @", " + strValue;
            strUpdates = strUpdates + @", [MimeType] = " + strValue; 
            strValue = Utils.valNull(obj.Notes);
            strColumns = strColumns + @", [Notes]";
            strValues = strValues + @", " + strValue;
            strUpdates = strUpdates + @", [Notes] = " + strValue; 
            strValue = Utils.valNull(obj.AttachmentType.ToString(), true);
            strColumns = strColumns + @", [AttachmentType]";
            strValues = strValues + @", " + strValue;
            strUpdates = strUpdates + @", [AttachmentType] = " + strValue; 
            strValue = Utils.valNull(obj.CreatedBy.ToString(), true);
            strColumns = strColumns + @", [CreatedBy]";
            strValues = strValues + @", " + strValue;
            strUpdates = strUpdates + @", [CreatedBy] = " + strValue; 
            strValue = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            strColumns = strColumns + @", [CreatedOn]";
            strValues = strValues + @", " + strValue;
            strUpdates = strUpdates + @", [CreatedOn] = " + strValue; 
            // A new row always starts with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0.
            strValue = @"NULL";
            strColumns = strColumns + @", [UpdatedBy]";
            strValues = strValues + @", " + strValue;
            strUpdates = strUpdates + @", [UpdatedBy] = " + strValue; 
            strValue = @"NULL";
            strColumns = strColumns + @", [UpdatedOn]";
            strValues = strValues + @", " + strValue;
            strUpdates = strUpdates + @", [UpdatedOn] = " + strValue; 
            strValue = @"0";
            strColumns = strColumns + @", [IsDeleted]";
            strValues = strValues + @", " + strValue;
            strUpdates = strUpdates + @", [IsDeleted] = " + strValue; 
            // Substring(2) drops ", " from the three lists. Substring(5) drops " AND " from the
            // key condition and leaves two spaces of padding. The Replace strips a fixed tag
            // sequence from the condition before everything goes to I.
            using (SqlDataReader reader = await Utils.I(@"NoncorporateDrivingLicenseAttachments", strColumns.Substring(2), strValues.Substring(2), strUpdates.Substring(2), strBehind.Substring(5).Replace("<BR><B>", @""))) { return DTO.NoncorporateDrivingLicenseAttachment(reader); } 
        }


        /// <summary>
        /// Validates with the Edit action, then GetForChange checks version and rights before any
        /// SET text is built. strValue is the client value and strValueOld the stored one; a field
        /// is added only when their valNull texts differ. CreatedBy and CreatedOn are never
        /// compared, so Update does not change them.
        /// </summary>
        public static async Task<List<NoncorporateDrivingLicenseAttachment>> Update(NoncorporateDrivingLicenseAttachment obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string strValues = "",  strBehind = "",  strValue = "",  strValueOld = "";
            var previousObj = await CRUD.GetForChange(obj);

            // The key condition holds only EntryID.
            strValue = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
 strBehind = strBehind + @" AND   NoncorporateDrivingLicenseAttachments.EntryID = " + strValue;
            strValue = Utils.valNull(obj.NoncorporateDrivingLicenseFK.ToString(CultureInfo.InvariantCulture), true);
            strValueOld = Utils.valNull(previousObj.NoncorporateDrivingLicenseFK.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != strValueOld) strValues = strValues + @", [NoncorporateDrivingLicenseFK] = " + strValue; 
            strValue = Utils.valNull(obj.Filename);
            strValueOld = Utils.valNull(previousObj.Filename);
            if (strValue != strValueOld) strValues = strValues + @", [Filename] = " + strValue; 
            strValue = Utils.valNull(obj.FileSize.ToString(), true);
            strValueOld = Utils.valNull(previousObj.FileSize.ToString(), true);
            if (strValue != strValueOld) strValues = strValues + @", [FileSize] = " + strValue; 
            strValue = Utils.valNull(obj.MimeType);
            strValueOld = Utils.valNull(previousObj.MimeType);
            if (strValue != strValueOld) strValues = strValues + @", [MimeType] = " + strValue; 
            strValue = Utils.valNull(obj.Notes);
            strValueOld = Utils.valNull(previousObj.Notes);
            if (strValue != strValueOld) strValues = strValues + @", [Notes] = " + strValue; 
            strValue = Utils.valNull(obj.AttachmentType.ToString(), true);
            strValueOld = Utils.valNull(previousObj.AttachmentType.ToString(), true);
            if (strValue != strValueOld) strValues = strValues + @", [AttachmentType] = " + strValue; 
            strValue = Utils.valNull(obj.UpdatedBy.ToString(), true);
            strValueOld = Utils.valNull(previousObj.UpdatedBy.ToString(), true);
            if (strValue != strValueOld) strValues = strValues + @", [UpdatedBy] = " + strValue; 
            strValue = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            strValueOld = Utils.valNull(Utils.ToDateString(previousObj.UpdatedOn));
            if (strValue != strValueOld) strValues = strValues + @", [UpdatedOn] = " + strValue; 
            strValue = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strValueOld = Utils.valNull(previousObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != strValueOld) strValues = strValues + @", [IsDeleted] = " + strValue; 
            // No differing field means null is returned and K is not called.
            if (strValues == "") 
return null; 
 
// If only Notes changed, the SET list sent to K is "[Notes] = value" after Substring(2). The key
// is the EntryID condition without its leading " AND ".
using (SqlDataReader reader = await Utils.K(@"NoncorporateDrivingLicenseAttachments", strValues.Substring(2), strBehind.Substring(5).Replace("<BR><B>", @""))) { return DTO.NoncorporateDrivingLicenseAttachment(reader); }
        }


        /// <summary>
        /// Validates with the Delete action and runs GetForChange, so a stale version or refused
        /// rights throws before M is reached. M's int result is returned unchanged.
        /// </summary>
        public static async Task<int> Delete(NoncorporateDrivingLicenseAttachment obj) 
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            string strBehind = "",  strValue = "";
            var previousObj = await CRUD.GetForChange(obj);

 
            strValue = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue)) strValue = "NULL";            strBehind = strBehind + @" AND   NoncorporateDrivingLicenseAttachments.EntryID = " + strValue;
 
            return await Utils.M(@"NoncorporateDrivingLicenseAttachments", strBehind.Substring(5).Replace("<BR><B>", @"")); 
        }
    }
}
