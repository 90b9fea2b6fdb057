/*
 * Reads EmployeeEquipment rows from SQL Server and checks a posted row before it is saved. Each
 * read overload builds a query string, runs it through Utils.V to get a SqlDataReader, and hands
 * that reader to DTO.EmployeeEquipment, which maps the rows into a list. ValidateBeforePost reuses
 * the EntryID overload to fetch the stored row and compares SysRowVersion. When the editor is not
 * the creator, it also consults Config, UserData and a database function before returning the
 * stored row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EmployeeEquipment>> EmployeeEquipment()
        {
            // Passes an empty search phrase and the default page number and size from Utils to the
            // model's ALL query builder.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.EmployeeEquipment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmployeeEquipment(dr);
        }

        public static async Task<List<EmployeeEquipment>> EmployeeEquipment(int EntryID)
        {
            // EntryID is an int formatted with the invariant culture, so the query text holds only
            // digits and an optional minus sign.
            SqlDataReader dr = await Utils.V("SELECT * FROM Sled.EmployeeEquipment WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeEquipment(dr);
        }

        public static async Task<List<EmployeeEquipment>> EmployeeEquipment(string SearchPhrase, string OrderBy, string OrderType)
        {
            // The literal text "null", in any letter case, skips the check and is placed in the
            // query as the SQL keyword NULL; any other value must parse as an int. A null
            // reference throws here from ToLower.
            if (SearchPhrase.ToLower() != "null")
            {
                if (!int.TryParse(SearchPhrase, out _))
                {
                    throw new Exception("SearchPhrase is not INT (data type mismatch)");
                }
            }

            if (OrderBy.ToLower() != "null")
            {
                if (!int.TryParse(OrderBy, out _))
                {
                    throw new Exception("OrderBy is not INT (data type mismatch)");
                }
            }

            // OrderType must parse as a DateTime under the current culture unless it is "null". It
            // is later wrapped in single quotes, so "null" reaches the function as the string
            // 'null' rather than SQL NULL.
            if (OrderType.ToLower() != "null")
            {
                if (!DateTime.TryParse(OrderType, out _))
                {
                    throw new Exception("OrderType is not DATE TIME (data type mismatch)");
                }
            }

            // Calls the table-valued function EmployeeEquipment_All with SearchPhrase and OrderBy
            // bare and OrderType quoted. For example, ("5","2","null") gives SELECT * FROM
            // EmployeeEquipment_All(5,2,'null').
            SqlDataReader dr = await Utils.V("SELECT * FROM EmployeeEquipment_All(" + SearchPhrase + "," + OrderBy + ",'" + OrderType + "')");

            return DTO.EmployeeEquipment(dr);
        }

        public static async Task<List<EmployeeEquipment>> EmployeeEquipment(string SearchPhrase, int OrderBy, int OrderType)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.EmployeeEquipment.ALL(SearchPhrase, OrderBy, OrderType));
            return DTO.EmployeeEquipment(dr);
        }

        public static async Task<List<EmployeeEquipment>> EmployeeEquipment(string SearchPhrase, string ColumnName, int ColumnValue, int OrderBy, int OrderType)
        {
            // IsColumnName must accept ColumnName because it is spliced into the SQL unquoted, and
            // ColumnValue is an int, so its text is digits only. The appended text starts with "
            // AND ", so it forms valid SQL only after a query that ends in a condition it can
            // extend.
            if (!IsColumnName(ColumnName)) throw new ArgumentException("Invalid column name.", nameof(ColumnName));
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.EmployeeEquipment.ALL(SearchPhrase, OrderBy, OrderType) + 
                    " AND " + ColumnName + " = " + ColumnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeEquipment(dr);
        }

        public static async Task<List<EmployeeEquipment>> EmployeeEquipment(string SearchPhrase, int OrderBy, int OrderType, string Consumer)
        {
            // Consumer is appended verbatim after the ALL query once IsFilterCondition accepts it,
            // so it must carry its own connecting text.
            if (!IsFilterCondition(Consumer)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.EmployeeEquipment.ALL(SearchPhrase, OrderBy, OrderType) + Consumer);
            return DTO.EmployeeEquipment(dr);
        }

        /// <summary>
        /// Returns the stored row rather than the posted one, so callers get the database values,
        /// including the current SysRowVersion.
        /// </summary>
        public static async Task<EmployeeEquipment> ValidateBeforePost(Models.EmployeeEquipment EmployeeEquipment)
        {
            //Check Concurency issues
            List<EmployeeEquipment> EmployeeEquipments = await CRUD.EmployeeEquipment(EmployeeEquipment.EntryID);
            // Zero rows and several rows both raise the same "no longer exists" error.
            if (EmployeeEquipments == null || EmployeeEquipments.Count != 1)
            {
                throw new Exception("Item does not exist in database anymore");
            }

            EmployeeEquipment EmployeeEquipment_DB = EmployeeEquipments[0];

            // Optimistic concurrency: a SysRowVersion that differs from the stored one means the
            // row was written after the client read it.
            if (EmployeeEquipment_DB.SysRowVersion != EmployeeEquipment.SysRowVersion) throw new Exception("Item has been modified on the database");

            //Check if this object exists on Config Hierarchy Tree
            if (EmployeeEquipment.UpdatedBy.HasValue && EmployeeEquipment_DB.CreatedBy.HasValue && EmployeeEquipment_DB.CreatedBy.Value != EmployeeEquipment.UpdatedBy.Value)
            {
                // These checks run only when UpdatedBy and the stored CreatedBy are both set and
                // differ. A non-deleted Config row named CreatedBy for the updating user lets the
                // post through without further checks.
                List<Config> Configs = await DTO.Config("ObjName = " + EmployeeEquipment.UpdatedBy.Value.ToString() + " AND ConfigName = 'CreatedBy' AND IsDeleted = 0");

                if (Configs == null || Configs.Count == 0)
                {
                    //Validate if User has Grant Creating EmployeeEquipments
                    List<UserData> Users = await DTO.UserData("C3.ObjName = " + Sessions.UserEntryID.GetSessionValue() + " AND C2.SessionID = " + Sessions.SessionID.GetSessionValue() + " AND C1.IsAdministrator=1 AND COALESCE(C3.IsDeleted,0)=0 AND C4.ValueText = '" + EmployeeEquipment_DB.CreatedBy.Value.ToString() + "' AND C5.Grant_CreateObject=" + 1.ToString() + " AND C6.CursorBecomeOwner = " + 1.ToString());

                    // The lookup below runs only when UserData finds an active, non-deleted user
                    // for this session with the required grant flags.
                    if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("SELECT COALESCE(C.EntryID,'0') AS EntryID FROM Sled.C_ConfUserDep_WebClient(" + EmployeeEquipment.UpdatedBy.Value.ToString() + ") AS C WHERE C.ObjectName=" + EmployeeEquipment_DB.CreatedBy.Value.ToString());
                        // The query coalesces EntryID to '0'. No rows, or a first value of 0,
                        // means C_ConfUserDep_WebClient found no entry for the creator under the
                        // updating user, and the post is rejected.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") {
                            throw new Exception("Employee does not exist within your records");
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                    Configs = null;
                    Users = null;
                }
            }
            return EmployeeEquipment_DB;
        }

    }
}
