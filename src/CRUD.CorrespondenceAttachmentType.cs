/*
 * Reads, inserts, updates and deletes CorrespondenceAttachmentType records by building text
 * fragments from OTWB.B strings and object fields, then passing them to Utils.V, Utils.I, Utils.K
 * or Utils.M. Every result that yields rows is turned into a list by
 * DTO.CorrespondenceAttachmentType. UPDATE and DELETE first call CheckExisting, which reloads the
 * stored row by EntryID, rejects a stale SysRowVersion and checks whether the updating user may
 * change a row created by someone else. UPDATE then compares each field with the stored row and
 * sends only the fields that changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered read: an empty filter with the default page number and page size, so the
        /// result holds at most one default-sized page.
        /// </summary>
        public static async Task<List<CorrespondenceAttachmentType>> CorrespondenceAttachmentType()
        {
            return DTO.CorrespondenceAttachmentType(await Utils.V(ErpWeb.Services.Models.CorrespondenceAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<CorrespondenceAttachmentType>> CorrespondenceAttachmentType(int id)
        {
            // Lookup by EntryID. CheckExisting depends on this returning exactly one row for an
            // existing record.
            return DTO.CorrespondenceAttachmentType(await Utils.V(global::A.OTWB.B(2609873) + id.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<CorrespondenceAttachmentType>> CorrespondenceAttachmentType(string name)
        {
            // Names longer than 150 characters are rejected unless the lowercased name equals one
            // fixed OTWB.B string. A null name throws NullReferenceException at ToLower before
            // either test runs.
            if (name.ToLower() != global::A.OTWB.B(1525) && name.Length > 150) { Exception ex = new Exception(global::A.OTWB.B(2609970)); throw ex; }
            // The name goes through Utils.SingleQuotesExceptNull before it is appended to the
            // lookup text.
            return DTO.CorrespondenceAttachmentType(await Utils.V(global::A.OTWB.B(2610130) + Utils.SingleQuotesExceptNull(name)));
        }
        public static async Task<List<CorrespondenceAttachmentType>> CorrespondenceAttachmentType(string name, int pageIndex, int pageSize)
        {
            // Same read as the parameterless overload, but the caller supplies the filter text and
            // the paging.
            return DTO.CorrespondenceAttachmentType(await Utils.V(ErpWeb.Services.Models.CorrespondenceAttachmentType.ALL(name, pageIndex, pageSize)));
        }      
        public static async Task<List<CorrespondenceAttachmentType>> INSERT(CorrespondenceAttachmentType objCorrespondenceAttachmentType)
        {
            // Validation runs first, so a rejected object throws before any fragment is built or
            // Utils.I is called.
            await BusinessLogic.ValidateBeforePost(objCorrespondenceAttachmentType, Utils.CrudAction.Create);

            // COL collects column fragments, COND the value list, TYPE prefix-plus-value pairs and
            // VAL the condition. Utils.I receives them in the order COL, COND, TYPE, VAL.
            var COL = ""; var VAL = ""; var FLD = ""; var COND = ""; var TYPE = "";

            // The name is the only field added to VAL, so the condition passed to Utils.I depends
            // on the name alone.
            FLD = Utils.valNull(objCorrespondenceAttachmentType.CorrespondenceAttachmentTypeName);
            VAL += global::A.OTWB.B(2609579) + FLD;
            COND += global::A.OTWB.B(2226) + FLD;
            COL += global::A.OTWB.B(2609660);
            TYPE += global::A.OTWB.B(2609729) + FLD;

            FLD = Utils.valNull(objCorrespondenceAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            COND += global::A.OTWB.B(2226) + FLD;
            COL += global::A.OTWB.B(1511118);
            TYPE += global::A.OTWB.B(1511143) + FLD;

            FLD = Utils.valNull(objCorrespondenceAttachmentType.CreatedBy.ToString(), true);
            COND += global::A.OTWB.B(2226) + FLD;
            COL += global::A.OTWB.B(1492285);
            TYPE += global::A.OTWB.B(1492308) + FLD;

            FLD = Utils.valNull(Utils.ToDateString(objCorrespondenceAttachmentType.CreatedOn));
            COND += global::A.OTWB.B(2226) + FLD;
            COL += global::A.OTWB.B(1492337);
            TYPE += global::A.OTWB.B(1492360) + FLD;

            // The last three fields take fixed OTWB.B strings, not object values. Their TYPE
            // prefixes are the same ones UPDATE uses for UpdatedBy, UpdatedOn and IsDeleted, so a
            // new row starts with those fixed values.
            FLD = global::A.OTWB.B(1525);
            COND += global::A.OTWB.B(2226) + FLD;
            COL += global::A.OTWB.B(1492389);
            TYPE += global::A.OTWB.B(1492412) + FLD;

            FLD = global::A.OTWB.B(1525);
            COND += global::A.OTWB.B(2226) + FLD;
            COL += global::A.OTWB.B(1492441);
            TYPE += global::A.OTWB.B(1492464) + FLD;

            FLD = global::A.OTWB.B(1534);
            COND += global::A.OTWB.B(2226) + FLD;
            COL += global::A.OTWB.B(1492493);
            TYPE += global::A.OTWB.B(1492516) + FLD;

            // Substring(2) and Substring(5) cut the leading characters added by the first prefix
            // of each string. A string shorter than that throws ArgumentOutOfRangeException. The
            // Replace runs only on the condition text.
            return DTO.CorrespondenceAttachmentType(await Utils.I(global::A.OTWB.B(2609804), COL.Substring(2), COND.Substring(2), TYPE.Substring(2), VAL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<List<CorrespondenceAttachmentType>> UPDATE(CorrespondenceAttachmentType objCorrespondenceAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(objCorrespondenceAttachmentType, Utils.CrudAction.Edit);


            var COL = "";
            var VAL = "";
            
            // CheckExisting throws if the row is missing, its SysRowVersion differs or the
            // permission check fails. Otherwise it returns the stored row used for the comparison
            // below.
            CorrespondenceAttachmentType objOldCorrespondenceAttachmentType = await CheckExisting(objCorrespondenceAttachmentType);

            // The condition is keyed only by EntryID.
            VAL += global::A.OTWB.B(1492638) + Utils.valNull(objCorrespondenceAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            //UPDATE Main Data
            var VAL1 = Utils.valNull(objCorrespondenceAttachmentType.CorrespondenceAttachmentTypeName);
            var VAL2 = Utils.valNull(objOldCorrespondenceAttachmentType.CorrespondenceAttachmentTypeName);
            // Each field is added only when its formatted new value differs from the stored one.
            // For example, if only IsRequired changes from 0 to 1, COL gets a single fragment.
            // CreatedBy and CreatedOn are never compared, so UPDATE never changes them.
            if (VAL1 != VAL2) COL += global::A.OTWB.B(2609729) + VAL1;
            VAL1 = Utils.valNull(objCorrespondenceAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            VAL2 = Utils.valNull(objOldCorrespondenceAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (VAL1 != VAL2) COL += global::A.OTWB.B(1511143) + VAL1;
            VAL1 = Utils.valNull(objCorrespondenceAttachmentType.UpdatedBy.ToString(), true);
            VAL2 = Utils.valNull(objOldCorrespondenceAttachmentType.UpdatedBy.ToString(), true);
            if (VAL1 != VAL2) COL += global::A.OTWB.B(1492412) + VAL1;
            VAL1 = Utils.valNull(Utils.ToDateString(objCorrespondenceAttachmentType.UpdatedOn));
            VAL2 = Utils.valNull(Utils.ToDateString(objOldCorrespondenceAttachmentType.UpdatedOn));
            if (VAL1 != VAL2) COL += global::A.OTWB.B(1492464) + VAL1;
            VAL1 = Utils.valNull(objCorrespondenceAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            VAL2 = Utils.valNull(objOldCorrespondenceAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (VAL1 != VAL2) COL += global::A.OTWB.B(1492516) + VAL1;

            objOldCorrespondenceAttachmentType = null;

            // When nothing differs, no call is made and null is returned, not an empty list, so
            // callers must check for null.
            if (COL == "") return null;
            //EXECUTE SQL                     
            return DTO.CorrespondenceAttachmentType(await Utils.K(global::A.OTWB.B(2609804), COL.Substring(2), VAL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<int> DELETE(CorrespondenceAttachmentType objCorrespondenceAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(objCorrespondenceAttachmentType, Utils.CrudAction.Delete);
            var VAL = "";
            // The returned row is discarded. The call is made only for its exceptions, so a stale
            // or forbidden delete stops here.
            await CheckExisting(objCorrespondenceAttachmentType);
            var VAL1 = objCorrespondenceAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(VAL1)) { VAL1 = global::A.OTWB.B(1525); }
            VAL += global::A.OTWB.B(1492638) + VAL1;
            // The int from Utils.M is passed back unchanged.
            var obj = await Utils.M(global::A.OTWB.B(2609804), VAL.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return obj;
        }

        /// <summary>
        /// Shared guard for UPDATE and DELETE. It needs exactly one stored row whose SysRowVersion
        /// equals the caller's copy.
        /// </summary>
        private static async Task<CorrespondenceAttachmentType> CheckExisting(CorrespondenceAttachmentType TESTCorrespondenceAttachmentType)
        {
            var objExistingDTO = (await CorrespondenceAttachmentType(TESTCorrespondenceAttachmentType.EntryID));
            if (objExistingDTO == null || objExistingDTO.Count != 1) { throw new Exception(global::A.OTWB.B(1492669)); }
            var existingCorrespondenceAttachmentType = objExistingDTO[0];

            if (existingCorrespondenceAttachmentType.SysRowVersion != TESTCorrespondenceAttachmentType.SysRowVersion) { throw new Exception(global::A.OTWB.B(1492740)); }

            // The extra checks run only when UpdatedBy and the stored CreatedBy both have values
            // and differ. An edit by the creator, or with either value missing, skips straight to
            // the return.
            bool CanDo = (TESTCorrespondenceAttachmentType.UpdatedBy.HasValue && existingCorrespondenceAttachmentType.CreatedBy.HasValue && existingCorrespondenceAttachmentType.CreatedBy.Value != TESTCorrespondenceAttachmentType.UpdatedBy.Value);
            if (CanDo)
            {
                var objuser = await DTO.Config(global::A.OTWB.B(14533) + TESTCorrespondenceAttachmentType.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (objuser != null && objuser.Count > 0)
                {
                    // Any Config row found for the updating user allows the change with no further
                    // checks.
                    return existingCorrespondenceAttachmentType;
                }
                else
                {
                    var objMgrDt = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existingCorrespondenceAttachmentType.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + UserManager.UserLevelExpansionType.All.ToString() + global::A.OTWB.B(16477) + UserManager.UserLevelExpansionType.Individual.ToString());
                    // The GetDTAsync check runs only when the creator's UserData row exists, is
                    // active and is not deleted. In every other case the stored row is returned
                    // without it.
                    if (objMgrDt != null && objMgrDt.Count > 0 && objMgrDt[0].IsActive == true && objMgrDt[0].IsDeleted == false)
                    {
                        var ds = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + TESTCorrespondenceAttachmentType.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existingCorrespondenceAttachmentType.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969));

                        // Throws when the query returns no rows or when its first cell equals the
                        // OTWB.B(1534) string.
                        if (ds == null || ds.Rows.Count == 0 || ds.Rows[0][0].ToString() == global::A.OTWB.B(1534)) { throw new Exception(global::A.OTWB.B(1492988)); }
                        ds = null;
                    }
                    objMgrDt = null;
                }
            }

            return existingCorrespondenceAttachmentType;
        }
    }
}
