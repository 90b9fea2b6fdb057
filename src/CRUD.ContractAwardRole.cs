namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Data;
    using System.Data.SqlClient;
    using ErpWeb.Services.MyCode;
    using System.Globalization;
    public partial class CRUD
    {
        public static async Task<List<ContractAwardRole>> Load()
        {
            return DTO.ContractAwardRole(await Utils.V(ErpWeb.Services.Models.ContractAwardRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<ContractAwardRole>> LoadByOrg(string strOrg)
        {
            if ((strOrg.ToLower() != "all") && (strOrg.Length > 250))
            {
                throw new Exception("strOrg is too large. Value cannot be greater than 250 characters in LoadByOrg");
            }

            return DTO.ContractAwardRole(await Utils.V(Engine.ContractAwardRoleSelect + " where Org=" + Utils.SingleQuotesExceptNull(strOrg)));
        }

        public static async Task<List<ContractAwardRole>> ContractAwardRole(int intID)
        {
            return DTO.ContractAwardRole(await Utils.V(Engine.ContractAwardRoleSelect + " where ContractAwardRoleID=" + intID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ContractAwardRole>> LoadByAttr(string strWhere,int SkipRecords,int MaxRecords)
        {
            return DTO.ContractAwardRole(await Utils.V(ErpWeb.Services.Models.ContractAwardRole.ALL(strWhere,SkipRecords,MaxRecords)));
        }
        
        public static async Task<List<ContractAwardRole>> Add(ContractAwardRole oModel)
        {
            await BusinessLogic.ValidateBeforePost(oModel ,Utils.CrudAction.Create);
            string strName = "";
            string strWhere = "";
            string strValue = "";
            string strValues = "";
            string strPairs = "";

                strValue = Utils.valNull(oModel.ContractAwardRoleName);
                strWhere = strWhere + " and ContractAwardRoleName=" + strValue;
                strValues = strValues + ", " + strValue;
                strName += ", ContractAwardRoleName";
                strPairs = strPairs + ", ContractAwardRoleName=" + strValue;

                strValue = Utils.valNull(oModel.CreatedBy.ToString(),true);
                strValues = strValues + ", " + strValue;
                strName += ", CreatedBy";
                strPairs = strPairs + ", CreatedBy=" + strValue;

                strValue = Utils.valNull(Utils.ToDateString(oModel.CreatedOn));
                strValues = strValues + ", " + strValue;
                strName += ", CreatedOn";
                strPairs = strPairs + ", CreatedOn=" + strValue;

                strValue = "null";
                strValues = strValues + ", " + strValue;
                strName += ", UpdatedBy";
                strPairs = strPairs + ", UpdatedBy=" + strValue;

                strValue = "null";
                strValues = strValues + ", " + strValue;
                strName += ", UpdatedOn";
                strPairs = strPairs + ", UpdatedOn=" + strValue;

                strValue = "0";
                strValues = strValues + ", " + strValue;
                strName += ", IsDeleted";
                strPairs = strPairs + ", IsDeleted=" + strValue;

            return DTO.ContractAwardRole(await Utils.I("ContractAwardRole", strName.Substring(2), strValues.Substring(2), strPairs.Substring(2), strWhere.Substring(5).Replace(",","&")));
        }
        
        #if REPEAT // built in CRUD.ContractAwardMilestone-ContractAwardRole.cs
        public static async Task<List<ContractAwardRole>> Edit(ContractAwardRole oModel)
        {
            await BusinessLogic.ValidateBeforePost(oModel ,Utils.CrudAction.Edit);
            string strValue = "";
            string strError = "";
            string strName = "";
            string strWhere = "";
            ContractAwardRole oCtrl = await ContractAwardRoleCheck(oModel);

                strValue = Utils.valNull(oModel.EntryID.ToString(CultureInfo.InvariantCulture), true);
                strWhere = strWhere + " and ContractAwardRoleID=" + strValue;

                strValue = Utils.valNull(oModel.ContractAwardRoleName);
                if (strValue != Utils.valNull(oCtrl.ContractAwardRoleName)) strError = strError + ", ContractAwardRoleName=" + strValue;

                strValue = Utils.valNull(oModel.UpdatedBy.ToString(),true);
                if (strValue != Utils.valNull(oCtrl.UpdatedBy.ToString(),true)) strError = strError + ", UpdatedBy=" + strValue;

                strValue = Utils.valNull(Utils.ToDateString(oModel.UpdatedOn));
                if (strValue != Utils.valNull(Utils.ToDateString(oCtrl.UpdatedOn))) strError = strError + ", UpdatedOn=" + strValue;

                strValue = Utils.valNull(oModel.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
                strName = Utils.valNull(oCtrl.IsDeleted.ToString(CultureInfo.InvariantCulture),true);
                if (strValue != strName) strError = strError + ", IsDeleted=" + strValue;

            if (strError == "") return null;
            
            return DTO.ContractAwardRole(await Utils.K("ContractAwardRole", strError.Substring(2), strWhere.Substring(5).Replace(",","&")));

        }
        #endif
        
        private static async Task<ContractAwardRole> ContractAwardRoleCheck(ContractAwardRole oModel)
        {
            List<ContractAwardRole> LST = null;
            ContractAwardRole o = null;
            LST = await ContractAwardRole(oModel.EntryID);
            if (LST == null || LST.Count != 1) throw new Exception("Cannot load ContractAwardRole");
            o = LST[0];
            if (o.SysRowVersion != oModel.SysRowVersion) throw new Exception("Fatal Error!, Someone may have updated this record while you were editing it");
            if (oModel.UpdatedBy != null && o.CreatedBy != null && o.CreatedBy.Value != oModel.UpdatedBy.Value)
            {
                List<Config> ls = await DTO.Config("SELECT [BooleanValue] from Configuration WHERE IsActive=1 and IsDeleted=0 and SecondaryEntryID=116 and EntityEntryID=" + oModel.UpdatedBy.Value.ToString() + " and Code='SOD' and ConfigCategoryID=1014");
                if (ls != null && ls.Count > 0) return o;

                List<UserData> ud = await DTO.UserData("SELECT UserEntryID,IsActive,IsDeleted from [User]" + " WHERE UserEntryID=" +
                    Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID=" +
                    Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " and UserEntryID<>" + o.CreatedBy.Value.ToString() + " and 1=" + 1.ToString() +
                    " and 1=" + 1.ToString());

                if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT UserEntryID,IsActive,IsDeleted from [User]" + " WHERE UserEntryID=" + oModel.UpdatedBy.Value.ToString() +
                    " and UserEntryID<>" + o.CreatedBy.Value.ToString() + " and SecondaryEntryID=" + ConstantsCore.ContractAwardRoleID, false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || (dt.Rows[0][0].ToString() == "0")) throw new Exception("SECURITY!, update denied");
                    dt = null;
                }

            }
            return o;
        }

        
        public static async Task<int> Delete(ContractAwardRole oModel)
        {
            await BusinessLogic.ValidateBeforePost(oModel ,Utils.CrudAction.Delete);
            string strWhere = "";
            string strValue = "";
            ContractAwardRole oCtrl = await ContractAwardRoleCheck(oModel);
            
            strValue = oModel.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue)) strValue = "";
            strWhere = strWhere + " and ContractAwardRoleID=" + strValue;

            return await Utils.M("ContractAwardRole", strWhere.Substring(5).Replace(",","&"));
        }

    }
}
