using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests()
        {
            return DTO.WsTsaRcRequest(await Utils.V(ErpWeb.Services.Models.WsTsaRcRequest.ALL(TextLib._1525, 1, 25)));
        }

        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests(int IDs)
        {
            return DTO.WsTsaRcRequest(await Utils.V(TextLib._2229295 + IDs.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests(string IDs, string Notes)
        {
            int __ID;
            if (IDs.ToLower() != TextLib._1525 && !int.TryParse(IDs, out __ID))
                throw new Exception(TextLib._2229410);
            if (Notes.ToLower() != TextLib._1525 && Notes.Length > 250)
                throw new Exception(TextLib._2229495);
            return DTO.WsTsaRcRequest(await Utils.V(TextLib._2229608 + IDs + TextLib._2229103 + Utils.SingleQuotesExceptNull(Notes)));
        }

        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests(string WhereClause, int Skip, int Take)
        {
            return DTO.WsTsaRcRequest(await Utils.V(ErpWeb.Services.Models.WsTsaRcRequest.ALL(WhereClause, Skip, Take)));
        }

        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests(string WhereClause, string OrderBy, int Top, int Skip, int Take)
        {
            return DTO.WsTsaRcRequest(await Utils.V(ErpWeb.Services.Models.WsTsaRcRequest.ALL(WhereClause, Skip, Take) + TextLib._1493668 + OrderBy + TextLib._1493675 + Top.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsTsaRcRequest>> GetWsTsaRcRequests(string WhereClause, int Skip, int Take, string Columns)
        {
            return DTO.WsTsaRcRequest(await Utils.V(ErpWeb.Services.Models.WsTsaRcRequest.ALL(WhereClause, Skip, Take) + Columns));
        }


        public static async Task<WsTsaRcRequest> DeleteWsTsaRcRequest(WsTsaRcRequest WsTsaRcRequests)
        {
            List<WsTsaRcRequest> lstEntity = null;
            WsTsaRcRequest oEntity = null;
            
            lstEntity = await WsTsaRcRequest(WsTsaRcRequests.EntryID);
            if (lstEntity == null || lstEntity.Count != 1)
                throw new Exception(TextLib._1492669);

            oEntity = lstEntity[0];
            if (oEntity.SysRowVersion != WsTsaRcRequests.SysRowVersion)
                throw new Exception(TextLib._1492740);

            List<Config> lstConfig = null;
            if (WsTsaRcRequests.UpdatedBy.HasValue && oEntity.CreatedBy.HasValue && oEntity.CreatedBy.Value != WsTsaRcRequests.UpdatedBy.Value)
            {
                lstConfig = await DTO.Config(TextLib._14533 + WsTsaRcRequests.UpdatedBy.Value.ToString() + TextLib._14705);
                if (lstConfig == null)
                {
                    List<UserData> __lstUserData = await DTO.UserData(TextLib._393123 + Utils.GetSessionValue(Sessions.UserEntryID, TextLib._1525) + TextLib._16392 + Utils.GetSessionValue(Sessions.SessionID, TextLib._1525) + TextLib._393186 + oEntity.CreatedBy.Value.ToString() + TextLib._16452 + 1.ToString() + TextLib._16477 + 1.ToString());

                    if (__lstUserData != null && __lstUserData.Count > 0 && __lstUserData[0].IsActive && !__lstUserData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(TextLib._1492892 + WsTsaRcRequests.UpdatedBy.Value.ToString() + TextLib._2226 + oEntity.CreatedBy.Value.ToString() + TextLib._1492969, false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == TextLib._1534)
                            throw new Exception(TextLib._1492988);
                    }
                }
            }
            return oEntity;
        }

 		public static async Task<List<WsTsaRcAPI>> CreateWsTsaRcAPI(WsTsaRcAPI WsTsaRcAPIs)
        {
			await BusinessLogic.ValidateBeforePost(WsTsaRcAPIs, Utils.CrudAction.Create);
			
			String s = TextLib._1493896;
            String s1 = TextLib._1493921;
            String s2 = TextLib._1493948;
            String s3 = TextLib._1493992;
            String s4 = TextLib._1522994;

            String ss = Utils.valNull(WsTsaRcAPIs.FunctionName);
            s1 += TextLib._1932021 + ss;
            s3 += TextLib._2226 + ss;
            s += TextLib._1932062;
            s4 += TextLib._1932091 + ss;
            
            ss = Utils.valNull(WsTsaRcAPIs.HttpEndPoint);
            s3 += TextLib._2226 + ss;
            s += TextLib._1932190;
            s4 += TextLib._1932219 + ss;

            ss = Utils.valNull(WsTsaRcAPIs.HttpMethod);
            s3 += TextLib._2226 + ss;
            s += TextLib._1932254;
            s4 += TextLib._1932279 + ss;
            
            ss = Utils.valNull(WsTsaRcAPIs.XmlRoot);
            s3 += TextLib._2226 + ss;
            s += TextLib._1952689;
            s4 += TextLib._1952708 + ss;

            ss = Utils.valNull(WsTsaRcAPIs.XmlRootUser);
            s3 += TextLib._2226 + ss;
            s += TextLib._1961488;
            s4 += TextLib._1961515 + ss;

            ss = Utils.valNull(WsTsaRcAPIs.XmlRootTrans);
            s3 += TextLib._2226 + ss;
            s += TextLib._1961548;
            s4 += TextLib._1961577 + ss;

            ss = Utils.valNull(WsTsaRcAPIs.Notes);
            s3 += TextLib._2226 + ss;
            s += TextLib._1493949;
            s4 += TextLib._1493964 + ss;

            ss = Utils.valNull(WsTsaRcAPIs.HttpResponseEndPoint);
            s3 += TextLib._2226 + ss;
            s += TextLib._1932310;
            s4 += TextLib._1932355 + ss;

            ss = Utils.valNull(WsTsaRcAPIs.CreatedBy.ToString(), true);
            s3 += TextLib._2226 + ss;
            s += TextLib._1492285;
            s4 += TextLib._1492308 + ss;

            ss = Utils.valNull(Utils.ToDateString(WsTsaRcAPIs.CreatedOn));
            s3 += TextLib._2226 + ss;
            s += TextLib._1492337;
            s4 += TextLib._1492360 + ss;

            ss = TextLib._1525; //UpdatedBy
            s3 += TextLib._2226 + ss;
            s += TextLib._1492389;
            s4 += TextLib._1492412 + ss;
            ss = TextLib._1525; //UpdatedOn
            s3 += TextLib._2226 + ss;
            s += TextLib._1492441;
            s4 += TextLib._1492464 + ss;
            ss = TextLib._1534; //IsDeleted
            s3 += TextLib._2226 + ss;
            s += TextLib._1492493;
            s4 += TextLib._1492516 + ss;

            return DTO.WsTsaRcAPI(await Utils.I(TextLib._2229733, s.Substring(2), s3.Substring(2), s4.Substring(2), s1.Substring(5).Replace(TextLib._1492606, TextLib._1492621)));
        }
    }
}
