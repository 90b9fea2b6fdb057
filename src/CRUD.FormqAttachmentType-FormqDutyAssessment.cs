/*
 * Reads, edits and deletes attachment-type rows by sending query text to Utils.V, Utils.K and
 * Utils.M, and turns each reader into a list with DTO.FormqAttachmentType. It also saves a
 * duty-assessment row through Utils.K. Edit and Delete both call BusinessLogic.ValidateBeforePost
 * first and then GetRecentData. GetRecentData reloads the stored row, rejects a stale
 * SysRowVersion and checks whether the caller may change a record created by someone else, so an
 * exception there stops the write before any SQL is built. Edit sends only the columns whose text
 * differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Read

        public static async Task<List<FormqAttachmentType>> FormqAttachmentType(int EntryID)
        {
            // EntryID is formatted with the invariant culture so the number is appended as plain
            // digits; 42 gives the FormqAttachmentTypeByEntryID text followed by "42".
            var rdr = await Utils.V(Queries.FormqAttachmentTypeByEntryID + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.FormqAttachmentType(rdr);
        }

        public static async Task<List<FormqAttachmentType>> FormqAttachmentType()
        {
            // Asks Models.FormqAttachmentType.ALL for the page at Utils.PageNumberDefault and
            // Utils.PageSizeDefault, with no extra condition.
            var rdr = await Utils.V(Models.FormqAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.FormqAttachmentType(rdr);
        }

        public static async Task<List<FormqAttachmentType>> FormqAttachmentType(string WhereCndtn, int PageNum, int RowsPerPage)
        {
            var rdr = await Utils.V(Models.FormqAttachmentType.ALL(WhereCndtn, PageNum, RowsPerPage));
            return DTO.FormqAttachmentType(rdr);
        }

        public static async Task<List<FormqAttachmentType>> GetByFormqAttachmentType(string FormqAttachmentTypeName)
        {
            // The 150-character limit is skipped when the argument is the text "null" in any
            // letter case; that text is still passed on to Utils.SingleQuotesExceptNull like any
            // other value. A 151-character name throws, while "NULL" does not.
            if(FormqAttachmentTypeName.ToLower() != "null" && FormqAttachmentTypeName.Length > 150)
            {
                throw new Exception("Length of Name is Larger than 150. Input Name Again or Contact IT Administration.");
            }

            var rdr = await Utils.V(Queries.FormqAttachmentTypeByFormqAttachmentType + Utils.SingleQuotesExceptNull(FormqAttachmentTypeName));
            var a = DTO.FormqAttachmentType(rdr);
            return a;
        }
            
        public static async Task<List<FormqAttachmentType>> GetByFormqAttachmentType(string WhereCndtn, string FormqAttachmentTypeName, int FormRefID, int PageNum, int RowsPerPage)
        {
            // The name condition and the FormRefID condition are both appended after the paged ALL
            // query, so they apply together; FormRefID is written as invariant-culture digits.
            var rdr = await Utils.V(Models.FormqAttachmentType.ALL(WhereCndtn, PageNum, RowsPerPage) + Queries.FormqAttachmentTypeNameFilter + Utils.SingleQuotesExceptNull(FormqAttachmentTypeName) + Queries.FormRefIDFilter + FormRefID.ToString(CultureInfo.InvariantCulture));
            return DTO.FormqAttachmentType(rdr);
        }

        public static async Task<List<FormqAttachmentType>> GetByWhereCndtn(string WhereCndtn, int PageNum, int RowsPerPage, string Suffix)
        {
            // Suffix is appended verbatim after the ALL query, so it is accepted only when
            // IsFilterCondition approves it; otherwise the method throws before any query runs.
            if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(Models.FormqAttachmentType.ALL(WhereCndtn, PageNum, RowsPerPage) + Suffix);
            return DTO.FormqAttachmentType(rdr);
        }

        /// <summary>
        /// Shared precondition check for Edit and Delete. It requires exactly one stored row for
        /// C.EntryID (zero or several rows throw "Record not found") and an equal SysRowVersion, so
        /// a record changed since the caller read it is rejected.
        /// </summary>
        private static async Task<FormqAttachmentType> GetRecentData(FormqAttachmentType C)
        {
            var RecentList = await FormqAttachmentType(C.EntryID);
            if (RecentList == null || RecentList.Count != 1)
            {
                throw new Exception("Record not found. Refresh and Try Again.");
            }

            var RecentData = RecentList[0];
            if (RecentData.SysRowVersion != C.SysRowVersion)
            {
                throw new Exception("Record has been changed by another user. Refresh and Try Again.");
            }

            // The authority checks run only when both the editor (C.UpdatedBy) and the creator are
            // known and they differ; editing your own record, or a record with no creator, skips
            // them.
            if (C.UpdatedBy.HasValue && RecentData.CreatedBy.HasValue && RecentData.CreatedBy.Value != C.UpdatedBy.Value)
            {
                var Configs = await DTO.Config(Queries.ConfigByUserID + C.UpdatedBy.Value.ToString() + Queries.ConfigByUserIDEnd);
                // Any Config row returned for the editor ends the method here, bypassing the user
                // and access checks below.
                if (Configs != null && Configs.Count > 0)
                {
                    return RecentData;
                }

                // Session values default to "0" when missing, and the page number and page size
                // are both 1, so at most the first matching user row is examined.
                var Users = await DTO.UserData(Queries.UserDataBySessionUser + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + Queries.UserDataSessionID + Utils.GetSessionValue(Sessions.SessionID, "0")
                    + Queries.UserDataEntryID + RecentData.CreatedBy.Value.ToString()
                    + Queries.UserDataPageNum + 1.ToString() + Queries.UserDataRowsPerPage + 1.ToString());
                // If the creator's user row is missing, inactive or deleted, no access query runs
                // and the stored row is returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var rdra = await Utils.GetDTAsync(Queries.FormqAttachmentTypeEditAccess + C.UpdatedBy.Value.ToString() + Queries.ParamSeparator
                        + RecentData.CreatedBy.Value.ToString() + Queries.FormqAttachmentTypeEditAccessEnd, false, "", "");
                    // Access is refused when the query yields no table, no rows, or a first cell
                    // whose text equals Queries.NotAuthorized.
                    if (rdra == null || rdra.Rows.Count == 0 || rdra.Rows[0][0].ToString() == Queries.NotAuthorized)
                    {
                        throw new Exception("You are not Authorized to Edit Record of Other User. Please Contact IT Administration.");
                    }
                }
            }

            return RecentData;
        }

        //Edit

        public static async Task<List<FormqAttachmentType>> Edit(FormqAttachmentType C)
        {
            // Validation runs before the concurrency check, so an invalid entity fails without the
            // stored row being read.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            string WhereCndtn = "", ChangedColumns = "";
            string EntryID = "", RecentFormqAttachmentTypeName = "", EditingFormqAttachmentTypeName = "";
            string RecentIsRequired = "", EditingIsRequired= "";
            string RecentUpdatedBy = "", EditingUpdatedBy = "";
            string RecentUpdatedOn = "", EditingUpdatedOn = "";
            string RecentIsDeleted = "", EditingIsDeleted = "";
            FormqAttachmentType RecentData = null;

            // RecentData is the stored row the edit is compared against; GetRecentData throws if
            // that row is missing, stale or not editable by this user.
            RecentData = await GetRecentData(C);

            //Assignment
            EntryID = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // " AND EntryID = 42" becomes "EntryID = 42" at the call, once Substring(5) drops the
            // five-character " AND " prefix.
            WhereCndtn = WhereCndtn + " AND EntryID = " + EntryID;
            RecentFormqAttachmentTypeName = Utils.valNull(RecentData.FormqAttachmentTypeName);
            EditingFormqAttachmentTypeName = Utils.valNull(C.FormqAttachmentTypeName);
            // Each field is compared as the text Utils.valNull produces; a differing field adds ",
            // Column = value" to ChangedColumns, using the editor's value.
            if (RecentFormqAttachmentTypeName != EditingFormqAttachmentTypeName) ChangedColumns = ChangedColumns + ", FormqAttachmentTypeName = " + EditingFormqAttachmentTypeName;
            RecentIsRequired = Utils.valNull(RecentData.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            EditingIsRequired = Utils.valNull(C.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (RecentIsRequired != EditingIsRequired) ChangedColumns = ChangedColumns + ", IsRequired = " + EditingIsRequired;

            RecentUpdatedBy = Utils.valNull(RecentData.UpdatedBy.ToString(), true);
            EditingUpdatedBy = Utils.valNull(C.UpdatedBy.ToString(), true);
            if (RecentUpdatedBy != EditingUpdatedBy) ChangedColumns = ChangedColumns + ", UpdatedBy = " + EditingUpdatedBy;
             
            RecentUpdatedOn = Utils.valNull(Utils.ToDateString(RecentData.UpdatedOn));
            EditingUpdatedOn = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            if (RecentUpdatedOn != EditingUpdatedOn) ChangedColumns = ChangedColumns + ", UpdatedOn = " + EditingUpdatedOn;
             
            RecentIsDeleted = Utils.valNull(RecentData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            EditingIsDeleted = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (RecentIsDeleted != EditingIsDeleted) ChangedColumns = ChangedColumns + ", IsDeleted = " + EditingIsDeleted;

            // Returns null, not an empty list, when no compared field differs, and no update is
            // sent.
            if (ChangedColumns == "")
            {
                return null;
            }

            
            // Substring(2) drops the leading ", ", so ", IsRequired = a, IsDeleted = b" becomes
            // "IsRequired = a, IsDeleted = b".
            var rdr = await Utils.K(Queries.FormqAttachmentTypeEdit, ChangedColumns.Substring(2), WhereCndtn.Substring(5).Replace("WHERE 2 = 2 AND ", "WHERE "));
            return DTO.FormqAttachmentType(rdr);
        }

        //Delete

        public static async Task<int> Delete(FormqAttachmentType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string WhereCndtn = "";
            FormqAttachmentType RecentData;

            // The row is reloaded for its checks: a stale version or refused access throws here,
            // before the delete is sent.
            RecentData = await GetRecentData(C);
            var EntryID = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "0";
            WhereCndtn = WhereCndtn + " AND EntryID = " + EntryID;
            
            // Returns the integer that Utils.M yields for the EntryID condition.
            var affR = await Utils.M(Queries.FormqAttachmentTypeDelete, WhereCndtn.Substring(5).Replace("WHERE 2 = 2 AND ", "WHERE "));

            return (affR);
        }

        //Create

        public static async Task<List<FormqDutyAssessment>> Save(FormqDutyAssessment C)
        {
            // Validates C with the Create action before the save query runs; the resulting reader
            // is converted with DTO.FormqDutyAssessment.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            string Cols = "", CreatedBy = "", CreatedOn = "", Vals = "";
            string WhereCndtn = "";

            var rdr = await Utils.K(Queries.FormqDutyAssessmentSave, Cols, Vals);
            return DTO.FormqDutyAssessment(rdr);
        }

    }
}
