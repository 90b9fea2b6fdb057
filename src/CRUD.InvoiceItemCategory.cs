/*
 * Deletes, ownership-checks and reads InvoiceItemCategory rows. DeleteInvoiceItemCategory
 * validates, runs CheckInvoiceItemCategoryOwner and then passes "begin" and the entry id to
 * Utils.GetExecAsync. CheckInvoiceItemCategoryOwner, which EditInvoiceItemCategory also calls,
 * reloads the row, requires exactly one match and an equal SysRowVersion, and checks ownership
 * through a Config token, UserData and a count query. The read overloads build select text, run it
 * through Utils.V and map the reader with DTO.InvoiceItemCategory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Web.Hosting;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation and the ownership check must both pass before anything is executed; either
        /// one throws to abort the delete.
        /// </summary>
        public static async Task<int> DeleteInvoiceItemCategory(InvoiceItemCategory pInvoiceItemCategory)
        {
            //Checks
            await BusinessLogic.ValidateBeforePost(pInvoiceItemCategory, Utils.CrudAction.Delete);

            string aExceptionList = "";
            string aEntryID = "";

            //Verificar que el registro exista y que el propietario sea alguien valido
            await CRUD.CheckInvoiceItemCategoryOwner(pInvoiceItemCategory);

            aEntryID = pInvoiceItemCategory.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if(String.IsNullOrEmpty(aEntryID)) {
                aEntryID = "-1";
            }
            // Builds " or  7" for EntryID 7; the five-character prefix " or  " is cut by
            // Substring(5), leaving "7".
            aExceptionList = aExceptionList + " or  " + aEntryID;

            // Returns whatever integer GetExecAsync yields for the "begin" command and that id
            // text; newlines are replaced by spaces first.
            return await Utils.GetExecAsync("begin", aExceptionList.Substring(5).Replace(Environment.NewLine, " "));
        }

        private static async Task<InvoiceItemCategory> CheckInvoiceItemCategoryOwner(InvoiceItemCategory pInvoiceItemCategory)
        {
            //Verificar que el registro exista.
            List<InvoiceItemCategory> aInvoiceItemCategoryList = await CRUD.InvoiceItemCategory(pInvoiceItemCategory.EntryID);

            // Zero rows and more than one row both throw, so the index below always has exactly
            // one element.
            if (aInvoiceItemCategoryList == null || aInvoiceItemCategoryList.Count != 1)
            {
                throw new System.Exception("El registro no Exite >> EntryId");
            }

            InvoiceItemCategory aInvoiceItemCategory = aInvoiceItemCategoryList[0];

            // A differing SysRowVersion means the row changed since the caller read it, and the
            // operation stops.
            if(pInvoiceItemCategory.SysRowVersion != aInvoiceItemCategory.SysRowVersion) {
                throw new System.Exception("El retgistro ha cambiado, refresque los datos y reintente la operacion!");
            }

            //Verificar que el propietario sea alguien valido
            if (pInvoiceItemCategory.UpdatedBy.HasValue && aInvoiceItemCategory.CreatedBy.HasValue && aInvoiceItemCategory.CreatedBy.Value != pInvoiceItemCategory.UpdatedBy.Value)
            {
                // A Config row whose key is 'TK-' followed by the editor id lets the editor
                // through at once, e.g. editor 15 looks up 'TK-15'.
                List<Config> aTokenList = await DTO.Config("where Config.ConfigKey = 'TK-" + pInvoiceItemCategory.UpdatedBy.Value + "' order by Config.EntryID desc");
                if(aTokenList != null && aTokenList.Count > 0) {
                    return aInvoiceItemCategory;
                }

                // Session values fall back to "-1" when absent. A match needs the session user id
                // and session id, a UserEntryID equal to the creator, and the row active and not
                // deleted.
                List<UserData> aLissignedUser = await DTO.UserData("where UserData.ID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + " and UserData.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "-1") + 
                " and UserData.UserEntryID = " + aInvoiceItemCategory.CreatedBy.Value.ToString() + " and UserData.IsActive = " + 1.ToString() + " and UserData.IsDeleted = " + 0.ToString());

                if (aLissignedUser!=null && aLissignedUser.Count > 0 && aLissignedUser[0].IsActive == true && aLissignedUser[0].IsDeleted == false)
                {
                    // Counts active, not-deleted Config tokens for the editor that the creator
                    // last updated; a null table, no rows or a count of "0" throws.
                    DataTable aDataTable = await Utils.GetDTAsync("select count(*) as Conteo from Config where Config.ConfigKey = 'TK-" + pInvoiceItemCategory.UpdatedBy.Value + "' and Config.UpdatedBy in (" + aInvoiceItemCategory.CreatedBy.Value + ") and IsActive = 1 and IsDeleted = 0", false);
                    if(aDataTable == null || aDataTable.Rows.Count == 0 || aDataTable.Rows[0][0].ToString() == "0") {
                    
                        throw new System.Exception("El registro que desea almacenar le pertenece a otro usuario y no tiene los permisos suficientes:<NP:Identity>");
                    }
                    aDataTable = null;
                }
            }

            //Result
            return aInvoiceItemCategory;
        }

        /// <summary>
        /// Reads the default page with an empty filter.
        /// </summary>
        public static async Task<List<InvoiceItemCategory>> InvoiceItemCategory()
        {
            SqlDataReader aReader = await Utils.V(Models.InvoiceItemCategory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceItemCategory(aReader);
        }

        public static async Task<List<InvoiceItemCategory>> InvoiceItemCategory(int pEntryID)
        {
            SqlDataReader aReader = await Utils.V("select * from InvoiceItemCategory where InvoiceItemCategory.EntryID = " + pEntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.InvoiceItemCategory(aReader);
        }

        public static async Task<List<InvoiceItemCategory>> InvoiceItemCategory(string pCode, string pCompanyID)
        {
            int aCompanyID;

            // "-1" is a sentinel that skips the 250-character limit on the code.
            if (pCode.ToLower() != "-1" && pCode.Length > 250)
            {
                throw new System.Exception("El código no puede exceder 250 caracteres.");
            }
            // The company id must parse as an int unless it is "-1". The parsed value is
            // discarded, and the raw string is concatenated below.
            if (pCompanyID.ToLower() != "-1" && !int.TryParse(pCompanyID, out aCompanyID))
            {
                throw new System.Exception("El valor indicado no es un número entero válido.");
            }

            // The code is quoted through SingleQuotesExceptNull and results are ordered by
            // EntryID; with "-1" the literal -1 is compared.
            SqlDataReader aReader = await Utils.V("select * from InvoiceItemCategory where InvoiceItemCategory.Code = " + Utils.SingleQuotesExceptNull(pCode) + " and InvoiceItemCategory.CompanyID = " + pCompanyID + " order by InvoiceItemCategory.EntryID");
            return DTO.InvoiceItemCategory(aReader);
        }

        public static async Task<List<InvoiceItemCategory>> InvoiceItemCategory(string pFilter, int pPage, int pPageSize)
        {
            SqlDataReader aReader = await Utils.V(Models.InvoiceItemCategory.ALL(pFilter, pPage, pPageSize));
            return DTO.InvoiceItemCategory(aReader);
        }

        public static async Task<List<InvoiceItemCategory>> InvoiceItemCategory(string pFilter, string pField, int pValue, int pPage, int pPageSize)
        {
            // Only letters, digits, underscore, dot and square brackets are allowed in the field
            // name; a null or empty name skips the check.
            if (!string.IsNullOrEmpty(pField) && !Regex.IsMatch(pField, @"^[A-Za-z0-9_\.\[\]]+$"))
            {
                throw new System.Exception("Campo no válido: " + pField);
            }

            // Appends " and field = value" after the paged text from ALL, with the int value in
            // invariant digits.
            SqlDataReader aReader = await Utils.V(Models.InvoiceItemCategory.ALL(pFilter, pPage, pPageSize) + " and " + pField + " = " + pValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.InvoiceItemCategory(aReader);
        }

        public static async Task<List<InvoiceItemCategory>> InvoiceItemCategory(string pFilter, int pPage, int pPageSize, string pWhere)
        {
            // The trailing text must pass IsFilterCondition before it is appended verbatim.
            if (!IsFilterCondition(pWhere)) throw new Exception("Invalid filter");
            SqlDataReader aReader = await Utils.V(Models.InvoiceItemCategory.ALL(pFilter, pPage, pPageSize) + pWhere);
            return DTO.InvoiceItemCategory(aReader);
        }
    }
}
