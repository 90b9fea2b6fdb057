/*
 * Reads HotelExpense rows and writes a HotelStays record into the HotelExpense table, as static
 * members of the shared CRUD class. PatchHotelExpense reloads a record by EntryID and checks its
 * version and cross-user permission before returning the stored copy, so it has to run before a
 * change is written. The HotelExpense overloads build query text from Table.HotelExpense or
 * Models.HotelExpense.ALL plus caller fragments and map the rows with DTO.HotelExpense.
 * RowExpenseApproval validates a HotelStays row, builds the column, value and filter lists for
 * Utils.I, and maps the result with DTO.HotelStays.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored record rather than item. It throws when the EntryID matches no row or
        /// more than one, or when SysRowVersion differs from the version item was read with.
        /// </summary>
        public static async Task<HotelExpense> PatchHotelExpense(HotelExpense item)
        {
            //siempre se debe actualizar el registro actual para
            //evitar actualizaciones paralelas del mismo registro
            List<HotelExpense> lista = await HotelExpense(item.EntryID);
            if (lista == null || lista.Count != 1) throw new Exception("El registro no existe.");
            var tmp = lista[0];
            if (tmp.SysRowVersion != item.SysRowVersion) throw new Exception("El registro ha sido actualizado por otro usuario. Recargue la página e intentelo nuevamente");
            if (item.UpdatedBy.HasValue && tmp.CreatedBy.HasValue && tmp.CreatedBy.Value != item.UpdatedBy.Value)
            {
                //No dar permiso si registro fue creado por otro usuario
                var admin = await DTO.UserData($"{OpenFilter.NoDeleted}{Utils.GetSessionValue(Sessions.UserEntryID)}{OpenFilter.andAdmin}{Utils.GetSessionValue(Sessions.SessionID)}{OpenFilter.AND}{Models.UserData.s_EntryID} = {tmp.CreatedBy.Value.ToString()}{OpenFilter.AND}{Models.UserData.s_Admin} = 1{OpenFilter.OR}{Models.UserData.s_Admin} = 1");
                // The permission query runs only when the user lookup returns an active user that
                // is not deleted; otherwise the stored record is returned without it.
                if (admin != null && admin.Count > 0 && admin[0].IsActive && !admin[0].IsDeleted)
                {
                    // The query text joins Table.HotelExpense, both user ids and the permission
                    // text that ACL.PWS gives for the Create action.
                    var rd = await Utils.GetDTAsync(Table.HotelExpense.ToString() + OpenFilter.WHERE + item.UpdatedBy.Value.ToString() + "," + tmp.CreatedBy.Value.ToString() + MyCode.ACL.PWS(Table.HotelExpense,MyCode.ACL.Action.Create), false);
                    // A null table, no rows, or a first cell of "1" all throw. The edit goes ahead
                    // only when the first cell holds something other than "1".
                    if (rd == null || rd.Rows.Count == 0 || rd.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("El registro ha sido actualizado por otro usuario.");
                    }
                }
            }
            return tmp;
        }

        public static async Task<List<HotelExpense>> HotelExpense()
        {
            // Uses the default page number and page size from Utils with an empty filter.
            SqlDataReader dr = await Utils.V(Models.HotelExpense.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HotelExpense(dr);
        }

        public static async Task<List<HotelExpense>> HotelExpense(int entryID)
        {
            // The id is joined after OpenFilter.WHERE in invariant culture.
            SqlDataReader dr = await Utils.V(Table.HotelExpense.ToString() + OpenFilter.WHERE + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelExpense(dr);
        }
        public static async Task<List<HotelExpense>> HotelExpense(string AddWhere, int pagenum, int pagesize)
        {
            SqlDataReader dr = await Utils.V(Models.HotelExpense.ALL(AddWhere, pagenum, pagesize));
            return DTO.HotelExpense(dr);
        }
        public static async Task<List<HotelExpense>> HotelExpense(string AddWhere, string AddOrderBy, string AddJoin)
        {
            // The where, order-by and join fragments are joined in that order with nothing between
            // them, so each fragment must carry its own leading space or keyword.
            SqlDataReader dr = await Utils.V(Table.HotelExpense.ToString() + AddWhere + "" + AddOrderBy + "" + AddJoin);
            return DTO.HotelExpense(dr);
        }
        public static async Task<List<HotelExpense>> HotelExpense(string AddWhere, string fieldName, int fieldValue, int pagenum, int pagesize)
        {
            // fieldName and the invariant-culture fieldValue follow the ALL text directly, with no
            // separator added here.
            SqlDataReader dr = await Utils.V(Models.HotelExpense.ALL(AddWhere, pagenum, pagesize) + "" + fieldName + "" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelExpense(dr);
        }
        public static async Task<List<HotelExpense>> HotelExpense(string AddWhere, int pagenum, int pagesize, string AddOrderBy)
        {
            // AddOrderBy is appended straight after the ALL text, so it must pass
            // IsFilterCondition or "Invalid filter" is thrown.
            if (!IsFilterCondition(AddOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.HotelExpense.ALL(AddWhere, pagenum, pagesize) + AddOrderBy);
            return DTO.HotelExpense(dr);
        }
        public static async Task<List<HotelStays>> RowExpenseApproval(HotelStays row)
        {
            string s_EntityName = "", s_Select_statement = "", s_Column_names = "", Values_List = ""; //prepare query
            var s_value = "";
            // Validation uses the Create action. The row then goes to Utils.I against the
            // HotelExpense table name, but the reader is mapped with DTO.HotelStays.
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Create);
            s_value = Utils.valNull(row.Hotel.ToString(CultureInfo.InvariantCulture), true);
            // Only the Hotel and Guest values also add a condition to s_Select_statement. The
            // later values go into the value lists only.
            s_Column_names += "," + s_value; s_Select_statement += OpenFilter.AND + "[UpdatedBy]" + OpenFilter.EQUAL + s_value; s_EntityName += "[UpdatedBy]"; Values_List += "" + s_value;
            s_value = Utils.valNull(row.Guest.ToString(CultureInfo.InvariantCulture), true);
            s_Column_names += "," + s_value; s_Select_statement += OpenFilter.AND + "[Checkin]" + s_value; s_EntityName += "[UpdatedBy]"; Values_List += "" + s_value;
            s_value = Utils.valNull(Utils.ToDateString(row.Checkin));
            s_Column_names += "," + s_value; s_EntityName += "[UpdatedBy]"; Values_List += "" + s_value;
            s_value = Utils.valNull(Utils.ToDateString(row.Checkout));
            s_Column_names += "," + s_value; s_EntityName += "[UpdatedBy]"; Values_List += "" + s_value;
            s_value = Utils.valNull(row.Identification.ToString(CultureInfo.InvariantCulture), true);
            s_Column_names += "," + s_value; s_EntityName += "[UpdatedBy]"; Values_List += "" + s_value;
            s_value = Utils.valNull(row.Notes);
            s_Column_names += "," + s_value; s_EntityName += "[UpdatedBy]"; Values_List += "" + s_value;
            s_value = Utils.valNull(row.CreatedBy.ToString(), true);
            s_Column_names += "," + s_value; s_EntityName += "[UpdatedBy]"; Values_List += "" + s_value;
            s_value = Utils.valNull(Utils.ToDateString(row.CreatedOn));
            s_Column_names += "," + s_value; s_EntityName += "[UpdatedBy]"; Values_List += "" + s_value;
            // After CreatedBy and CreatedOn, the last three entries are fixed: NULL, NULL and 1.
            s_value = @"NULL";
            s_Column_names += "," + s_value; s_EntityName += "[UpdatedBy]"; Values_List += "" + s_value;
            s_value = @"NULL";
            s_Column_names += "," + s_value; s_EntityName += "[UpdatedBy]"; Values_List += "" + s_value;
            s_value = @"1";
            s_Column_names += "," + s_value; s_EntityName += "[UpdatedBy]"; Values_List += "" + s_value;
            // Substring(1) drops the leading comma of s_Column_names. The select text loses its
            // first five characters, and OpenFilter.andBR is replaced by OpenFilter.WHERE_BR
            // before the call.
            SqlDataReader dr = await Utils.I(Table.HotelExpense.ToString(), s_EntityName.Substring(2), s_Column_names.Substring(1), Values_List.Substring(2), s_Select_statement.Substring(5).Replace(OpenFilter.andBR, OpenFilter.WHERE_BR));
            return DTO.HotelStays(dr);
        }
    }

}
