using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TodoGroup>> TodoGroup()
        {
            SqlDataReader sqlDataReader = await Utils.V(ErpWeb.Services.Models.TodoGroup.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TodoGroup(sqlDataReader);
        }
        public static async Task<List<TodoGroup>> TodoGroup(int id)
        {
            SqlDataReader dr = await Utils.V("SELECT A.* FROM dbo.TodoGroup A WHERE A.EntryID=" + id.ToString(CultureInfo.InvariantCulture));
            return DTO.TodoGroup(dr);
        }
        public static async Task<List<TodoGroup>> TodoGroup(string EntryIDs, int PageNo, int PageSize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.TodoGroup.ALL(EntryIDs, PageNo, PageSize));
            return DTO.TodoGroup(dr);
        }
        /// <summary>
        /// Finds groups by owner and name, where the text null in any letter case means IS NULL.
        /// Otherwise UnderAdminFK must parse as an int and GroupName must be at most 150
        /// characters, and a null argument throws a NullReferenceException at ToLower. For example
        /// ("null", "Ops") gives A.ChatUserFK IS NULL AND A.GroupName= followed by the text from
        /// SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<TodoGroup>> TodoGroup(string UnderAdminFK, string GroupName)
        {
            int UnderAdminFKValue;
            if (UnderAdminFK.ToLower() != "null" && !int.TryParse(UnderAdminFK, out UnderAdminFKValue))
            {
                // The message names ChatUserFK because UnderAdminFK is matched against the
                // ChatUserFK column.
                throw new Exception("Invalid ChatUserFK");
            }

            if (GroupName.ToLower() != "null" && GroupName.Length > 150)
            {
                throw new Exception("Invalid GroupName");
            }

            SqlDataReader dr = await Utils.V("SELECT A.* FROM dbo.TodoGroup A WHERE A.ChatUserFK" + (UnderAdminFK.ToLower() == "null" ? " IS NULL" : "=" + UnderAdminFK) + " AND A.GroupName" + (GroupName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(GroupName)));
            return DTO.TodoGroup(dr);
        }
        /// <summary>
        /// Inserts a group with UpdatedBy and UpdatedOn set to null and IsDeleted to 0, whatever
        /// the request holds. Four strings grow together: column names, values, name=value pairs,
        /// and a condition on ChatUserFK and GroupName only, which identifies the new row in the
        /// call to Utils.I.
        /// </summary>
        public static async Task<List<TodoGroup>> TodoGroupPOST(TodoGroup c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);
            string FieldNames = "";
            string FieldNamesWithValues = "";
            string FieldValue;
            string FieldValues = "";
            string FieldValuesForSELECT = "";

            FieldValue = Utils.valNull(c.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
            FieldValuesForSELECT = FieldValuesForSELECT + " AND ChatUserFK=" + FieldValue;
            FieldNames = FieldNames + ",ChatUserFK";
            FieldValues = FieldValues + "," + FieldValue;
            FieldNamesWithValues = FieldNamesWithValues + ",ChatUserFK=" + FieldValue;
            FieldNames = FieldNames + ",GroupName";
            FieldValue = Utils.valNull(c.GroupName);
            FieldValues = FieldValues + "," + FieldValue;
            FieldNamesWithValues = FieldNamesWithValues + ",GroupName=" + FieldValue;
            FieldValuesForSELECT = FieldValuesForSELECT + " AND GroupName=" + FieldValue;
            FieldValue = Utils.valNull(c.CreatedBy.ToString(), true);
            FieldNames = FieldNames + ",CreatedBy";
            FieldValues = FieldValues + "," + FieldValue;
            FieldNamesWithValues = FieldNamesWithValues + ",CreatedBy=" + FieldValue;
            FieldValue = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            FieldNames = FieldNames + ",CreatedOn";
            FieldValues = FieldValues + "," + FieldValue;
            FieldNamesWithValues = FieldNamesWithValues + ",CreatedOn=" + FieldValue;
            FieldValue = "null";
            FieldNames = FieldNames + ",UpdatedBy";
            FieldValues = FieldValues + "," + FieldValue;
            FieldNamesWithValues = FieldNamesWithValues + ",UpdatedBy=" + FieldValue;
            FieldValue = "null";
            FieldNames = FieldNames + ",UpdatedOn";
            FieldValues = FieldValues + "," + FieldValue;
            FieldNamesWithValues = FieldNamesWithValues + ",UpdatedOn=" + FieldValue;
            FieldValue = "0";
            FieldNames = FieldNames + ",IsDeleted";
            FieldValues = FieldValues + "," + FieldValue;
            FieldNamesWithValues = FieldNamesWithValues + ",IsDeleted=" + FieldValue;
            // Substring(1) drops the leading comma and Substring(5) the leading " AND ", and any
            // quoted 'null' in the condition becomes bare null, so rendered values c and g give
            // ChatUserFK=c AND GroupName=g.
            SqlDataReader dr = await Utils.I("TodoGroup", FieldNames.Substring(1), FieldValues.Substring(1), FieldNamesWithValues.Substring(1), FieldValuesForSELECT.Substring(5).Replace("'null'", "null"));
            List<TodoGroup> lTodoGroup = DTO.TodoGroup(dr);
            return lTodoGroup;
        }
        /// <summary>
        /// Builds a SET list from only the columns whose rendered new value differs from the row
        /// PreEditGET returned; CreatedBy and CreatedOn are never updated. Both sides pass through
        /// the same valNull and ToDateString calls, so unchanged values compare equal.
        /// </summary>
        public static async Task<List<TodoGroup>> TodoGroupPUT(TodoGroup c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);
            string FieldValue;
            string U = "";
            string SQLWHERE = "";
            TodoGroup e = await PreEditGET(c);
            TodoGroup e1 = e;
            FieldValue = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLWHERE = SQLWHERE + " AND A.EntryID=" + FieldValue;
            FieldValue = Utils.valNull(c.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
            string FieldValueOld = Utils.valNull(e1.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValue != FieldValueOld) U = U + ",ChatUserFK=" + FieldValue;
            FieldValue = Utils.valNull(c.GroupName);
            FieldValueOld = Utils.valNull(e1.GroupName);
            if (FieldValue != FieldValueOld) U = U + ",GroupName=" + FieldValue;
            FieldValue = Utils.valNull(c.UpdatedBy.ToString(), true);
            FieldValueOld = Utils.valNull(e1.UpdatedBy.ToString(), true);
            if (FieldValue != FieldValueOld) U = U + ",UpdatedBy=" + FieldValue;
            FieldValue = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
            FieldValueOld = Utils.valNull(Utils.ToDateString(e1.UpdatedOn));
            if (FieldValue != FieldValueOld) U = U + ",UpdatedOn=" + FieldValue;
            FieldValue = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            FieldValueOld = Utils.valNull(e1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (FieldValue != FieldValueOld) U = U + ",IsDeleted=" + FieldValue;
            // With nothing changed, no statement is sent and null is returned, not an empty list.
            if (U == "")
            {
                return null;
            }
            else
            {
                // The WHERE holds only A.EntryID; the version and ownership checks were already
                // done by PreEditGET.
                SqlDataReader dr = await Utils.K("TodoGroup", U.Substring(1), SQLWHERE.Substring(5).Replace("'null'", "null"));
                return DTO.TodoGroup(dr);
            }
        }
        /// <summary>
        /// Deletes by EntryID and returns the int from Utils.M; PreEditGET runs first so that
        /// missing, stale or unauthorized rows throw before the delete.
        /// </summary>
        public static async Task<int> TodoGroupDELETE(TodoGroup c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);
            string sql = "";
            TodoGroup e = await PreEditGET(c);
            TodoGroup e1 = e;
            string Entry = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Entry)) Entry = "null";
            sql = sql + " AND A.EntryID=" + Entry;
            int r = await Utils.M("TodoGroup", sql.Substring(5).Replace("'null'", "null"));
            return r;
        }

        /// <summary>
        /// Reloads the row by EntryID and returns it only if exactly one row matches and its
        /// SysRowVersion equals the caller's. When UpdatedBy differs from the stored CreatedBy, a
        /// Config row for the updater allows the change. Otherwise, if the AppUsers lookup for the
        /// session user and creator finds an active, undeleted row, the first row of the
        /// CreatedByAdmin query must be Y or an exception is thrown.
        /// </summary>
        private static async Task<TodoGroup> PreEditGET(TodoGroup c)
        {
            List<TodoGroup> l = await TodoGroup(c.EntryID);
            TodoGroup e1;
            if (l == null || l.Count != 1)
            {
                throw new Exception("Record to Edit is not unique");
            }
            else
            {
                e1 = l[0];
            }

            if (e1.SysRowVersion != c.SysRowVersion)
            {
                throw new Exception("This record has been edited since you last viewed it. Please 'Cancel' and start editing again.");
            }

            if (c.UpdatedBy.HasValue && e1.CreatedBy.HasValue && e1.CreatedBy.Value != c.UpdatedBy.Value)
            {
                List<Config> lAppSettings = await DTO.Config("AND ID=" + c.UpdatedBy.Value.ToString() + "");
                if (lAppSettings == null || lAppSettings.Count == 0)
                {
                    List<UserData> uDM = await DTO.UserData("SELECT A.* FROM dbo.AppUsers A WHERE A.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND A.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AND A.UserEntryID=" + e1.CreatedBy.Value.ToString() + " AND A.IsActive=" + 1.ToString() + " AND A.IsDeleted=" + 0.ToString());
                    if (uDM != null && uDM.Count > 0 && uDM[0].IsActive && !uDM[0].IsDeleted)
                    {
                        // CreatedByAdmin is Y when that AppUsers row has CreatedBy=1, and only the
                        // first returned row is read.
                        DataTable dt = await Utils.GetDTAsync("SELECT CASE WHEN A.CreatedBy=1 THEN 'Y' ELSE 'N' END AS CreatedByAdmin FROM dbo.AppUsers A WHERE A.UserEntryID IN (" + c.UpdatedBy.Value.ToString() + "," + e1.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "N") throw new Exception("Changed record is created by someone else and synched with another system. System Administrator's authorization needed to edit this record.");
                        dt = null;
                    }
                    uDM = null;
                }
                lAppSettings = null;
            }


            return e1;
        }
    }
}
