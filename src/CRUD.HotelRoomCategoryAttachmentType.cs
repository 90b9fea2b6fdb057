/*
 * Reads, edits and deletes HotelRoomCategoryAttachmentType rows by building SQL text, passing it
 * to the Utils helpers V, K and M, and mapping each returned reader through DTO. UpdatePartial and
 * Delete both run ValidateBeforePost and then the single-record check
 * HotelRoomCategoryAttachmentType(m) before they write anything. That check loads the stored row
 * by EntryID, compares SysRowVersion, and runs further lookups only when the updater differs from
 * the creator. The list readers all start from the model's ALL query, then append a filter or an
 * ORDER BY with OFFSET/FETCH paging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no compared column differs from the stored row; otherwise returns the
        /// rows DTO maps from the reader that K gives back. CreatedBy and CreatedOn are never
        /// compared, so this path never changes them.
        /// </summary>
        public async static Task<List<HotelRoomCategoryAttachmentType>> UpdatePartial(HotelRoomCategoryAttachmentType m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Edit);
            string sql = "", condition = "", field = "", valueOrg = "";
            // This has to run before the comparisons: it supplies the stored values, and it throws
            // on a missing row, a version mismatch or a failed creator check, so nothing is sent
            // in those cases.
            HotelRoomCategoryAttachmentType resultRow = await HotelRoomCategoryAttachmentType(m);
            // condition and sql each collect entries that start with ", ", and Substring(2) strips
            // that prefix at the call; for EntryID 7 the condition becomes "EntryID = 7".
            field = m.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true); condition += ", EntryID = " + field;
            field = m.HotelRoomCategoryAttachmentTypeName.valNull();
            valueOrg = resultRow.HotelRoomCategoryAttachmentTypeName.valNull();
            // The new and stored values go through the same valNull formatting, so a column is
            // added only when its formatted text differs.
            if (field != valueOrg) sql += ", HotelRoomCategoryAttachmentTypeName = " + field;
            field = m.IsRequired.ToString(CultureInfo.InvariantCulture).valNull(true);
            valueOrg = resultRow.IsRequired.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (field != valueOrg) sql += ", IsRequired = " + field;
            field = m.UpdatedBy.ToString().valNull(true);
            valueOrg = resultRow.UpdatedBy.ToString().valNull(true);
            if (field != valueOrg) sql += ", UpdatedBy = " + field;
            field = m.UpdatedOn.ToDateString().valNull();
            valueOrg = resultRow.UpdatedOn.ToDateString().valNull();
            if (field != valueOrg) sql += ", UpdatedOn = " + field;
            field = m.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            valueOrg = resultRow.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (field != valueOrg) sql += ", IsDeleted = " + field;
            // An empty sql string means nothing changed, so no update is issued.
            if (sql == "") { return null; }
            SqlDataReader RS = await Utils.K("HotelRoomCategoryAttachmentType", sql.Substring(2),
                condition.Substring(2).Replace("'", "''"));
            return DTO.HotelRoomCategoryAttachmentType(RS);
        }
        /// <summary>
        /// Returns the stored row when the versions match and the updater is unknown, the creator
        /// is unknown, or they are the same user; the other cases pass through the lookups below.
        /// </summary>
        public async static Task<HotelRoomCategoryAttachmentType> HotelRoomCategoryAttachmentType(HotelRoomCategoryAttachmentType m)
        {
            List<HotelRoomCategoryAttachmentType> lst;
            lst = await HotelRoomCategoryAttachmentType(m.EntryID);
            // Zero rows and several rows for one EntryID are both rejected.
            if (lst == null || lst.Count != 1) throw new Exception("Invalid record.");
            HotelRoomCategoryAttachmentType row = lst[0];
            // A differing SysRowVersion means the caller's copy is older than the stored row.
            if (row.SysRowVersion != m.SysRowVersion) throw new Exception("Record has been changed by another user.");
            else if (!(m.UpdatedBy.HasValue && row.CreatedBy.HasValue && row.CreatedBy.Value != m.UpdatedBy.Value)) return row;
            else {
                List<Config> lstConfig = await DTO.Config("where ConfigName= 'Edit-Self-Data'" + m.UpdatedBy.Value.ToString() + "");
                // Any matching Config row lets the change through without the user and department
                // checks.
                if (lstConfig != null && lstConfig.Count > 0) return row;

                List<UserData> lstUserHead = await DTO.UserData("" +
                    MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") +
                    "'," + row.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                // When the user lookup returns nothing, or its first entry is inactive or deleted,
                // the row is returned without the department query.
                if (lstUserHead == null || lstUserHead.Count == 0 || !lstUserHead[0].IsActive || lstUserHead[0].IsDeleted) return row;
                else
                {
                    DataTable dt = await Utils.GetDTAsync("Select top 1 1 from tbl_User_Employee " +
                        "INNER JOIN tbl_StaffCategory on tbl_StaffCategory.StaffCategoryEntryID = tbl_User_Employee.StaffCategoryEntryID "+
                        "inner join tbl_Department on tbl_User_Employee.DepartmentEntryID = tbl_Department.DepartmentEntryID "+
                        "WHERE  (tbl_User_Employee.UserEntryID = "+ m.UpdatedBy.Value.ToString()+") and (tbl_User_Employee.IsDeleted <> 1) and (tbl_User_Employee.IsActive = 1)"+
                        "and (tbl_User_Employee.Email <> '') and (tbl_Department.SchoolEntryID in "+
                    "(SELECT tbl_Department.SchoolEntryID FROM tbl_User_Employee as tbl_User_Employee_Updater " +
                    "INNER JOIN tbl_Department on tbl_Department.DepartmentEntryID = tbl_User_Employee_Updater.DepartmentEntryID WHERE (tbl_User_Employee_Updater.UserEntryID = " 
                    + row.CreatedBy.Value.ToString() + ") OR (tbl_User_Employee_Updater.UserEntryID = @CreatedBy)", false, "", "");
                        // The query selects the literal 1, so any returned row passes; an empty
                        // result throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1") throw new Exception("CREATOR_IS_NOT_SCHOOL_DEAN");
                    dt = null;
                }
                lstUserHead = null;
                lstConfig = null;
            }
            return row;
        }
        public async static Task<int> Delete(HotelRoomCategoryAttachmentType m)
        {
            await BusinessLogic.ValidateBeforePost(m, Utils.CrudAction.Delete);
            string sql = "", entryID;
            // Only the checks matter here; the delete itself is keyed on EntryID alone.
            HotelRoomCategoryAttachmentType row = await HotelRoomCategoryAttachmentType(m);
            entryID = m.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(entryID)) entryID = "null";
            sql += ", EntryID = " + entryID;
            return await Utils.M("HotelRoomCategoryAttachmentType", sql.Substring(2).Replace("'", "''"));
        }
        public async static Task<List<HotelRoomCategoryAttachmentType>> HotelRoomCategoryAttachmentType()
        {
            // An empty search text with the default page number and size.
            SqlDataReader RS = await Utils.V(ErpWeb.Services.Models.HotelRoomCategoryAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HotelRoomCategoryAttachmentType(RS);
        }

        public async static Task<List<HotelRoomCategoryAttachmentType>> HotelRoomCategoryAttachmentType(int EntryID)
        {
            SqlDataReader RS = await Utils.V("Select * from HotelRoomCategoryAttachmentType where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelRoomCategoryAttachmentType(RS);
        }

        public async static Task<List<HotelRoomCategoryAttachmentType>> HotelRoomCategoryAttachmentTypeByName(string name)
        {
            // A name of "null" in any letter case searches IS NULL and skips the 150-character
            // limit; any other longer name throws.
            if (name.ToLower() != "null" && name.Length > 150) throw new Exception("Exceeding Length Record found for name");

            SqlDataReader RS = await Utils.V("Select * from HotelRoomCategoryAttachmentType where HotelRoomCategoryAttachmentTypeName"
                + (name.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(name)));
            return DTO.HotelRoomCategoryAttachmentType(RS);
        }

        public async static Task<List<HotelRoomCategoryAttachmentType>> HotelRoomCategoryAttachmentType(string SearchTxt, int page, int PageSize)
        {
            SqlDataReader RS = await Utils.V(ErpWeb.Services.Models.HotelRoomCategoryAttachmentType.ALL(SearchTxt, page, PageSize));
            return DTO.HotelRoomCategoryAttachmentType(RS);
        }
        public async static Task<List<HotelRoomCategoryAttachmentType>> VIEWWITHFILTER(string SearchTxt, int page, int PageSize, string filterCondition)
        {

            // The filter text is appended as-is after the ALL query, so it has to pass
            // IsFilterCondition first.
            if (!IsFilterCondition(filterCondition)) throw new Exception("Invalid filter");
            SqlDataReader RS = await Utils.V(ErpWeb.Services.Models.HotelRoomCategoryAttachmentType.ALL(SearchTxt, page, PageSize) + filterCondition);
            return DTO.HotelRoomCategoryAttachmentType(RS);
        }

        public async static Task<List<HotelRoomCategoryAttachmentType>> VIEWWITHSORT(string SearchTxt, string sort, int offset, int page, int PageSize)
        {

            // sort is wrapped in brackets with each "]" doubled, so it stays a single identifier.
            // For sort "Name", offset 20 and PageSize 10 this appends " ORDER BY [Name] OFFSET 20
            // ROWS FETCH NEXT 10 ROWS ONLY".
            SqlDataReader RS = await Utils.V(ErpWeb.Services.Models.HotelRoomCategoryAttachmentType.ALL(SearchTxt, page, PageSize) + " ORDER BY [" + (sort ?? "").Replace("]", "]]") + "] OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + PageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");
            return DTO.HotelRoomCategoryAttachmentType(RS);
        }
    }
}
