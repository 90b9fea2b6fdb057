using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<CorporateIdentificationAttachmentType> ValidateIdentificationAttachmentType(CorporateIdentificationAttachmentType obj)
        {
            List<CorporateIdentificationAttachmentType> dt = await CRUD.CorporateIdentificationAttachmentType(obj.EntryID);
            if (dt == null || dt.Count != 1) throw new Exception("Related dependency record is not found.");
            else
            {
                CorporateIdentificationAttachmentType dr = dt[0];
                if (dr.SysRowVersion != obj.SysRowVersion) throw new Exception("You are editing an old version of this record.");
                
                if (obj.UpdatedBy != null && dr.CreatedBy != null && dr.CreatedBy.Value != obj.UpdatedBy.Value)
                {
                    List<Config> cfg = await DTO.Config("select Value from [Config] Where ConfigKey = 'Post_Records_with_Last_Modification_Credential_Assigned_to_User_ID' AND Value = '" + obj.UpdatedBy.Value.ToString() + "'");
                    if (cfg == null || cfg.Count == 0)
                    {
                        List<UserData> udr = await DTO.UserData("select * from [v_UserData] where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + " AND CreatedBy = " + dr.CreatedBy.Value.ToString() + " AND CanWrite = " + 1.ToString() + " AND IsActive = " + 1.ToString());
                        
                        if (udr != null && udr.Count > 0 && udr[0].IsActive == true && udr[0].IsDeleted == false)
                        {
                            DataTable dt2 = await Utils.GetDTAsync("select case when Exists(select EntryID from dbo.Entry where EntryID in (" + obj.UpdatedBy.Value.ToString() + ", " + dr.CreatedBy.Value.ToString() + ") and [UserFK] = 2) then 1 else 0 end", false, "", "");
                            if (dt2 == null || dt2.Rows.Count == 0 || dt2.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to edit this record.");
                        }
                    }
                }

                return dr;
            }
        }
                    
        public static async Task<List<CorporateIdentificationAttachmentType>> GetCorporateIdentificationAttachmentTypeAllP()
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CorporateIdentificationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CorporateIdentificationAttachmentType(sdr);
        }

        public static async Task<List<CorporateIdentificationAttachmentType>> GetCorporateIdentificationAttachmentTypeAllP(int CorporateFK)
        {
            SqlDataReader sdr = await Utils.V("select * from [v_CorporateIdentificationAttachmentType] Where CorporateFK = " + CorporateFK.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateIdentificationAttachmentType(sdr);
        }

        public static async Task<List<CorporateIdentificationAttachmentType>> GetCorporateIdentificationAttachmentTypeSearch(string SearchKey)
        {
            if (SearchKey.ToLower() != "null" && SearchKey.Length > 150) throw new Exception("SearchKey is very long.");
            SqlDataReader sdr = await Utils.V("select * from [v_CorporateIdentificationAttachmentType] Where CAST(EntryID AS NVARCHAR(50))" + (SearchKey.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(SearchKey)));
            return DTO.CorporateIdentificationAttachmentType(sdr);
        }

        public static async Task<List<CorporateIdentificationAttachmentType>> GetCorporateIdentificationAttachmentTypeAll(string SearchKey, int SkipRows, int FetchNextRows)
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CorporateIdentificationAttachmentType.ALL(SearchKey, SkipRows, FetchNextRows));
            return DTO.CorporateIdentificationAttachmentType(sdr);
        }
                            
        public static async Task<List<CorporateIdentificationAttachmentType>> GetCorporateIdentificationAttachmentTypeAll(string SearchKey, int SkipRows, int FetchNextRows, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CorporateIdentificationAttachmentType.ALL(SearchKey, SkipRows, FetchNextRows) + Filter);
            return DTO.CorporateIdentificationAttachmentType(sdr);
        }

        public static async Task<List<CorporateIdentificationAttachmentType>> GetCorporateIdentificationAttachmentTypeAll(string SearchKey, string FilterColumn, int FilterValue, int SkipRows, int FetchNextRows)
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.CorporateIdentificationAttachmentType.ALL(SearchKey, SkipRows, FetchNextRows) + " AND " + QuoteColumnName(FilterColumn) + " = " + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateIdentificationAttachmentType(sdr);
        }

        #if REPEAT // built in CRUD.BuildingType-DataPlan.cs
        private static string QuoteColumnName(string columnName)
        {
            return "[" + (columnName ?? "").Replace("]", "]]") + "]";
        }
        #endif
          
        public static async Task<List<CorporateIndustryClassification>> ValidateBeforePost(CorporateIndustryClassification obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            string S = "";
            string W = "";
            string Ex = "";
            string L = "";
            string P = "";

            Ex = Utils.valNull(obj.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            S += ", [CorporateFK]";
            W += " AND [CorporateFK] = " + Ex;
            L += ", " + Ex;
            P += "\r\n" + "[CorporateFK]" + " = " + Ex;

            Ex = Utils.valNull(obj.IndustryClassificationFK.ToString(CultureInfo.InvariantCulture), true);
            S += ", [IndustryClassificationFK]";
            W += " AND [IndustryClassificationFK] = " + Ex;
            L += ", " + Ex;
            P += "\r\n" + "[IndustryClassificationFK]" + " = " + Ex;

                        
            Ex = Utils.valNull(obj.CreatedBy.ToString(), true);
            S += ", [CreatedBy]";
            L += ", " + Ex;
            P += "\r\n" + "[CreatedBy]" + " = " + Ex;
 
                        
            Ex = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            S += ", [CreatedOn]";
            L += ", " + Ex;
            P += "\r\n" + "[CreatedOn]" + " = " + Ex;
 
                        
            Ex = "null";
            S += ", [UpdatedBy]";
            L += ", " + Ex;
            P += "\r\n" + "[UpdatedBy]" + " = " + Ex;

                        
            Ex = "null";
            S += ", [UpdatedOn]";
            L += ", " + Ex;
            P += "\r\n" + "[UpdatedOn]" + " = " + Ex;

                        
            Ex = "0";
            S += ", [IsDeleted]";
            L += ", " + Ex;
            P += "\r\n" + "[IsDeleted]" + " = " + Ex;

            SqlDataReader sdr = await MyCode.Utils.I(@"[CorporateIndustryClassification]", S.Substring(2), L.Substring(2), P.Substring(2), W.Substring(5).Replace("AND", "OR"));
            return DTO.CorporateIndustryClassification(sdr);
        }

        public static async Task<List<CorporateIndustryClassification>> ValidateBeforeEdit(CorporateIndustryClassification obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            string P = ""; 
            string W = "";
            string Ex = "";
         
            CorporateIndustryClassification origObj = await CRUD.ValidateBeforeDelete(obj);

            Ex = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            W += " AND [EntryID] = " + Ex;


            string CorporateFK = Utils.valNull(obj.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
            string newIdCorporateFK = Utils.valNull(origObj.CorporateFK.ToString(CultureInfo.InvariantCulture), true);

            if (CorporateFK != newIdCorporateFK) P += "\r\n" + "[CorporateFK]" + " = " + CorporateFK;

            string IndustryClassificationFK = Utils.valNull(obj.IndustryClassificationFK.ToString(CultureInfo.InvariantCulture), true);
            string newIdIndustryClassificationFK = Utils.valNull(origObj.IndustryClassificationFK.ToString(CultureInfo.InvariantCulture), true);

            if (IndustryClassificationFK != newIdIndustryClassificationFK) P += "\r\n" + "[IndustryClassificationFK]" + " = " + IndustryClassificationFK;

            
            string UpdatedBy = Utils.valNull(obj.UpdatedBy.ToString(), true);
            string newIdUpdatedBy = Utils.valNull(origObj.UpdatedBy.ToString(), true);

            if (UpdatedBy != newIdUpdatedBy) P += "\r\n" + "[UpdatedBy]" + " = " + UpdatedBy;

            
            string UpdatedOn = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
            string newIdUpdatedOn = Utils.valNull(Utils.ToDateString(origObj.UpdatedOn));

            if (UpdatedOn != newIdUpdatedOn) P += "\r\n" + "[UpdatedOn]" + " = " + UpdatedOn;

                        
            string IsDeleted = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string newIdIsDeleted = Utils.valNull(origObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (IsDeleted != newIdIsDeleted) P += "\r\n" + "[IsDeleted]" + " = " + IsDeleted;

            if (P == "") return null;
            
            SqlDataReader sdr = await MyCode.Utils.K(@"[CorporateIndustryClassification]", P.Substring(2), W.Substring(5).Replace("AND", "OR"));
            return DTO.CorporateIndustryClassification(sdr);
        }

        public static async Task<List<CorporateIdentificationAttachmentType>> CorporateIdentificationAttachmentType(int EntryID)
        {
            return DTO.CorporateIdentificationAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbCorporateIdentificationAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
