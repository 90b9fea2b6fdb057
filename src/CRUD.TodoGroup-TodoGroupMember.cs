using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Both page and offset are taken: page and RecordsPerPage go to ALL, while offset and
        /// RecordsPerPage drive the OFFSET/FETCH. With offset 50 and RecordsPerPage 25, rows 51 to
        /// 75 of the sorted result are returned.
        /// </summary>
        public static async Task<List<TodoGroup>> GetAsync(string Filter, string sorting, int offset, int page, int RecordsPerPage)
        {
            // sorting goes straight into ORDER BY, so it is checked by IsFilterCondition first.
            if (!IsFilterCondition(sorting)) throw new Exception("Invalid filter");
            string SQL = Models.TodoGroup.ALL(Filter, page, RecordsPerPage)
                + @" ORDER BY " + sorting +
                @"
                    OFFSET " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + RecordsPerPage.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY";

            SqlDataReader dr = await Utils.V(SQL);

            return DTO.TodoGroup(dr);
        }

        public static async Task<List<TodoGroup>> GetAsync(string Filter, int page, int RecordsPerPage, string clause)
        {
            // clause is appended to the ALL query as given, once IsFilterCondition accepts it.
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.TodoGroup.ALL(Filter, page, RecordsPerPage) + clause);

            return DTO.TodoGroup(dr);
        }

        public static async Task<List<TodoGroupMember>> CREAR(TodoGroupMember r)
        {
            await BusinessLogic.ValidateBeforePost(r, MyCode.Utils.CrudAction.Create);
            string wField = "", VALUES = "", CampoOriginal = "", RequestValues = "";
            string vField = "";

            vField = Utils.valNull(r.TodoGroupFK.ToString(CultureInfo.InvariantCulture), true);
            VALUES = VALUES + @", " + vField;
            CampoOriginal = CampoOriginal + @" AND TodoGroupFK = " + vField;
            wField = wField + @", [TodoGroupFK]";
            // RequestValues entries start with " , ", and Substring(2) later removes only the
            // first two characters, leaving one leading space before the first assignment.
            RequestValues = RequestValues + @" , TodoGroupFK = " + vField;

            vField = Utils.valNull(r.Member.ToString(CultureInfo.InvariantCulture), true);
            VALUES = VALUES + @", " + vField;
            CampoOriginal = CampoOriginal + @" AND Miembro = " + vField;
            wField = wField + @", [Miembro]";
            RequestValues = RequestValues + @" , Miembro = " + vField;

            vField = Utils.valNull(r.CreatedBy.ToString(), true);
            VALUES = VALUES + @", " + vField;
            wField = wField + @", [CreatedBy]";
            RequestValues = RequestValues + @" , CreatedBy = " + vField;

            vField = Utils.valNull(Utils.ToDateString(r.CreatedOn));
            VALUES = VALUES + @", " + vField;
            wField = wField + @", [CreatedOn]";
            RequestValues = RequestValues + @" , CreatedOn = " + vField;

            // UpdatedBy and UpdatedOn are always written as NULL on creation, and IsDeleted as 0.
            vField = "NULL";
            VALUES = VALUES + @", " + vField;
            wField = wField + @", [UpdatedBy]";
            RequestValues = RequestValues + @" , UpdatedBy = " + vField;

            vField = "NULL";
            VALUES = VALUES + @", " + vField;
            wField = wField + @", [UpdatedOn]";
            RequestValues = RequestValues + @" , UpdatedOn = " + vField;

            vField = "0";
            VALUES = VALUES + @", " + vField;
            wField = wField + @", [IsDeleted]";
            RequestValues = RequestValues + @" , IsDeleted = " + vField;

            // Substring(5) strips the leading " AND "; Replace then turns any "&" in the criteria
            // into "AND".
            SqlDataReader dr = await Utils.I(@"TodoGroupMember", wField.Substring(2), VALUES.Substring(2), RequestValues.Substring(2), CampoOriginal.Substring(5).Replace(@"&", @"AND"));
            return DTO.TodoGroupMember(dr);
        }
        public static async Task<List<TodoGroupMember>> SAVE(TodoGroupMember r)
        {
            await BusinessLogic.ValidateBeforePost(r, MyCode.Utils.CrudAction.Edit);
            string WHERE = "", RequestValues = "";
            var vRequest = "";
            var vDB = "";
            // The check throws if the member is gone, stale or not editable by the caller; its
            // returned row is the baseline for the diff, and the rDB variable is cleared right
            // after.
            TodoGroupMember rDB = await CRUD.TodoGroupMemberCheck(r);
            TodoGroupMember oData = rDB;
            rDB = null;

            vRequest = Utils.valNull(r.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WHERE = WHERE + @" AND EntryID = " + vRequest;

            vRequest = Utils.valNull(r.TodoGroupFK.ToString(CultureInfo.InvariantCulture), true);
            vDB = Utils.valNull(oData.TodoGroupFK.ToString(CultureInfo.InvariantCulture), true);
            // A field is added only when its rendered request value differs from the stored one,
            // so the update touches only changed columns.
            if (vRequest != vDB) RequestValues = RequestValues + @" , TodoGroupFK = " + vRequest;

            vRequest = Utils.valNull(r.Member.ToString(CultureInfo.InvariantCulture), true);
            vDB = Utils.valNull(oData.Member.ToString(CultureInfo.InvariantCulture), true);
            if (vRequest != vDB) RequestValues = RequestValues + @" , Miembro = " + vRequest;

            vRequest = Utils.valNull(r.UpdatedBy.ToString(), true);
            vDB = Utils.valNull(oData.UpdatedBy.ToString(), true);
            if (vRequest != vDB) RequestValues = RequestValues + @" , UpdatedBy = " + vRequest;

            vRequest = Utils.valNull(Utils.ToDateString(r.UpdatedOn));
            vDB = Utils.valNull(Utils.ToDateString(oData.UpdatedOn));
            if (vRequest != vDB) RequestValues = RequestValues + @" , UpdatedOn = " + vRequest;

            vRequest = Utils.valNull(r.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vDB = Utils.valNull(oData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (vRequest != vDB) RequestValues = RequestValues + @" , IsDeleted = " + vRequest;


            // With no differences, null is returned and no statement runs.
            if (RequestValues == "") return null;

            // The where clause holds only EntryID; the set list loses its first two characters as
            // in CREAR.
            SqlDataReader dr = await Utils.K(@"TodoGroupMember", RequestValues.Substring(2), WHERE.Substring(5).Replace(@"&", @"AND"));
            return DTO.TodoGroupMember(dr);
        }
        public static async Task<int> Eliminar(TodoGroupMember r)
        {
            await BusinessLogic.ValidateBeforePost(r, MyCode.Utils.CrudAction.Delete);
            string WHERE = "", ir = "";
            // Called for its checks only; the returned row does not shape the delete.
            TodoGroupMember rDB = await CRUD.TodoGroupMemberCheck(r);
            TodoGroupMember oData = rDB;
            rDB = null;

            ir = r.EntryID.ToString(CultureInfo.InvariantCulture);
            // "NULL" is used as the ID text if the formatted EntryID is empty.
            if (string.IsNullOrEmpty(ir)) ir = "NULL";
            WHERE = WHERE + @" AND EntryID = " + ir;

            // Returns the count that Utils.M reports.
            int scopedRow = await Utils.M(@"TodoGroupMember", WHERE.Substring(5).Replace(@"&", @"AND"));
            return scopedRow;
        }

        public static async Task<TodoGroupMember> TodoGroupMemberCheck(TodoGroupMember r)
        {
            // The reader here does not filter on IsActive or IsDeleted, so a soft-deleted row can
            // still pass the existence check.
            List<TodoGroupMember> DTOgroup = (await TodoGroupMember(r.EntryID)), data;
            data = DTOgroup;
            DTOgroup = null;
            // Error texts come from GetXlatLangKey with the "Models.CRUD" keys; zero or several
            // matches both count as missing.
            if (data == null || data.Count != 1) throw new Exception(Utils.GetXlatLangKey("Models.CRUD", "00106"));
            TodoGroupMember dr = data[0];
            if (dr.SysRowVersion != r.SysRowVersion) throw new Exception(Utils.GetXlatLangKey("Models.CRUD", "00107"));

            // Permission checks happen only when the updater is set and differs from the recorded
            // creator.
            if (r.UpdatedBy.HasValue && dr.CreatedBy.HasValue && dr.CreatedBy.Value != r.UpdatedBy.Value)
            {
                // Takes the most recent Config row created by the updater; finding one skips every
                // remaining check.
                List<Config> dtoGroup = await DTO.Config(@"SELECT top 1 * FROM [Config](nolock) Where CreatedBy = " + r.UpdatedBy.Value.ToString() + " ORDER BY CreatedOn DESC");
                if (dtoGroup == null || dtoGroup.Count == 0)
                {
                    List<UserData> users = await DTO.UserData(@"get_User_Data @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + @", @pTableName = 'TodoGroupMember', @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' , @pUser='" + dr.CreatedBy.Value.ToString() + "', @Access = " + 1.ToString() + " , @Segments = " + 1.ToString());
                    // The access function runs only for an active, non-deleted user; otherwise the
                    // check passes silently.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(@" SELECT dbo.FN_PREFERENCE_CONFIG4('LAMBDA', null ,'" + r.UpdatedBy.Value.ToString() + ", " + dr.CreatedBy.Value.ToString() + @"', null, null, null,NULL, NULL,null, null, NULL, NULL, 'Config', 'TodoGroupMember') AS Access_Config", false, "", "");

                        // An empty result or a first cell of "0" denies access; any other value
                        // allows it.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception(Utils.GetXlatLangKey("Models.CRUD", "00108"));
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                }
            }

            return dr;
        }

        public static async Task<List<TodoGroupMember>> TodoGroupMember()
        {
            SqlDataReader dr = (await Utils.V(ErpWeb.Services.Models.TodoGroupMember.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

            return DTO.TodoGroupMember(dr);
        }

        public static async Task<List<TodoGroupMember>> TodoGroupMember(int EntryID)
        {
            // Unlike the paged readers, this selects the row directly by EntryID with no other
            // conditions.
            SqlDataReader dr = await Utils.V("SELECT * FROM TodoGroupMember where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TodoGroupMember(dr);
        }
    }
}
