using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Data;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first page of all rows, using an empty condition and the default page number
        /// and size from Utils.
        /// </summary>
        public static async Task<List<PensionerAttachmentType>> PensionerAttachmentType()
        {
            SqlDataReader sqlDataReader = await V(ErpWeb.Services.Models.PensionerAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.PensionerAttachmentType(sqlDataReader);
        }
        public static async Task<List<PensionerAttachmentType>> PensionerAttachmentType(int EntryID)
        {
            // Soft-deleted rows are excluded, so GetPreUpdatePensionerAttachmentType treats a
            // deleted row as not found; invariant culture keeps the key free of culture-specific
            // digit formatting.
            SqlDataReader sqlDataReader = await V("select * from PensionerAttachmentType where IsDeleted = 0 AND EntryID = " 
                + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PensionerAttachmentType(sqlDataReader);
        }
        public static async Task<List<PensionerAttachmentType>> PensionerAttachmentType(string CondStr)
        {
            // The literal "null", in any case, skips the length limit; any other condition longer
            // than 150 characters is rejected before a query runs, and a null CondStr throws at
            // ToLower.
            if( CondStr.ToLower() != "null" && CondStr.Length > 150)
            {
                throw new Exception("Length of CondStr can not exceed 150 chars");
            }
            // The condition, after processing by SingleQuotesExceptNull, is appended directly
            // after the fixed "IsDeleted = 0 " filter, so it must carry its own leading
            // connective.
            SqlDataReader sqlDataReader = await V("SELECT * FROM PensionerAttachmentType M where IsDeleted = 0 " 
                + SingleQuotesExceptNull(CondStr));
            return DTO.PensionerAttachmentType(sqlDataReader);
        }
        /// <summary>
        /// Paged read: CondStr, page number and page size all go to PensionerAttachmentType.ALL,
        /// and unlike the overload above there is no length check here.
        /// </summary>
        public static async Task<List<PensionerAttachmentType>> PensionerAttachmentType(string CondStr, int PageNumber, int PageSize)
        {
            SqlDataReader sqlDataReader = await V(ErpWeb.Services.Models.PensionerAttachmentType.ALL(CondStr,PageNumber,PageSize));
            return DTO.PensionerAttachmentType(sqlDataReader);
        }

        /// <summary>
        /// Returns the stored copy of the row and throws if it is missing, if its row version
        /// differs from the caller's copy, or if the updater may not edit another creator's record.
        /// </summary>
        private static async Task<PensionerAttachmentType> GetPreUpdatePensionerAttachmentType(PensionerAttachmentType PensionerAttachmentType)
        {
            List<PensionerAttachmentType> PreUpdateLst = await CRUD.PensionerAttachmentType(PensionerAttachmentType.EntryID);
            // A null list or any count other than exactly one counts as not found.
            if (PreUpdateLst == null || PreUpdateLst.Count != 1)
            {
                throw new Exception("Record not found");
            }
            PensionerAttachmentType PreUpdatePensionerAttachmentType = PreUpdateLst[0];
            // Optimistic concurrency: an object read before someone else saved carries an old
            // SysRowVersion and is rejected here.
            if (PreUpdatePensionerAttachmentType.SysRowVersion != PensionerAttachmentType.SysRowVersion)
                throw new Exception("Record has been modified by another user");

            // The permission checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ; for example, user 7 editing a row created by user 7 skips straight to
            // the return.
            if (PensionerAttachmentType.UpdatedBy.HasValue && PreUpdatePensionerAttachmentType.CreatedBy.HasValue
                && PreUpdatePensionerAttachmentType.CreatedBy.Value != PensionerAttachmentType.UpdatedBy.Value)
            {
                // A non-deleted Config row for the updating user lets the edit through at once,
                // without checking the creator.
                List<Config> ConfigLst = await DTO.Config(" AND UserEntryID = " + PensionerAttachmentType.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (ConfigLst != null && ConfigLst.Count > 0) return PreUpdatePensionerAttachmentType;

                // Looks up the creator's user data on page 1 with page size 1, passing the session
                // user and session id, or the text NULL when the session has no value.
                List<UserData> UserDataLst = await DTO.UserData("@UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID = " + GetSessionValue(Sessions.SessionID, "NULL")
                    + ", @CondStr = 'EntryID = " + PreUpdatePensionerAttachmentType.CreatedBy.Value.ToString()
                    + "', @PageNumber = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                // Only an active, non-deleted creator triggers the CanEditRecord check; if the
                // creator is not found, inactive or deleted, the edit goes ahead.
                if (UserDataLst != null && UserDataLst.Count > 0 && UserDataLst[0].IsActive && !UserDataLst[0].IsDeleted)
                {
                    // dbo.CanEditRecord(updater, creator) is run as a one-cell select; a null
                    // table, no rows or a first cell of "0" means the edit is refused.
                    DataTable dt = await GetDTAsync("SELECT dbo.CanEditRecord(" + PensionerAttachmentType.UpdatedBy.Value.ToString()
                        + ", " + PreUpdatePensionerAttachmentType.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to edit a record created by another user");
                    }
                }
            }
            return PreUpdatePensionerAttachmentType;
        }

        /// <summary>
        /// Returns the count reported by M for the table and key condition, after validation and
        /// the pre-update checks.
        /// </summary>
        public static async Task<int> Delete(PensionerAttachmentType PensionerAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(PensionerAttachmentType, CrudAction.Delete);
            string PrimaryKey = "", CondWhereStr = "" ;
            // The returned row is not used further; the call is made for its checks, which throw
            // on failure.
            PensionerAttachmentType PreUpdatePensionerAttachmentType = await GetPreUpdatePensionerAttachmentType(PensionerAttachmentType);

            PrimaryKey = PensionerAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            // EntryID is an int, so its string is never empty and the "NULL" fallback never
            // applies.
            if (PrimaryKey == null || PrimaryKey == "") PrimaryKey = "NULL";
            CondWhereStr = CondWhereStr + " AND EntryID = " + PrimaryKey;

            // Substring(5) drops the leading " AND ", so " AND EntryID = 12" becomes "EntryID =
            // 12"; the Replace finds nothing in the string as built here.
            int EffectedRecords = await M("PensionerAttachmentType", CondWhereStr.Substring(5).Replace("AND EntryID IS NULL", "" ));
            return EffectedRecords;
        }

        /// <summary>
        /// Inserts a row by passing column, value and update lists, plus a name-match condition, to
        /// I, and maps whatever reader it returns.
        /// </summary>
        public static async Task<List<PensionerAttachmentType>> Create(PensionerAttachmentType PensionerAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(PensionerAttachmentType, CrudAction.Create);

            SqlDataReader sqlDataReader;

            string SqlColStr = "", CondWhereStr = "", SqlValStr = "", SqlUpdStr = "";
            string TmpStr = "";

            // valNull turns the name into SQL literal text, and that same text is used in the
            // value list, in the update list and in the name condition given to I.
            TmpStr = valNull(PensionerAttachmentType.PensionerAttachmentTypeName);
            CondWhereStr = CondWhereStr + " AND PensionerAttachmentTypeName = " + TmpStr;
            SqlValStr = SqlValStr + ", " + TmpStr; SqlColStr = SqlColStr + ", " + "PensionerAttachmentTypeName"; SqlUpdStr = SqlUpdStr + ", " + "PensionerAttachmentTypeName" + " = " + TmpStr; 
            // The second valNull argument, true, is passed only for the non-text fields IsRequired
            // and CreatedBy.
            SqlColStr = SqlColStr + ", IsRequired"; TmpStr = valNull(PensionerAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); SqlValStr = SqlValStr + ", " + TmpStr; SqlUpdStr = SqlUpdStr + ", IsRequired = " + TmpStr;
            SqlColStr = SqlColStr + ", CreatedBy"; TmpStr = valNull(PensionerAttachmentType.CreatedBy.ToString(), true); SqlValStr = SqlValStr + ", " + TmpStr; SqlUpdStr = SqlUpdStr + ", CreatedBy = " + TmpStr;
            SqlColStr = SqlColStr + ", CreatedOn"; TmpStr = valNull(ToDateString(PensionerAttachmentType.CreatedOn)); SqlValStr = SqlValStr + ", " + TmpStr; SqlUpdStr = SqlUpdStr + ", CreatedOn = " + TmpStr;
            // A new row always gets UpdatedBy and UpdatedOn set to NULL and IsDeleted set to 0,
            // whatever the object holds.
            SqlColStr = SqlColStr + ", UpdatedBy"; TmpStr = "NULL"; SqlValStr = SqlValStr + ", " + TmpStr; SqlUpdStr = SqlUpdStr + ", UpdatedBy = " + TmpStr;
            SqlColStr = SqlColStr + ", UpdatedOn"; TmpStr = "NULL"; SqlValStr = SqlValStr + ", " + TmpStr; SqlUpdStr = SqlUpdStr + ", UpdatedOn = " + TmpStr;
            SqlColStr = SqlColStr + ", IsDeleted"; TmpStr = "0"; SqlValStr = SqlValStr + ", " + TmpStr; SqlUpdStr = SqlUpdStr + ", IsDeleted = " + TmpStr;

            // Each list is built with a leading ", ", which Substring(2) removes; for example ",
            // PensionerAttachmentTypeName, IsRequired" becomes "PensionerAttachmentTypeName,
            // IsRequired", and the condition loses its leading " AND ".
            sqlDataReader = await I("PensionerAttachmentType", SqlColStr.Substring(2), SqlValStr.Substring(2), SqlUpdStr.Substring(2), CondWhereStr.Substring(5).Replace("AND EntryID IS NULL", ""));
            return DTO.PensionerAttachmentType(sqlDataReader);
        }

        /// <summary>
        /// Updates only the changed columns and returns the mapped reader from K, or null when
        /// nothing changed.
        /// </summary>
        public static async Task<List<PensionerAttachmentType>> Edit(PensionerAttachmentType PensionerAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(PensionerAttachmentType, CrudAction.Edit);
            string CondWhereStr = "" ;

            SqlDataReader sqlDataReader;

            string SqlUpdStr = "";
            string TmpStr = "";
            string CurStr = "";

            // Throws if the row is missing, stale or not editable by this user; both local
            // variables refer to the same returned object.
            PensionerAttachmentType PreClonePensionerAttachmentType = await GetPreUpdatePensionerAttachmentType(PensionerAttachmentType) ;
            PensionerAttachmentType PreUpdatePensionerAttachmentType = PreClonePensionerAttachmentType;
            PreClonePensionerAttachmentType = null;

            // The key becomes the only condition of the update.
            TmpStr = valNull(PensionerAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true); CondWhereStr = CondWhereStr + " AND EntryID = " + TmpStr;

            // Each column compares the valNull text of the incoming value with that of the stored
            // value and adds "column = value" only when they differ; CreatedBy and CreatedOn are
            // not compared, so Edit never changes them.
            TmpStr = valNull(PensionerAttachmentType.PensionerAttachmentTypeName); CurStr = valNull(PreUpdatePensionerAttachmentType.PensionerAttachmentTypeName); if (TmpStr != CurStr) SqlUpdStr = SqlUpdStr + ", " + "PensionerAttachmentTypeName" + " = " + TmpStr;
            TmpStr = valNull(PensionerAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); CurStr = valNull(PreUpdatePensionerAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true); if (TmpStr != CurStr) SqlUpdStr = SqlUpdStr + ", IsRequired = " + TmpStr;
            TmpStr = valNull(PensionerAttachmentType.UpdatedBy.ToString(), true); CurStr = valNull(PreUpdatePensionerAttachmentType.UpdatedBy.ToString(), true); if (TmpStr != CurStr) SqlUpdStr = SqlUpdStr + ", UpdatedBy = " + TmpStr;
            TmpStr = valNull(ToDateString(PensionerAttachmentType.UpdatedOn)); CurStr = valNull(ToDateString(PreUpdatePensionerAttachmentType.UpdatedOn)); if (TmpStr != CurStr) SqlUpdStr = SqlUpdStr + ", UpdatedOn = " + TmpStr;
            TmpStr = valNull(PensionerAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); CurStr = valNull(PreUpdatePensionerAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (TmpStr != CurStr) SqlUpdStr = SqlUpdStr + ", IsDeleted = " + TmpStr;

            // When no column differs, K is not called and null is returned instead of a list, so
            // callers must handle null.
            if (SqlUpdStr != "")
            {
                // K receives the table name, the assignments without their leading ", ", and
                // "EntryID = n".
                sqlDataReader = await K("PensionerAttachmentType", SqlUpdStr.Substring(2), CondWhereStr.Substring(5).Replace("AND EntryID IS NULL", ""));
                return DTO.PensionerAttachmentType(sqlDataReader);
            }
            else
            {
                return null;
            }
        }
    }
}
