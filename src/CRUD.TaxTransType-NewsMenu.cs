/*
 * Deletes TaxTransType rows, reads them back, and creates or rewrites NewsMenu rows. SQL fragments
 * come from constants in Field, DbMetadata, WhereClose, Misc and Tables rather than inline
 * literals, so the exact text depends on those definitions. Before Utils.EDQ is called, the delete
 * path runs BusinessLogic.ValidateBeforePost and then CheckTaxTransType. That check reloads the
 * row by EntryID, compares SysRowVersion and, when the editor is not the creator, checks config,
 * user data and a hierarchy query. NewsMenu and UpdateNewsMenu both build parallel column, value,
 * log and condition strings for Utils.I; only the update first checks the stored row and its
 * SysRowVersion.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Web.UI;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Although it is named like the readers, this overload deletes. It validates with
        /// CrudAction.Delete and lets CheckTaxTransType throw on a missing, changed or unpermitted
        /// row before the delete runs.
        /// </summary>
        public static async Task<int> TaxTransType(TaxTransType tt)
        {
            await BusinessLogic.ValidateBeforePost(tt, Utils.CrudAction.Delete);
            string fieldString = "";
            string fieldValue = "";
            var getTaxTransType = await CheckTaxTransType(tt);

            fieldValue = tt.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(fieldValue)) fieldValue = "0";
            // fieldString is Field.IS followed by the id; for example, id 7 gives Field.IS + '7'.
            fieldString = fieldString + Field.IS + fieldValue;

            // Substring(5) drops the first five characters of that text, and Field.COMMA is
            // swapped for Field.COMMA_REAL before Utils.EDQ receives the table and condition. Its
            // int is returned.
            int result = await Utils.EDQ(Tables.TAXTRANSTYPE, fieldString.Substring(5).Replace(Field.COMMA, Field.COMMA_REAL));
            return result;
        }
        /// <summary>
        /// Returns the stored row for taxTransType. It throws the Forms not-found message unless
        /// exactly one row matches EntryID, and the Forms changed message when SysRowVersion
        /// differs.
        /// </summary>
        private static async Task<TaxTransType> CheckTaxTransType(TaxTransType taxTransType)
        {
            List<TaxTransType> taxTransTypeList = new List<TaxTransType>();
            taxTransTypeList = await TaxTransType(taxTransType.EntryID);
            TaxTransType returnType = new TaxTransType();
            if (taxTransTypeList == null || taxTransTypeList.Count != 1)
                throw new Exception(Forms.taxTransTypeIsNotFoundToSaveChanges);
            returnType = taxTransTypeList[0];
            if (returnType.SysRowVersion != taxTransType.SysRowVersion)
                throw new Exception(Forms.taxTransTypeIsChangedToSaveChanges);

            // The extra checks apply only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (taxTransType.UpdatedBy.HasValue && returnType.CreatedBy.HasValue && returnType.CreatedBy.Value != taxTransType.UpdatedBy.Value)
            {
                // A non-empty config result, looked up with the editor's id, skips the remaining
                // checks.
                List<Config> list = await DTO.Config(WhereClose.GlobalValueToIsEqual + taxTransType.UpdatedBy.Value + WhereClose.AndGlobalHolder);
                if (list == null || list.Count == 0)
                {
                    // Convert.ToInt32(true) is 1, so the two trailing values are 1 and 1; the
                    // session values fall back to '0'.
                    List<UserData> uDList = await DTO.UserData(Misc.SpaceTopRow1 + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                    Misc.Where + Utils.GetSessionValue(Sessions.SessionID, "0") + Misc.KullaniciSifresiOrtakPaylasimAlanindanAl
                    + returnType.CreatedBy.Value + Misc.APahtaki + Convert.ToInt32(true).ToString() + Misc.Window1 + Convert.ToInt32(true).ToString());
                    // Only an active, not deleted user record leads to the hierarchy query;
                    // otherwise the row is returned.
                    if (uDList != null && uDList.Count > 0 && uDList[0].IsActive && !uDList[0].IsDeleted)
                    {
                        // The query passes the editor's id and then the creator's id, in that
                        // order, to CDHierarchy.CH.IsDescendantOf.
                        DataTable dataTable = await Utils.GetDTAsync("select CDHierarchy.CH.IsDescendantOf" + DbMetadata.ParamPar + taxTransType.UpdatedBy.Value +
                      DbMetadata.ParamComma + returnType.CreatedBy.Value + DbMetadata.ParamPar);
                        // Only a first cell of exactly '1' lets the change through. A null table,
                        // no rows or any other value throws.
                        if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() != "1")
                            throw new Exception(Ort.ortakpaylasimalaninaerisememeiptaline);
                    }
                }
            }
            return returnType;
        }
        /// <summary>
        /// Reads the first page with the Utils page defaults and no sort text.
        /// </summary>
        public static async Task<List<TaxTransType>> UITaxTransType()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TaxTransType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxTransType(reader);
        }
        /// <summary>
        /// The int id is appended in invariant form after DbMetadata.WhereEntryIs.
        /// </summary>
        public static async Task<List<TaxTransType>> TaxTransType(int entryID)
        {
            SqlDataReader reader = await Utils.V(DbMetadata.WhereEntryIs + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransType(reader);
        }
        /// <summary>
        /// The argument is run as given, after a leading space.
        /// </summary>
        public static async Task<List<TaxTransType>> TaxTransType(string galravik_data_string)
        {
            SqlDataReader reader = await Utils.V(" " + galravik_data_string);
            return DTO.TaxTransType(reader);
        }
        public static async Task<List<TaxTransType>> TaxTransType(string galravik_data_string, int pagenum, int pagesize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TaxTransType.ALL(galravik_data_string, pagenum, pagesize));
            return DTO.TaxTransType(reader);
        }
        public static async Task<List<TaxTransType>> TaxTransType(string galravik_data_string, string fieldName, int fieldValue, int pagenum, int pagesize)
        {
            // Appends DbMetadata.AndField, the field name, DbMetadata.FieldIsEqual and the int
            // value to the ALL(...) text.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TaxTransType.ALL(galravik_data_string, pagenum, pagesize) + DbMetadata.AndField + fieldName + DbMetadata.FieldIsEqual + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxTransType(reader);
        }
        public static async Task<List<TaxTransType>> TaxTransType(string galravik_data_string, int pagenum, int pagesize, string orderString)
        {
            // orderString is appended verbatim, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(orderString)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TaxTransType.ALL(galravik_data_string, pagenum, pagesize) + orderString);
            return DTO.TaxTransType(reader);
        }

        #region Custom
        /// <summary>
        /// Creates a NewsMenu row. Unlike UpdateNewsMenu, it does not read the existing row first.
        /// </summary>
        public static async Task<List<NewsMenu>> NewsMenu(NewsMenu newsMenu)
        {
            await BusinessLogic.ValidateBeforePost(newsMenu, Utils.CrudAction.Create);
            // fieldString holds the column names and valueString the values in the same order.
            // temp3 holds 'column = value' log pairs and equalString holds condition pairs; only
            // MenuName and ParentFK enter equalString.
            string fieldString = "";
            string valueString = "";
            string equalString = "";
            string temp = "";
            string temp3 = "";

            #region MenuName
            temp = Utils.valNull(newsMenu.MenuName);
            valueString = valueString + DbMetadata.ParamComma + temp;
            equalString = equalString + Field.COMMA + Field.MENUNAME + Field.EQUAL + temp;
            fieldString = fieldString + Field.COMMA + Field.MENUNAME;
            temp3 = temp3 + Field.COMMA_REAL + Field.MENUNAME + Field.EQUAL + temp;
            #endregion
            #region ParentFK
            temp = Utils.valNull(newsMenu.ParentFK.ToString(), true);
            valueString = valueString + DbMetadata.ParamComma + temp;
            equalString = equalString + Field.COMMA + Field.PARENTFK + Field.EQUAL + temp;
            fieldString = fieldString + Field.COMMA + Field.PARENTFK;
            temp3 = temp3 + Field.COMMA_REAL + Field.PARENTFK + Field.EQUAL + temp;
            #endregion
            #region CreatedBy
            temp = Utils.valNull(newsMenu.CreatedBy.ToString(), true);
            valueString = valueString + DbMetadata.ParamComma + temp;
            fieldString = fieldString + Field.COMMA + Field.CREATEDBY;
            temp3 = temp3 + Field.COMMA_REAL + Field.CREATEDBY + Field.EQUAL + temp;
            #endregion
            #region CreatedOn
            temp = Utils.valNull(Utils.ToDateString(newsMenu.CreatedOn));
            valueString = valueString + DbMetadata.ParamComma + temp;
            fieldString = fieldString + Field.COMMA + Field.CREATEDON;
            temp3 = temp3 + Field.COMMA_REAL + Field.CREATEDON + Field.EQUAL + temp;
            #endregion
            #region CurrentLogin
            // CurrentLogin starts at 0, IsDeleted at 0 and IsActive at 1, whatever the object
            // holds.
            temp = "0";
            valueString = valueString + DbMetadata.ParamComma + temp;
            fieldString = fieldString + Field.COMMA + Field.CURRENTLOGIN;
            temp3 = temp3 + Field.COMMA_REAL + Field.CURRENTLOGIN + Field.EQUAL + temp;
            #endregion
            #region IsDeleted
            temp = "0";
            valueString = valueString + DbMetadata.ParamComma + temp;
            fieldString = fieldString + Field.COMMA + Field.ISDELETED;
            temp3 = temp3 + Field.COMMA_REAL + Field.ISDELETED + Field.EQUAL + temp;
            #endregion
            #region IsActive
            temp = "1";
            valueString = valueString + DbMetadata.ParamComma + temp;
            fieldString = fieldString + Field.COMMA + Field.ISACTIVE;
            temp3 = temp3 + Field.COMMA_REAL + Field.ISACTIVE + Field.EQUAL + temp;
            #endregion
            // The first two characters of the column, value and log strings and the first five of
            // equalString are cut off. Field.COMMA in the condition becomes Field.COMMA_REAL.
            var reader = await Utils.I(Tables.NEWSMENU, fieldString.Substring(2), valueString.Substring(2), temp3.Substring(2), equalString.Substring(5).Replace(Field.COMMA, Field.COMMA_REAL));
            return DTO.NewsMenu(reader);
        }
        /// <summary>
        /// Validates with CrudAction.Update, then requires exactly one stored row for EntryID and a
        /// matching SysRowVersion, throwing the Forms messages otherwise.
        /// </summary>
        public static async Task<List<NewsMenu>> UpdateNewsMenu(NewsMenu newsMenu)
        {
            await BusinessLogic.ValidateBeforePost(newsMenu, Utils.CrudAction.Update);
            string fieldString = "";
            string valueString = "";
            string equalString = "";
            string temp = "";
            string temp3 = "";
            List<NewsMenu> newsMenuList = new List<NewsMenu>();
            newsMenuList = await NewsMenu(newsMenu.EntryID);
            NewsMenu returnType = new NewsMenu();
            if (newsMenuList == null || newsMenuList.Count != 1)
                throw new Exception(Forms.newsMenuIsNotFoundToSaveChanges);
            returnType = newsMenuList[0];
            if (returnType.SysRowVersion != newsMenu.SysRowVersion)
                throw new Exception(Forms.newsMenuIsChangedToSaveChanges);

            #region MenuName
            // valueString starts with Field.Q rather than a separator, and equalString holds only
            // Field.IS plus the EntryID.
            temp = Utils.valNull(newsMenu.MenuName);
            valueString = valueString + Field.Q + temp;
            equalString = equalString + Field.IS + newsMenu.EntryID.ToString(CultureInfo.InvariantCulture);
            // Only MenuName and ParentFK are listed in fieldString; CreatedBy and the later
            // columns appear only in valueString and temp3.
            fieldString = fieldString + Field.COMMA + Field.MENUNAME;
            temp3 = temp3 + Field.COMMA_REAL + Field.MENUNAME + Field.EQUAL + temp;
            #endregion
            #region ParentFK
            // ParentFK and CreatedBy go through Utils.valNull with false here, whereas NewsMenu
            // passes true.
            temp = Utils.valNull(newsMenu.ParentFK.ToString(), false);
            valueString = valueString + Field.COMMA + temp;
            fieldString = fieldString + Field.COMMA + Field.PARENTFK;
            temp3 = temp3 + Field.COMMA_REAL + Field.PARENTFK + Field.EQUAL + temp;
            #endregion
            #region CreatedBy
            temp = Utils.valNull(newsMenu.CreatedBy.ToString(), false);
            valueString = valueString + Field.COMMA + temp;
            temp3 = temp3 + Field.COMMA_REAL + Field.CREATEDBY + Field.EQUAL + temp;
            #endregion
            #region CreatedOn
            temp = Utils.valNull(Utils.ToDateString(newsMenu.CreatedOn));
            valueString = valueString + Field.COMMA + temp;
            temp3 = temp3 + Field.COMMA_REAL + Field.CREATEDON + Field.EQUAL + temp;
            #endregion
            #region CurrentLogin
            // CurrentLogin is set to 1, IsDeleted to 0 and IsActive to 1, each through
            // Utils.valNull.
            temp = Utils.valNull("1");
            valueString = valueString + Field.COMMA + temp;
            temp3 = temp3 + Field.COMMA_REAL + Field.CURRENTLOGIN + Field.EQUAL + temp;
            #endregion
            #region IsDeleted
            temp = Utils.valNull("0");
            valueString = valueString + Field.COMMA + temp;
            temp3 = temp3 + Field.COMMA_REAL + Field.ISDELETED + Field.EQUAL + temp;
            #endregion
            #region IsActive
            temp = Utils.valNull("1");
            valueString = valueString + Field.COMMA + temp;
            temp3 = temp3 + Field.COMMA_REAL + Field.ISACTIVE + Field.EQUAL + temp;
            #endregion
            // This goes to Utils.I with the same trimming as NewsMenu: two characters off the
            // lists and five off equalString.
            var reader = await Utils.I(Tables.NEWSMENU, fieldString.Substring(2), valueString.Substring(2), temp3.Substring(2), equalString.Substring(5).Replace(Field.COMMA, Field.COMMA_REAL));
            return DTO.NewsMenu(reader);
        }
        #endregion
    }
}
