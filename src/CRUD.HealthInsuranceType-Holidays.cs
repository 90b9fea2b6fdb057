using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Security.Policy;
using static ErpWeb.Services.MyCode.Utils;
using System.Reflection.Emit;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region HealthInsuranceType

        #region Create Instance
        public static async Task<List<HealthInsuranceType>> HealthInsuranceType()
        {
            SqlDataReader dr;
            //The Executer create an Sql Command using the given Qry , the parameters , setTimeOut and Execute it .
            dr = await Utils.V(Models.HealthInsuranceType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HealthInsuranceType(dr);
        }

        public static async Task<List<HealthInsuranceType>> HealthInsuranceType(int ID)
        {
            string Q = "EXEC ERP.GetHealthInsuranceTypes @EntryID=" + ID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader dr = await Utils.V(Q);
            return DTO.HealthInsuranceType(dr);
        }

        public static async Task<List<HealthInsuranceType>> HealthInsuranceType(string Q)
        {
            if (Q.ToLower() != "" && Q.Length > 150)
                throw new Exception("Invalid query string.");

            SqlDataReader dr;
            dr = await Utils.V("EXEC ERP.GetHealthInsuranceTypes @FILTER=" + Utils.SingleQuotesExceptNull(Q));
            return DTO.HealthInsuranceType(dr);
        }

        public static async Task<List<HealthInsuranceType>> HealthInsuranceType(string _FilterText, int _iPage, int _itemsPerPage)
        {
            SqlDataReader dr;
            //The Executer create an Sql Command using the given Qry , the parameters , setTimeOut and Execute it .
            dr = await Utils.V(Models.HealthInsuranceType.ALL(_FilterText, _iPage, _itemsPerPage));
            return DTO.HealthInsuranceType(dr);
        }

        public static async Task<List<HealthInsuranceType>> HealthInsuranceType(string _Filter, string _FieldName, int _FieldValue, int _iPage, int _itemsPerPage)
        {
            SqlDataReader dr;
            //The Executer create an Sql Command using the given Qry , the parameters , setTimeOut and Execute it .
            dr = await Utils.V(Models.HealthInsuranceType.ALL(_Filter, _iPage, _itemsPerPage) + " AND _1." + QuoteColumnName(_FieldName) + " =" + _FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.HealthInsuranceType(dr);
        }

        #if REPEAT // built in CRUD.BuildingType-DataPlan.cs
        private static string QuoteColumnName(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Invalid field name.");
            string n = name.Trim();
            if (n.Length > 1 && n[0] == '[' && n[n.Length - 1] == ']')
                n = n.Substring(1, n.Length - 2).Replace("]]", "]");
            if (n.Length == 0 || n.Length > 128)
                throw new ArgumentException("Invalid field name.");
            return "[" + n.Replace("]", "]]") + "]";
        }
        #endif

        public static async Task<List<HealthInsuranceType>> HealthInsuranceType(string _Filter, int _iPage, int _itemsPerPage, string _Where)
        {
            if (!IsFilterCondition(_Where)) throw new Exception("Invalid filter");
            SqlDataReader dr;
            //The Executer create an Sql Command using the given Qry , the parameters , setTimeOut and Execute it .
            dr = await Utils.V(Models.HealthInsuranceType.ALL(_Filter, _iPage, _itemsPerPage) + _Where);
            return DTO.HealthInsuranceType(dr);
        }

        #endregion Create Instance


        #region Update
        public static async Task<HealthInsuranceType> UpdateHealthInsuranceType(HealthInsuranceType C)
        {
            var L = await HealthInsuranceType(C.EntryID);
            if (L == null || L.Count != 1) throw new Exception("Record not found.");
            HealthInsuranceType O = L[0];
            if (O.SysRowVersion != C.SysRowVersion) { throw new Exception("Record has been modified by another user."); }

            if (C.UpdatedBy != null && O.CreatedBy != null && O.CreatedBy.Value != C.UpdatedBy.Value)
            {
                var users = await Models.DTO.Config("select s.*,PageName,ItemName,CaptionName,ctl.ID as LTCaptionID,ct.ID as TypeID,DefaultValue,MaxLength,Validation,s.[Priority] as [SPriority] from users.Config s where Config=" + C.UpdatedBy.Value.ToString() + "");

                if (users != null && users.Count > 0)
                {
                    return O;
                }

                List<UserData> l = await Models.DTO.UserData("SELECT TOP 0 999999" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AS U_ID," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " AS U_SESSION," + O.CreatedBy.Value.ToString() + " AS temp_User_ID,IsNewUser=" + 1.ToString() + ",IsOtherWorking=" + 1.ToString());
                if (l != null && l.Count > 0 && l[0].IsActive && !l[0].IsDeleted)
                {
                    DataTable _UDT = await Utils.GetDTAsync("SELECT Active FROM users.Users WHERE ID=" + C.UpdatedBy.Value.ToString() + " OR ID=" + O.CreatedBy.Value.ToString() + "");
                    if (_UDT == null || _UDT.Rows.Count == 0 || _UDT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("There are Nullable Values so you cannot update");
                    }
                    _UDT = null;
                }
                users = null; l = null;
            }
            return O;
        }
        #endregion Update


        #region Delete

        public async static Task<int> DeleteHealthInsuranceType(HealthInsuranceType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            string L = "";
            string sTemp = "";

            HealthInsuranceType O = await UpdateHealthInsuranceType(C);

            sTemp = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sTemp))
                sTemp = "";
            L = L + " AND EntryID=" + sTemp;

            return await Utils.M("ERP.HealthInsuranceType", L.Substring(5).Replace("[(]", ""));
        }
        #endregion Delete
         #endregion

        #region Holidays

        #region Create 

        public async static Task<List<Holidays>> CreateHolidays(Holidays C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            string sColumns, L, sTemp, sValues, sColumnValues;
            sColumns = ""; L = ""; sTemp = ""; sValues = ""; sColumnValues = "";

            sTemp = Utils.valNull(Utils.ToDateString(C.Holiday));
            sValues = sValues + ", " + sTemp; sColumns += ", Holiday"; sColumnValues = sColumnValues + ", Holiday=" + sTemp;

            sTemp = Utils.valNull(C.Notes);
            L = L + " AND Notes=" + sTemp;
            sValues = sValues + ", " + sTemp; sColumns += ", Notes"; sColumnValues = sColumnValues + ", Notes=" + sTemp;

            sTemp = Utils.valNull(C.IsRecurring.ToString(CultureInfo.InvariantCulture), true);
            sValues = sValues + ", " + sTemp; sColumns += ", IsRecurring"; sColumnValues = sColumnValues + ", IsRecurring=" + sTemp;

            sTemp = Utils.valNull(C.CreatedBy.ToString(), true);
            sValues = sValues + ", " + sTemp; sColumns += ", CreatedBy"; sColumnValues = sColumnValues + ", CreatedBy=" + sTemp;

            sTemp = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            sValues = sValues + ", " + sTemp; sColumns += ", CreatedOn"; sColumnValues = sColumnValues + ", CreatedOn=" + sTemp;

            sTemp = "null";
            sValues = sValues + ", " + sTemp; sColumns += ", UpdatedBy"; sColumnValues = sColumnValues + ", UpdatedBy=" + sTemp;

            sTemp = "null";
            sValues = sValues + ", " + sTemp; sColumns += ", UpdatedOn"; sColumnValues = sColumnValues + ", UpdatedOn=" + sTemp;

            sTemp = "0";
            sValues = sValues + ", " + sTemp; sColumns += ", IsDeleted"; sColumnValues = sColumnValues + ", IsDeleted=" + sTemp;

            SqlDataReader dr = await Utils.I("ERP.NationalHolidays", sColumns.Substring(2),
                                        sValues.Substring(2)
                                        , sColumnValues.Substring(2)
                                        , L.Substring(5).Replace("[(]", ""));
            return DTO.Holidays(dr);
        }
        #endregion Create

        #endregion
    }
}
