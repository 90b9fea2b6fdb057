using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #if REPEAT // built in CRUD.ApplicationSubmittedAttachmentType-ApplicationSubmittedItems.cs
        public static async Task<List<ApplicationSubmittedItems>> ApplicationSubmittedItems()
        {
            SqlDataReader ObjR;

            ObjR = await V(Models.ApplicationSubmittedItems.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ApplicationSubmittedItems(ObjR);
        }
        #endif
        public static async Task<List<ApplicationSubmittedItems>> ApplicationSubmittedItems(int pId)
        {
            SqlDataReader ObjR;

            ObjR = await V("SELECT * FROM eRecruitmentSystem.ApplicationSubmittedItems WHERE EntryID = " + pId.ToString(CultureInfo.InvariantCulture));
            return DTO.ApplicationSubmittedItems(ObjR);
        }
        public static async Task<List<ApplicationSubmittedItems>> ApplicationSubmittedItems(string pField, string pSearch, int pPage, int pLength)
        {
            SqlDataReader ObjR;

            if (pField.ToLower() != "0") {
                if (!int.TryParse(pField, out int myInt)) throw new System.Exception("Parameter cannot be null: Application_Status");
            }
            if (pSearch.ToLower() != "0" && !int.TryParse(pSearch, out int mySearch)) throw new System.Exception("Parameter cannot be null: User_Created");
            ObjR = await V("SELECT * FROM ApplicationSubmitted WHERE Application_Status = " + pField + " AND User_Created = " + pSearch);
            return DTO.ApplicationSubmittedItems(ObjR);
        }
        public static async Task<List<ApplicationSubmittedItems>> ApplicationSubmittedItems(string pSearch, int pPage, int pLength)
        {
            SqlDataReader ObjR;

            ObjR = await V(Models.ApplicationSubmittedItems.ALL(pSearch, pPage, pLength));
            return DTO.ApplicationSubmittedItems(ObjR);
        }
        public static async Task<List<ApplicationSubmittedItems>> ApplicationSubmittedItems(string pSearch, string pField, int pValue, int pPage, int pLength)
        {
            SqlDataReader ObjR;

            if (!IsColumnName(pField)) throw new ArgumentException("Invalid column name.", nameof(pField));
            ObjR = await V(Models.ApplicationSubmittedItems.ALL(pSearch, pPage, pLength) + " AND " + pField + " = " + pValue.ToString(CultureInfo.InvariantCulture));
            return DTO.ApplicationSubmittedItems(ObjR);
        }
        public static async Task<List<ApplicationSubmittedItems>> ApplicationSubmittedItems(string pSearch, int pPage, int pLength, string pWhere)
        {
            if (!IsFilterCondition(pWhere)) throw new Exception("Invalid filter");
            SqlDataReader ObjR;

            ObjR = await V(Models.ApplicationSubmittedItems.ALL(pSearch, pPage, pLength) + pWhere);
            return DTO.ApplicationSubmittedItems(ObjR);
        }

		#region "ApplicationProcessing"
        public static async Task<List<ApplicationSubmittedProcessing>> ApplicationSubmittedProcessing(ApplicationSubmittedProcessing pObj)
        {
            string fld, val, param, pFK, sqlWhere; 
            SqlDataReader ObjR;


		            await BusinessLogic.ValidateBeforePost(pObj, CrudAction.Create);
            fld = "";
            val = "";
            param = "";
            sqlWhere = "";
            pFK = valNull(pObj.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere = sqlWhere + " AND ApplicationSubmittedFK=" + pFK;
            fld = fld + ", ApplicationSubmittedFK";
            val = val + ", " + pFK;
            param += ", ApplicationSubmittedFK=" + pFK;
            pFK = valNull(pObj.ApplicationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere = sqlWhere + " AND ApplicationProcessingActionFK=" + pFK;
            fld = fld + ", ApplicationProcessingActionFK";
            val = val + ", " + pFK;
            param += ", ApplicationProcessingActionFK=" + pFK;
            pFK = valNull(pObj.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere = sqlWhere + " AND ActionBy=" + pFK;
            fld = fld + ", ActionBy";
            val = val + ", " + pFK;
            param += ", ActionBy=" + pFK;
            pFK = valNull(Utils.ToDateString(pObj.DateStarted));
            sqlWhere = sqlWhere + " AND DateStarted=" + pFK;
            fld = fld + ", DateStarted";
            val = val + ", " + pFK;
            param += ", DateStarted=" + pFK;
            pFK = valNull(Utils.ToDateString(pObj.DateCompleted));
            fld = fld + ", DateCompleted";
            val = val + ", " + pFK;
            param += ", DateCompleted=" + pFK;
            pFK = valNull(pObj.Notes);
            fld = fld + ", Notes";
            val = val + ", " + pFK;
            param += ", Notes=" + pFK;
            pFK = valNull(pObj.CreatedBy.ToString(), true);
            fld = fld + ", CreatedBy";
            val = val + ", " + pFK;
            param += ", CreatedBy=" + pFK;
            pFK = valNull(Utils.ToDateString(pObj.CreatedOn));
            fld = fld + ", CreatedOn";
            val = val + ", " + pFK;
            param += ", CreatedOn=" + pFK;
            pFK = "0";
            fld = fld + ", UpdatedBy";
            val = val + ", " + pFK;
            param += ", UpdatedBy=" + pFK;
            pFK = "0";
            fld = fld + ", UpdatedOn";
            val = val + ", " + pFK;
            param += ", UpdatedOn=" + pFK;
            pFK = "0";
            fld = fld + ", IsDeleted";
            val = val + ", " + pFK;
            param += ", IsDeleted=" + pFK;
            ObjR = await I("tbApplicationSubmittedProcessing", fld.Substring(2), val.Substring(2), param.Substring(2), sqlWhere.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.ApplicationSubmittedProcessing(ObjR);
        }
        public static async Task<List<ApplicationSubmittedProcessing>> ApplicationSubmittedProcessing(ApplicationSubmittedProcessing pObj, int pOldID)
        {
            string fld, pFK, pFKOld, sqlWhere; 
            ApplicationSubmittedProcessing pOldObj;
            SqlDataReader ObjR;

            await BusinessLogic.ValidateBeforePost(pObj, CrudAction.Edit);
            fld = "";
            sqlWhere = "";
            pOldObj = await GetApplicationSubmittedProcessingForChange(pObj);
            pFK = valNull(pObj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere = sqlWhere + " AND EntryID=" + pFK;
            pFK = valNull(pObj.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            pFKOld = valNull(pOldObj.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            if (pFK != pFKOld) {
                fld = fld + ", ApplicationSubmittedFK=" + pFK;
            }
            pFK = valNull(pObj.ApplicationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            pFKOld = valNull(pOldObj.ApplicationProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (pFK != pFKOld) {
                fld = fld + ", ApplicationProcessingActionFK=" + pFK;
            }
            pFK = valNull(pObj.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            pFKOld = valNull(pOldObj.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (pFK != pFKOld) {
                fld = fld + ", ActionBy=" + pFK;
            }
            pFK = valNull(Utils.ToDateString(pObj.DateStarted));
            pFKOld = valNull(Utils.ToDateString(pOldObj.DateStarted));
            if (pFK != pFKOld) {
                fld = fld + ", DateStarted=" + pFK;
            }
            pFK = valNull(Utils.ToDateString(pObj.DateCompleted));
            pFKOld = valNull(Utils.ToDateString(pOldObj.DateCompleted));
            if (pFK != pFKOld) {
                fld = fld + ", DateCompleted=" + pFK;
            }
            pFK = valNull(pObj.Notes);
            pFKOld = valNull(pOldObj.Notes);
            if (pFK != pFKOld) {
                fld = fld + ", Notes=" + pFK;
            }
            pFK = valNull(pObj.UpdatedBy.ToString(), true);
            pFKOld = valNull(pOldObj.UpdatedBy.ToString(), true);
            if (pFK != pFKOld) {
                fld = fld + ", UpdatedBy=" + pFK;
            }
            pFK = valNull(Utils.ToDateString(pObj.UpdatedOn));
            pFKOld = valNull(Utils.ToDateString(pOldObj.UpdatedOn));
            if (pFK != pFKOld) {
                fld = fld + ", UpdatedOn=" + pFK;
            }
            pFK = valNull(pObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            pFKOld = valNull(pOldObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (pFK != pFKOld) {
                fld = fld + ", IsDeleted=" + pFK;
            }
            if (fld == "") return null;
            ObjR = await K("tbApplicationSubmittedProcessing", fld.Substring(2), sqlWhere.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.ApplicationSubmittedProcessing(ObjR);

        }
        #endregion
	}
}
