/*
 * Reads ShareType rows and reads, inserts, updates and deletes AssessmentType rows. Each method
 * builds SQL text, passes it to Utils.V, Utils.I, Utils.K or Utils.M, and maps readers to lists
 * through DTO. Every write starts with BusinessLogic.ValidateBeforePost. Update and Delete then
 * call the private AssessmentType(AssessmentType) overload, which reloads the row, checks
 * SysRowVersion and, when the updater is not the creator, checks permission. Insert and Update
 * assemble their lists as strings that start with a separator, cut off just before the call.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Page and RowsPerPage default to 0 and pass unchanged to ShareType.ALL along with the
        /// filter text.
        /// </summary>
        public static async Task<List<ShareType>> ShareType(string WhereClause, int Page = 0, int RowsPerPage = 0)
        {
            SqlDataReader Reader = await Utils.V(Models.ShareType.ALL(WhereClause, Page, RowsPerPage));
            List<ShareType> ShareTypeList = DTO.ShareType(Reader);
            return ShareTypeList;
        }
        public static async Task<List<ShareType>> ShareType(string WhereClause, string FieldName, int FieldValue, int Page, int RowsPerPage)
        {
            // The field name goes in square brackets and the value is written with invariant
            // digits. Example: FieldName "EntryID" and value 3 append " AND [EntryID]=3".
            SqlDataReader Reader = await Utils.V(Models.ShareType.ALL(WhereClause, Page, RowsPerPage) + " AND [" + FieldName + "]=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            List<ShareType> ShareTypeList = DTO.ShareType(Reader);
            return ShareTypeList;
        }
        public static async Task<List<ShareType>> ShareType(string WhereClause, int Page, int RowsPerPage, string OrderBy)
        {
            // OrderBy is appended after the paged query, so IsFilterCondition must accept it or an
            // exception is thrown.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader Reader = await Utils.V(Models.ShareType.ALL(WhereClause, Page, RowsPerPage) + OrderBy);
            List<ShareType> ShareTypeList = DTO.ShareType(Reader);
            return ShareTypeList;
        }
        /// <summary>
        /// Private lookup by id. It builds the WHERE text and reuses the string overload with its
        /// default paging of 0 and 0.
        /// </summary>
        static async Task<List<AssessmentType>> AssessmentType(int Entryid)
        {
            return await AssessmentType("WHERE (Entryid = " + Entryid.ToString() +")");
        }
        public static async Task<List<AssessmentType>> AssessmentType()
        {
            // Fixed first page of 25 rows with no filter.
            SqlDataReader Reader = await Utils.V(Models.AssessmentType.ALL("",1,25));
            List<AssessmentType> AssessmentTypeList = DTO.AssessmentType(Reader);
            return AssessmentTypeList;
        }
        public static async Task<List<AssessmentType>> AssessmentType(string WhereClause, int Page = 0, int RowsPerPage = 0)
        {
            SqlDataReader Reader = await Utils.V(Models.AssessmentType.ALL(WhereClause, Page, RowsPerPage));
            List<AssessmentType> AssessmentTypeList = DTO.AssessmentType(Reader);
            return AssessmentTypeList;
        }
        /// <summary>
        /// Returns the stored copy for Update and Delete, or throws. Exactly one row must match
        /// EntryID, and SysRowVersion must equal the caller's. When UpdatedBy and the stored
        /// CreatedBy are both set and differ, the row is still returned if the updater has Config
        /// rows. Otherwise, if the creator's UserData entry is active and not deleted,
        /// dbo.fnCanEdit decides.
        /// </summary>
        static async Task<AssessmentType> AssessmentType(AssessmentType objAssessmentType)
        {
            List<AssessmentType> AssessmentTypeList = await AssessmentType(objAssessmentType.EntryID);
            if (AssessmentTypeList == null || AssessmentTypeList.Count != 1) throw new Exception("The record could not be found.");
            AssessmentType ObjectFrmDB = AssessmentTypeList[0];
            if (ObjectFrmDB.SysRowVersion != objAssessmentType.SysRowVersion) throw new Exception("The record has been changed by another user.");
            if (objAssessmentType.UpdatedBy.HasValue && ObjectFrmDB.CreatedBy.HasValue && ObjectFrmDB.CreatedBy.Value != objAssessmentType.UpdatedBy.Value)
            {
                List<Config> ConfigList = await DTO.Config("WHERE (AdminUserID = " + objAssessmentType.UpdatedBy.Value.ToString() + ")");
                // Any Config row for the updater ends the checks early with the stored row.
                if (ConfigList != null && ConfigList.Count > 0) return ObjectFrmDB;
                // Session values fall back to the text NULL. Paging is fixed at one row, so only
                // the first UserData entry is examined.
                List<UserData> UserDataList = await DTO.UserData("@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", @UserID=" + ObjectFrmDB.CreatedBy.Value.ToString() + ", @Page=" + 1.ToString() + ", @RowsPerPage=" + 1.ToString());
                if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted)
                {
                    DataTable Permission = await Utils.GetDTAsync("SELECT dbo.fnCanEdit(" + objAssessmentType.UpdatedBy.Value.ToString() + ", " + ObjectFrmDB.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing row or a result of "0" refuses the change, and any other value
                    // lets it through. An inactive or deleted creator skips this test entirely.
                    if (Permission == null || Permission.Rows.Count == 0 || Permission.Rows[0][0].ToString() == "0")
                        throw new Exception("You do not have permission to change this record.");
                }
            }
            return ObjectFrmDB;
        }
        /// <summary>
        /// Builds four strings in step: column names, values, name=value pairs and a WHERE. Only
        /// AssessmentTypeName enters the WHERE. Example: ID ends as "[AssessmentTypeName],
        /// [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted]" once its leading ", "
        /// is cut.
        /// </summary>
        public static async Task<List<AssessmentType>> Insert(AssessmentType objAssessmentType)
        {
            await BusinessLogic.ValidateBeforePost(objAssessmentType, MyCode.Utils.CrudAction.Create);
            string ID = "";
            string Data = "";
            string Where = "";
            string SPParam = "";
            string SPValue = "";
            SPValue = Utils.valNull(objAssessmentType.AssessmentTypeName);
            Where = Where + " AND [AssessmentTypeName]=" + SPValue;
            Data = Data + ", " + SPValue;
            ID = ID + ", [AssessmentTypeName]";
            SPParam = SPParam + ", [AssessmentTypeName]=" + SPValue;
            SPValue = Utils.valNull(objAssessmentType.CreatedBy.ToString(),true);
            Data = Data + ", " + SPValue;
            ID = ID + ", [CreatedBy]";
            SPParam = SPParam + ", [CreatedBy]=" + SPValue;
            SPValue = Utils.valNull(objAssessmentType.CreatedOn.ToDateString());
            Data = Data + ", " + SPValue;
            ID = ID + ", [CreatedOn]";
            SPParam = SPParam + ", [CreatedOn]=" + SPValue;
            // On insert, UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0,
            // whatever the object holds.
            SPValue = "NULL";
            Data = Data + ", " + SPValue;
            ID = ID + ", [UpdatedBy]";
            SPParam = SPParam + ", [UpdatedBy]=" + SPValue;
            SPValue = "NULL";
            Data = Data + ", " + SPValue;
            ID = ID + ", [UpdatedOn]";
            SPParam = SPParam + ", [UpdatedOn]=" + SPValue;
            SPValue = "0";
            Data = Data + ", " + SPValue;
            ID = ID + ", [IsDeleted]";
            SPParam = SPParam + ", [IsDeleted]=" + SPValue;
            // Each Substring(2) cuts a leading ", ", and Substring(5) cuts the leading " AND " of
            // the WHERE text.
            SqlDataReader Reader = await Utils.I("EntDataAssessmentType", ID.Substring(2), Data.Substring(2), SPParam.Substring(2), Where.Substring(5).Replace("[UpdatedOn]=0","[UpdatedOn]='-130198075200000'"));
            List<AssessmentType> AssessmentTypeList = DTO.AssessmentType(Reader);
            return AssessmentTypeList;
        }
        /// <summary>
        /// Returns the rows read back after the change, or null when no compared column differs.
        /// Only the name, UpdatedBy, UpdatedOn and IsDeleted are compared, each formatted alike on
        /// both sides.
        /// </summary>
        public static async Task<List<AssessmentType>> Update(AssessmentType objAssessmentType)
        {
            await BusinessLogic.ValidateBeforePost(objAssessmentType, MyCode.Utils.CrudAction.Edit);
            string Data = "";
            string Where = "";
            string SPValue = "";
            string SPValueDB = "";
            // Runs the concurrency and permission checks and supplies every old value compared
            // below.
            AssessmentType ObjectFrmDB = await AssessmentType(objAssessmentType);
            SqlDataReader Reader;
            SPValue = Utils.valNull(objAssessmentType.EntryID.ToString(),true);
            Where = Where + " AND [EntryID]=" + SPValue;
            SPValue = Utils.valNull(objAssessmentType.AssessmentTypeName);
            SPValueDB = Utils.valNull(ObjectFrmDB.AssessmentTypeName);
            if (SPValue != SPValueDB)  Data = Data + ", [AssessmentTypeName]=" + SPValue;
            SPValue = Utils.valNull(objAssessmentType.UpdatedBy.ToString(),true);
            SPValueDB = Utils.valNull(ObjectFrmDB.UpdatedBy.ToString(), true);
            if (SPValue != SPValueDB)  Data = Data + ", [UpdatedBy]=" + SPValue;
            SPValue = Utils.valNull(objAssessmentType.UpdatedOn.ToDateString());
            SPValueDB = Utils.valNull(ObjectFrmDB.UpdatedOn.ToDateString());
            if (SPValue != SPValueDB)  Data = Data + ", [UpdatedOn]=" + SPValue;
            SPValue = Utils.valNull(objAssessmentType.IsDeleted.ToString(), true);
            SPValueDB = Utils.valNull(ObjectFrmDB.IsDeleted.ToString(), true);
            if (SPValue != SPValueDB)  Data = Data + ", [IsDeleted]=" + SPValue;
            // No changes, so null is returned and nothing is sent.
            if(Data=="")  return null;
            Reader = await Utils.K("EntDataAssessmentType", Data.Substring(2), Where.Substring(5).Replace("[UpdatedOn]=0","[UpdatedOn]='-130198075200000'"));
            List<AssessmentType> RetValue = DTO.AssessmentType(Reader);
            return RetValue;
        }
        /// <summary>
        /// Returns the int from Utils.M for the EntryID condition. The checks in
        /// AssessmentType(AssessmentType) run first and throw on a missing, stale or forbidden
        /// edit.
        /// </summary>
        public static async Task<int> Delete(AssessmentType objAssessmentType)
        {
            await BusinessLogic.ValidateBeforePost(objAssessmentType, MyCode.Utils.CrudAction.Delete);
            string Where = "";
            string SPValue = "";
            await AssessmentType(objAssessmentType);
            SPValue = objAssessmentType.EntryID.ToString();
            if(string.IsNullOrEmpty(SPValue)) SPValue = "NULL";
            Where = Where + " AND [EntryID]=" + SPValue;
            var RetValue = await Utils.M("EntDataAssessmentType",  Where.Substring(5).Replace("[UpdatedOn]=0","[UpdatedOn]='-130198075200000'"));
            return RetValue;
        }
    }
}
