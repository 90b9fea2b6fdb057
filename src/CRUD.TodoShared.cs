using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static A.OTWB;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TodoShared>> TodoShared(TodoShared pTodoShared) //CRUD_C
        {
            await BusinessLogic.ValidateBeforePost(pTodoShared, Utils.CrudAction.Create);
            string strSpañol = ""
            , strCampos = ""
            , strValores = ""
            , strSetValues = ""
            , strSQL = "";
            strValores = strValores + valNull(pTodoShared.TodoFK.ToString(CultureInfo.InvariantCulture));
            strCampos = strCampos + B(1509362) + strValores;
            strSetValues = strSetValues + B(2226) + strValores;
            strSpañol += B(1509391);
            strSQL = strSQL + B(1509408) + strValores;
            strValores = valNull(pTodoShared.SharedPerson.ToString());
            strCampos = strCampos + B(1513953) + strValores;
            strSetValues = strSetValues + B(2226) + strValores;
            strSpañol += B(1513994);
            strSQL = strSQL + B(1514023) + strValores;
            strValores = valNull(pTodoShared.SharedGroup.ToString());
            strCampos = strCampos + B(1514058) + strValores;
            strSetValues = strSetValues + B(2226) + strValores;
            strSpañol += B(1514097);
            strSQL = strSQL + B(1514124) + strValores;
            strValores = valNull(pTodoShared.CreatedBy.ToString());
            strSetValues = strSetValues + B(2226) + strValores;
            strSpañol += B(1492285);
            strSQL = strSQL + B(1492308) + strValores;
            strValores = valNull(ToDateString(pTodoShared.CreatedOn));
            strSetValues = strSetValues + B(2226) + strValores;
            strSpañol += B(1492337);
            strSQL = strSQL + B(1492360) + strValores;
            // The last three segments use fixed B values instead of item data, so the caller's
            // values for them are not sent.
            strValores = B(1525);
            strSetValues = strSetValues + B(2226) + strValores;
            strSpañol += B(1492389);
            strSQL = strSQL + B(1492412) + strValores;
            strValores = B(1525);
            strSetValues = strSetValues + B(2226) + strValores;
            strSpañol += B(1492441);
            strSQL = strSQL + B(1492464) + strValores;
            strValores = B(1534);
            strSetValues = strSetValues + B(2226) + strValores;
            strSpañol += B(1492493);
            strSQL = strSQL + B(1492516) + strValores;
            // Substring(2) drops the first two characters of three lists and Substring(5) the
            // first five of strCampos; the argument order matches Add_NewTodoTag: table, names,
            // values, assignments, match condition.
            return DTO.TodoShared(await I(B(1514157), strSpañol.Substring(2), strSetValues.Substring(2), strSQL.Substring(2), strCampos.Substring(5).Replace(B(1492606), B(1492621))));
        }

        /// <summary>
        /// Returns null when no compared field differs; otherwise only changed fields are sent,
        /// with EntryID as the row condition.
        /// </summary>
        public static async Task<List<TodoShared>> UpdateTodoShared(TodoShared pTodoShared2) //CRUD_U
        {
            await BusinessLogic.ValidateBeforePost(pTodoShared2, Utils.CrudAction.Edit);
            string strSpañol = ""
            , strCampos = ""
            , strFilaNueva = ""
            , strFilaVieja = "";

            // Throws before any write if the row is missing, stale or not open to the caller; its
            // return supplies the stored values compared below.
            TodoShared pTodoSharedOld = await EditOrDeleteTodoShared(pTodoShared2);

            strFilaNueva = valNull(pTodoShared2.EntryID.ToString(CultureInfo.InvariantCulture));
            strCampos = strCampos + B(1492638) + strFilaNueva;
            strFilaNueva = valNull(pTodoShared2.TodoFK.ToString(CultureInfo.InvariantCulture));
            strFilaVieja = valNull(pTodoSharedOld.TodoFK.ToString(CultureInfo.InvariantCulture));
            // strFilaNueva holds the incoming value and strFilaVieja the stored one, both
            // formatted by valNull, so equal text counts as unchanged and the field is skipped.
            if (strFilaNueva != strFilaVieja) strSpañol = strSpañol + B(1509408) + strFilaNueva;
            strFilaNueva = valNull(pTodoShared2.SharedPerson.ToString());
            strFilaVieja = valNull(pTodoSharedOld.SharedPerson.ToString());
            if (strFilaNueva != strFilaVieja) strSpañol = strSpañol + B(1514023) + strFilaNueva;
            strFilaNueva = valNull(pTodoShared2.SharedGroup.ToString());
            strFilaVieja = valNull(pTodoSharedOld.SharedGroup.ToString());
            if (strFilaNueva != strFilaVieja) strSpañol = strSpañol + B(1514124) + strFilaNueva;
            strFilaNueva = valNull(pTodoShared2.UpdatedBy.ToString());
            strFilaVieja = valNull(pTodoSharedOld.UpdatedBy.ToString());
            if (strFilaNueva != strFilaVieja) strSpañol = strSpañol + B(1492412) + strFilaNueva;
            strFilaNueva = valNull(ToDateString(pTodoShared2.UpdatedOn));
            strFilaVieja = valNull(ToDateString(pTodoSharedOld.UpdatedOn));
            if (strFilaNueva != strFilaVieja) strSpañol = strSpañol + B(1492464) + strFilaNueva;
            strFilaNueva = valNull(pTodoShared2.IsDeleted.ToString(CultureInfo.InvariantCulture));
            strFilaVieja = valNull(pTodoSharedOld.IsDeleted.ToString(CultureInfo.InvariantCulture));
            if (strFilaNueva != strFilaVieja) strSpañol = strSpañol + B(1492516) + strFilaNueva;
            if (strSpañol == "") return null;

            // Arguments are table, changed assignments without their first two characters, then
            // the EntryID condition without its first five.
            return DTO.TodoShared(await K(B(1514157), strSpañol.Substring(2), strCampos.Substring(5).Replace(B(1492606), B(1492621))));
        }

        /// <summary>
        /// Runs the same checks as an edit, then passes only the EntryID condition and returns the
        /// integer result, which is also stored in s.
        /// </summary>
        public static async Task<int> DeleteTodoShared(TodoShared pTodoShared3) //CRUD_D
        {
            await BusinessLogic.ValidateBeforePost(pTodoShared3, Utils.CrudAction.Delete);
            string strSpañol = "", strCampos = ""; int s;
            TodoShared pTodoShared = await EditOrDeleteTodoShared(pTodoShared3);
            strCampos = pTodoShared3.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strCampos)) strCampos = B(1525);
            strSpañol = strSpañol + B(1492638) + strCampos;
            return s = await M(B(1514157), strSpañol.Substring(5).Replace(B(1492606), B(1492621)));
        }

        /// <summary>
        /// Returns the stored row for pTodoShared.EntryID, throwing when not exactly one row
        /// matches or when SysRowVersion differs from the caller's copy.
        /// </summary>
        public static async Task<TodoShared> EditOrDeleteTodoShared(TodoShared pTodoShared) //CRUD_VS
        {
            //Siempre es con el PK para asegurar que se edita o elimina el mismo registro
            List<TodoShared> oTodoShared = await TodoShared(pTodoShared.EntryID);
            if (oTodoShared == null || oTodoShared.Count != 1) throw new Exception(B(1492669));
            TodoShared pTodoSharedT = oTodoShared[0];
            //Revisar si el registro se pudo actualizar mientras se hacia el post
            if (pTodoShared.SysRowVersion != pTodoSharedT.SysRowVersion)
                throw new Exception(B(1492740));
            // The nested conditional is true only when both ids are set and differ. Traces:
            // UpdatedBy 5 with CreatedBy 5 gives false; UpdatedBy 5 with CreatedBy null falls to
            // CreatedBy.HasValue, false; UpdatedBy null gives false; UpdatedBy 5 with CreatedBy 8
            // gives true.
            if (pTodoShared.UpdatedBy.HasValue ?
                    pTodoSharedT.CreatedBy.HasValue ?
                    pTodoSharedT.CreatedBy.Value != pTodoShared.UpdatedBy.Value :
                    pTodoSharedT.CreatedBy.HasValue :
                false)
            {
                // Any Config row returned for the updating user hands back the stored row without
                // further checks.
                var oUser = await DTO.Config(B(14533) + pTodoShared.UpdatedBy.Value + B(14705));
                if (oUser != null && oUser.Count > 0)
                    return pTodoSharedT;
                // The access query below runs only when this session-based lookup tied to the
                // creator returns a first row that is active and not deleted.
                var datosOwnerActual = await DTO.UserData(B(393123) + GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + pTodoSharedT.CreatedBy.Value + B(16452) + 1 + B(16477) + 1);
                if (datosOwnerActual != null && datosOwnerActual.Count > 0 && datosOwnerActual[0].IsActive == true && datosOwnerActual[0].IsDeleted == false)
                {
                    var dtOwner = await GetDTAsync(B(1492892) + pTodoShared.UpdatedBy.Value + B(2226) + pTodoSharedT.CreatedBy.Value + B(1492969), false, "", "");
                    // No rows, or a first cell equal to B(1534), throws.
                    if (dtOwner == null || dtOwner.Rows.Count == 0 || dtOwner.Rows[0][0].ToString() == B(1534))
                    {
                        throw new Exception(B(1492988));
                    }
                }
            }
            return pTodoSharedT;
        }

        /// <summary>
        /// Reads with an empty term and the default page number and size.
        /// </summary>
        public static async Task<List<TodoShared>> TodoShared() //CRUD_LV
        {
            return DTO.TodoShared(await V(ErpWeb.Services.Models.TodoShared.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<TodoShared>> TodoShared(int pEntryID) //CRUD_LF
        {
            return DTO.TodoShared(await V(B(1514190) + pEntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<TodoShared>> TodoSharedSearch(string pTodoFK, string pSharedPerson
            , string pSharedGroup) //CRUD_SCxS
        {
            // Each argument must either equal B(1525) after lowercasing or parse as Int32, else an
            // exception with its own message is thrown; the original text, not the parsed number,
            // goes into the query.
            if (pTodoFK.ToLower() != B(1525))
            {
                if (!Int32.TryParse(pTodoFK, out int intTodoFK))
                {
                    throw new Exception(B(1509757));
                }
            }

            if (pSharedPerson.ToLower() != B(1525))
            {
                if (!Int32.TryParse(pSharedPerson, out int intSharedPerson))
                {
                    throw new Exception(B(1514297));
                }
            }

            if (pSharedGroup.ToLower() != B(1525))
            {
                if (!Int32.TryParse(pSharedGroup, out int intSharedGroup))
                {
                    throw new Exception(B(1514392));
                }
            }

            return DTO.TodoShared(await V(B(1514485) + pTodoFK + B(1514590) + pSharedPerson + B(1514667) + pSharedGroup + B(1508159)));
        }

        public static async Task<List<TodoShared>> TodoShared(string pTerm, int pPage //CRUD_SC
            , int pPageSize)
        {
            return DTO.TodoShared(await V(ErpWeb.Services.Models.TodoShared.ALL(pTerm, pPage, pPageSize)));
        }
    }
}
