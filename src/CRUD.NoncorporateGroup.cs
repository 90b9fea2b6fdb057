/*
 * Reads noncorporate groups and writes group-member rows. Each read overload turns its arguments
 * into query text for MyCode.Utils.V and maps the result through DTO.NoncorporateGroup; the
 * checked overloads validate a parameter before concatenating it. Create, Edit and Delete each
 * await BusinessLogic.ValidateBeforePost first. Edit and Delete then call
 * UpdateNoncorporateGroupMembers, which reloads the stored row and enforces its version and
 * ownership checks. Create passes column, value, update and condition lists to Utils.I, Edit
 * passes only changed columns to Utils.K, and Delete passes an EntryID condition to Utils.M and
 * returns its integer result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<NoncorporateGroup>> NoncorporateGroup(string id, string name, string rutcompany)
        {
            // Each argument may be the literal text "null" in any letter case, which skips its
            // check; any other value must pass validation.
            if (id.ToLower() != "null")
            {
                // id and rutcompany are placed into the query unquoted, so any value other than
                // "null" must parse as an int.
                if (!int.TryParse(id, out int result))
                {
                    throw new Exception("El ID no es válido");
                }
            }
            if (name.ToLower() != "null")
            {
                // Names over 250 characters are rejected; a name of exactly 250 characters passes.
                if (name.Length > 250)
                {
                    throw new Exception("El parametro [Nombre] excede el largo máximo permitido");
                }
            }
            if (rutcompany.ToLower() != "null")
            {
                if (!int.TryParse(rutcompany, out int result))
                {
                    throw new Exception("El RUT no es válido");
                }
            }

            // Only name switches to IS NULL for the "null" case; id and rutcompany are inserted
            // after "=" as given. For example, ("5", "null", "77") yields "WHERE
            // NoncorporateGroupId = 5 AND Name IS NULL AND RUTCompany = 77 ORDER BY
            // NoncorporateGroupId DESC", so results come newest id first.
            var data = await MyCode.Utils.V("SELECT * FROM dbo.tbNoncorporateGroup WHERE NoncorporateGroupId = " + id + " AND Name" + (name.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(name)) + " AND RUTCompany = " + rutcompany + " ORDER BY NoncorporateGroupId DESC");
            List<ErpWeb.Services.Models.NoncorporateGroup> entity = ErpWeb.Services.Models.DTO.NoncorporateGroup(data);
            return entity;
        }

        public static async Task<List<NoncorporateGroup>> NoncorporateGroup(string fields, int rutcompany, int userid)
        {
            var data = await MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateGroup.ALL(fields, rutcompany, userid));
            List<ErpWeb.Services.Models.NoncorporateGroup> entity = ErpWeb.Services.Models.DTO.NoncorporateGroup(data);
            return entity;
        }

        public static async Task<List<NoncorporateGroup>> NoncorporateGroup(string fields, string field, int value, int rutcompany, int userid)
        {
            // The column name is joined to the query unquoted, so IsColumnName must accept it
            // first; the integer value is formatted with invariant culture and added as " AND
            // field = value".
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            var data = await MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateGroup.ALL(fields, rutcompany, userid) + " AND " + field + " = " + value.ToString(CultureInfo.InvariantCulture));
            List<ErpWeb.Services.Models.NoncorporateGroup> entity = ErpWeb.Services.Models.DTO.NoncorporateGroup(data);
            return entity;
        }

        public static async Task<List<NoncorporateGroup>> NoncorporateGroup(string fields, int rutcompany, int userid, string filter)
        {
            // The filter is appended raw after the base query, so it must pass IsFilterCondition
            // or the call throws before querying.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var data = await MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateGroup.ALL(fields, rutcompany, userid) + filter);
            List<ErpWeb.Services.Models.NoncorporateGroup> entity = ErpWeb.Services.Models.DTO.NoncorporateGroup(data);
            return entity;
        }

        public static async Task<List<NoncorporateGroupMembers>> Create(NoncorporateGroupMembers entity)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(entity, MyCode.Utils.CrudAction.Create);
            string strFields = "";
            string strFilter = "";
            string valorNuevo = "";
            string strValues = "";
            string strUpdate = "";

            //SQL UPDATE ENTRY 
            valorNuevo = MyCode.Utils.valNull(entity.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // Only the two foreign keys go into strFilter, so together they form the match
            // condition handed to Utils.I alongside the column, value and update lists.
            strFilter = strFilter + " AND [NoncorporateFK] = " + valorNuevo;
            strValues = strValues + "," + valorNuevo;
            strFields = strFields + ",[NoncorporateFK] ";
            strUpdate = strUpdate + ",[NoncorporateFK] = " + valorNuevo;

            valorNuevo = MyCode.Utils.valNull(entity.NoncorporateGroupFK.ToString(CultureInfo.InvariantCulture), true);
            strFilter = strFilter + " AND [NoncorporateGroupFK] = " + valorNuevo;
            strValues = strValues + "," + valorNuevo;
            strFields = strFields + ",[NoncorporateGroupFK] ";
            strUpdate = strUpdate + ",[NoncorporateGroupFK] = " + valorNuevo;

            // The audit fields join the column, value and update lists but not the condition.
            valorNuevo = MyCode.Utils.valNull(entity.CreatedBy.ToString(), true);
            strValues = strValues + "," + valorNuevo;
            strFields = strFields + ",[CreatedBy] ";
            strUpdate = strUpdate + ",[CreatedBy] = " + valorNuevo;

            valorNuevo = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entity.CreatedOn));
            strValues = strValues + "," + valorNuevo;
            strFields = strFields + ",[CreatedOn] ";
            strUpdate = strUpdate + ",[CreatedOn] = " + valorNuevo;

            // Whatever the entity holds, a new row is always written with UpdatedBy and UpdatedOn
            // as NULL and IsDeleted as 0.
            valorNuevo = "NULL";
            strValues = strValues + "," + valorNuevo;
            strFields = strFields + ",[UpdatedBy] ";
            strUpdate = strUpdate + ",[UpdatedBy] = " + valorNuevo;

            valorNuevo = "NULL";
            strValues = strValues + "," + valorNuevo;
            strFields = strFields + ",[UpdatedOn] ";
            strUpdate = strUpdate + ",[UpdatedOn] = " + valorNuevo;

            valorNuevo = "0";
            strValues = strValues + "," + valorNuevo;
            strFields = strFields + ",[IsDeleted] ";
            strUpdate = strUpdate + ",[IsDeleted] = " + valorNuevo;

            // Substring(1) drops each list's leading comma and Substring(5) drops the first " AND
            // ". Brackets are stripped from the condition only, so " AND [NoncorporateFK] = a AND
            // [NoncorporateGroupFK] = b" becomes "NoncorporateFK = a AND NoncorporateGroupFK = b".
            var dSet = await MyCode.Utils.I("NoncorporateGroupMemberss", strFields.Substring(1), strValues.Substring(1), strUpdate.Substring(1), strFilter.Substring(5).Replace("[", "").Replace("]", ""));

            var entityNew = ErpWeb.Services.Models.DTO.NoncorporateGroupMembers(dSet);
            return entityNew;
        }

        public static async Task<List<NoncorporateGroupMembers>> Edit(NoncorporateGroupMembers entity)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(entity, MyCode.Utils.CrudAction.Edit);

            string strFields = "";
            string strFilter = "";
            string valorNuevo = "";
            string valorViejo = "";

            // UpdateNoncorporateGroupMembers reloads the stored row by EntryID and throws on a
            // missing row, a SysRowVersion mismatch or a failed ownership check; the row it
            // returns is the baseline for the comparisons below.
            var item = await CRUD.UpdateNoncorporateGroupMembers(entity);
            NoncorporateGroupMembers entityEdit = item;
            item = null;

            //SQL UPDATE ENTRY 
            valorNuevo = MyCode.Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID is the only condition for the change.
            strFilter = strFilter + " AND [EntryID] = " + valorNuevo;


            // Each column compares new against stored as valNull text and is added to the SET list
            // only when the text differs.
            valorNuevo = MyCode.Utils.valNull(entity.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            valorViejo = MyCode.Utils.valNull(entityEdit.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (valorNuevo != valorViejo)
                strFields = strFields + ",[NoncorporateFK] = " + valorNuevo;


            valorNuevo = MyCode.Utils.valNull(entity.NoncorporateGroupFK.ToString(CultureInfo.InvariantCulture), true);
            valorViejo = MyCode.Utils.valNull(entityEdit.NoncorporateGroupFK.ToString(CultureInfo.InvariantCulture), true);
            if (valorNuevo != valorViejo)
                strFields = strFields + ",[NoncorporateGroupFK] = " + valorNuevo;

            valorNuevo = MyCode.Utils.valNull(entity.UpdatedBy.ToString(), true);
            valorViejo = MyCode.Utils.valNull(entityEdit.UpdatedBy.ToString(), true);
            if (valorNuevo != valorViejo)
                strFields = strFields + ",[UpdatedBy] = " + valorNuevo;

            valorNuevo = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entity.UpdatedOn));
            valorViejo = MyCode.Utils.valNull(MyCode.Utils.ToDateString(entityEdit.UpdatedOn));
            if (valorNuevo != valorViejo)
                strFields = strFields + ",[UpdatedOn] = " + valorNuevo;

            valorNuevo = MyCode.Utils.valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valorViejo = MyCode.Utils.valNull(entityEdit.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valorNuevo != valorViejo)
                strFields = strFields + ",[IsDeleted] = " + valorNuevo;

            // When no column changed, nothing is sent and null is returned, so callers must handle
            // a null list.
            if (strFields == "")
                return null;

            // Example: if only UpdatedBy changed, ",[UpdatedBy] = x" becomes "[UpdatedBy] = x",
            // and " AND [EntryID] = n" becomes "EntryID = n".
            var dSet = await MyCode.Utils.K("NoncorporateGroupMemberss", strFields.Substring(1), strFilter.Substring(5).Replace("[", "").Replace("]", ""));

            var entityNew = ErpWeb.Services.Models.DTO.NoncorporateGroupMembers(dSet);
            return entityNew;
        }

        public static async Task<int> Delete(NoncorporateGroupMembers entity)
        {
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(entity, MyCode.Utils.CrudAction.Delete);

            string strFields = "";
            string valorViejo = "";

            // The reload runs for its checks: a stale copy, or one failing the ownership rules,
            // throws here before Utils.M is called.
            var item = await CRUD.UpdateNoncorporateGroupMembers(entity);
            NoncorporateGroupMembers entityEdit = item;
            item = null;

            //SQL UPDATE ENTRY 
            valorViejo = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty ID string falls back to the text "NULL" in the condition.
            if (string.IsNullOrEmpty(valorViejo))
                valorViejo = "NULL";
            strFields = strFields + " AND [EntryID] = " + valorViejo;


            // The integer from Utils.M is returned to the caller unchanged.
            var intRows = await MyCode.Utils.M("NoncorporateGroupMemberss", strFields.Substring(5).Replace("[", "").Replace("]", ""));

            return intRows;
        }

    }
}
