 /*
  * Reads ObjectsMenu rows by building SQL text from ObjectsMenu.ALL plus WHERE or filter pieces,
  * handing it to V and mapping the reader it returns through DTO.ObjectsMenu. Deletion first runs
  * BusinessLogic.ValidateBeforePost, then ObjectsMenuCheckAccess. That check reloads the stored
  * row by EntryID, demands a matching SysRowVersion and, when the editor is not the creator,
  * consults Config and the database privilege functions before M gets the delete condition.
  * ObjectsMenuRoleCreate builds a column list, a value list, an assignment list and a key filter
  * in step, and passes them with the table name to I.
  */
 using System;
 using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Gestion Act
        public static async Task<List<ObjectsMenu>> ObjectsMenu()
        {
            // Reads the first page, using the default page number and size and an empty search
            // text.
            SqlDataReader reader = await V(ErpWeb.Services.Models.ObjectsMenu.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ObjectsMenu(reader);
        }
        public static async Task<List<ObjectsMenu>> ObjectsMenu(int Entry)
        {
            // EntryID is formatted with invariant culture, so a negative id keeps its '-' sign
            // whatever the thread culture is.
            SqlDataReader reader = await V(
                ErpWeb.Services.Models.ObjectsMenu.ALL()
                + " WHERE ObjectsMenu.EntryID = " + Entry.ToString(CultureInfo.InvariantCulture));
            return DTO.ObjectsMenu(reader);
        }
        public static async Task<List<ObjectsMenu>> ObjectsMenu(string Busca, string AccountId)
        {
            // Each argument must be an integer or the word null in any letter case before it is
            // spliced into the WHERE text. For example, Busca "5" and AccountId "NULL" give "WHERE
            // ObjectsMenu.[EntryID] = 5 AND ObjectsMenu.[Shard] IS NULL".
            if (Busca.ToLower() != "null" && !int.TryParse(Busca, out int _entry))
            {
                throw new Exception("Account Entry Invalid");
            }
            if (AccountId.ToLower() != "null" && !int.TryParse(AccountId, out int _id))
            {
                throw new Exception("Account ID Invalid");
            }

            SqlDataReader? reader = await V(
                ErpWeb.Services.Models.ObjectsMenu.ALL("")
                + @" WHERE ObjectsMenu.[EntryID]" + (Busca.ToLower() == "null" ? " IS NULL" : " = " + Busca) + " AND ObjectsMenu.[Shard]" + (AccountId.ToLower() == "null" ? " IS NULL" : " = " + AccountId));
            return DTO.ObjectsMenu(reader);
        }
        public static async Task<List<ObjectsMenu>> ObjectsMenu(string Busca, int Shard, int Quantity)
        {
            SqlDataReader? reader = await V(
                ErpWeb.Services.Models.ObjectsMenu.ALL(Busca, Shard, Quantity));
            return DTO.ObjectsMenu(reader);
        }
        public static async Task<List<ObjectsMenu>> ObjectsMenu(string Busca, string Field, int Value, int Shard, int Quantity)
        {
            // Field is spliced in as a column name, so it must pass IsColumnName; Value is an int
            // and cannot carry other text.
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            SqlDataReader? reader = await V(
                ErpWeb.Services.Models.ObjectsMenu.ALL(Busca, Shard, Quantity) + " WHERE " + Field + " = " + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.ObjectsMenu(reader);
        }
        public static async Task<List<ObjectsMenu>> ObjectsMenu(string Busca, int Shard, int Quantity, string Filter)
        {
            // Filter is appended unchanged after the ALL text, so it must pass IsFilterCondition
            // first; an invalid one throws before any query is built.
            if (!IsFilterCondition(Filter)) throw new System.Exception("Invalid filter");
            SqlDataReader? reader = await V(
                ErpWeb.Services.Models.ObjectsMenu.ALL(Busca, Shard, Quantity) + Filter);
            return DTO.ObjectsMenu(reader);
        }
        public static async Task<int> ObjectsMenuDelete(ObjectsMenu ThisData)
        {
            await BusinessLogic.ValidateBeforePost(ThisData, Utils.CrudAction.Delete);
            String
                sql_f = "";
            String _valNullTxtV = "";
            // The access check runs before the delete text is built. Its returned row is
            // discarded, and only its exceptions stop the delete.
            await ObjectsMenuCheckAccess(ThisData);
            _valNullTxtV = ThisData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_valNullTxtV)) _valNullTxtV = "null";
            // sql_f starts with " AND ", which Substring(5) strips, so EntryID 7 yields "[EntryID]
            // = 7". An empty id becomes "null", and the Replace turns "= null" into "IS NULL".
            sql_f += " AND [EntryID] = " + _valNullTxtV;
            return await M("ObjectsMenu", sql_f.Substring(5).Replace("= null", "IS NULL"));
        }
        private static async Task<ObjectsMenu> ObjectsMenuCheckAccess(ObjectsMenu ThisData)
        {
            List<ObjectsMenu> oMenu = await ObjectsMenu(ThisData.EntryID);
            // Anything but exactly one row, including none, throws, so a missing or duplicated
            // EntryID cannot be deleted.
            if (oMenu == null || !(oMenu.Count == 1)) throw new Exception("ERROR CANNOT GET ObjectsMenu ROW IN DATABASE");

            ObjectsMenu ObjectsMenuRow = oMenu[0];

            // The caller's SysRowVersion must equal the stored one, so a row changed since it was
            // read is rejected.
            if (ObjectsMenuRow.SysRowVersion != ThisData.SysRowVersion) throw new Exception("INVALID RECORD VERSION");
            // The permission path runs only when UpdatedBy and CreatedBy are both set and differ;
            // a creator acting on their own row skips it.
            if (ThisData.UpdatedBy != null && ObjectsMenuRow.CreatedBy != null)
            {
                if (ObjectsMenuRow.CreatedBy.Value != ThisData.UpdatedBy.Value)
                {
                    // A Config row keyed by the editor's id and the session's AccountEntry grants
                    // access outright and skips the privilege functions.
                    List<Config>? cfg = await DTO.Config(
                        " WHERE [AccessKeys] = " + ThisData.UpdatedBy.Value.ToString()
                        + " AND AccessOwner = " + Sessions.AccountEntry);
                    if (cfg == null || cfg.Count == 0)
                    {
                        // PrivilegesUser receives the session user, the quoted session id, the
                        // 'OBJECTS_MENU' object name, the creator, and the MODIF and ADMIN
                        // privilege values cast to int.
                        string query = @$"SELECT {Startup.Configures.Databases.DorsaRenEmpresaDB}.dbo.PrivilegesUser(
                            {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},
                            {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))},
                            'OBJECTS_MENU',
                            {ObjectsMenuRow.CreatedBy.Value.ToString()},
                            {((int)Privileges.MODIF).ToString()},
                            {((int)Privileges.ADMIN).ToString()});";
                        List<UserData> uData = await DTO.UserData(query);
                        // Only an active, non-deleted first row leads to PrivilegesValidate. When
                        // no such row comes back, the method returns the row without that call.
                        if (uData != null && uData.Count > 0 && uData[0].IsActive && !uData[0].IsDeleted)
                        {
                            System.Data.DataTable dt = await GetDTAsync(@$"select top 1 {Startup.Configures.Databases.DorsaRenEmpresaDB}.dbo.PrivilegesValidate(
                            {ThisData.UpdatedBy.Value.ToString()}, {ObjectsMenuRow.CreatedBy.Value.ToString()})", false, "", "");
                            // Access is denied when PrivilegesValidate returns no row or its first
                            // cell reads "0".
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("ACCESS DENIED");

                            dt = null;
                        }
                        uData = null;
                    }
                    cfg = null;
                }
            }
            return ObjectsMenuRow;
        }
        public static async Task<List<ObjectsMenuRole>> ObjectsMenuRoleCreate(ObjectsMenuRole ThisData)
        {
            await BusinessLogic.ValidateBeforePost(ThisData, Utils.CrudAction.Create);
            String
                sql_f = "",
                sql_filter = "",
                _valNullTxtV = "",
                sql_v = "",
                sql_u = ""
                ;
            // The three field lists and the filter grow in the same order, with each piece
            // starting with ", " or " AND ". The i-th column therefore lines up with the i-th
            // value and assignment, and Substring(2) and Substring(5) later drop the leading
            // separator.
            _valNullTxtV = valNull(ThisData.ObjectsMenuFK.ToString(CultureInfo.InvariantCulture), true);
            // ObjectsMenuFK and ACLRoleFK are the only fields in sql_filter. For 3 and 4 it ends
            // as "[ObjectsMenuFK] = 3 AND [ACLRoleFK] = 4".
            sql_filter += " AND [ObjectsMenuFK] = " + _valNullTxtV;
            sql_v += ", " + _valNullTxtV;
            sql_f += ", [ObjectsMenuFK]";
            sql_u += ", [ObjectsMenuFK] = " + _valNullTxtV;
            _valNullTxtV = valNull(ThisData.ACLRoleFK.ToString(CultureInfo.InvariantCulture), true);
            sql_filter += " AND [ACLRoleFK] = " + _valNullTxtV;
            sql_v += ", " + _valNullTxtV;
            sql_f += ", [ACLRoleFK]";
            sql_u += ", [ACLRoleFK] = " + _valNullTxtV;
            _valNullTxtV = valNull(ThisData.CreatedBy.ToString(), true);
            sql_v += ", " + _valNullTxtV;
            sql_f += ", [CreatedBy]";
            sql_u += ", [CreatedBy] = " + _valNullTxtV;
            _valNullTxtV = valNull(ToDateString(ThisData.CreatedOn));
            sql_v += ", " + _valNullTxtV;
            sql_f += ", [CreatedOn]";
            sql_u += ", [CreatedOn] = " + _valNullTxtV;
            // New rows carry no update stamp: UpdatedBy and UpdatedOn are written as null and
            // IsDeleted as 0, whatever ThisData holds.
            _valNullTxtV = "null";
            sql_v += ", " + _valNullTxtV;
            sql_f += ", [UpdatedBy]";
            sql_u += ", [UpdatedBy] = " + _valNullTxtV;
            _valNullTxtV = "null";
            sql_v += ", " + _valNullTxtV;
            sql_f += ", [UpdatedOn]";
            sql_u += ", [UpdatedOn] = " + _valNullTxtV;
            _valNullTxtV = "0";
            sql_v += ", " + _valNullTxtV;
            sql_f += ", [IsDeleted]";
            sql_u += ", [IsDeleted] = " + _valNullTxtV;
            SqlDataReader? reader = await I("dbo.tbObjectsMenuRole", sql_f.Substring(2), sql_v.Substring(2), sql_u.Substring(2), sql_filter.Substring(5).Replace("= null", "IS NULL"));
            return DTO.ObjectsMenuRole(reader);
        }
        #endregion
    }
}
