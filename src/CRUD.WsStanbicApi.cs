using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region SAVE
        #region MyRegion
        public static async Task<List<WsStanbicApi>> WsStanbicApi(WsStanbicApi WsStanbicApi)
        {
            await BusinessLogic.ValidateBeforePost(WsStanbicApi, Utils.CrudAction.Create);
            #region Audit Start
            string AuditH = "", AuditK = "", AuditV = "", AuditR = "";
            string myValue;
            myValue = Utils.valNull(WsStanbicApi.FunctionName);
            // FunctionName is the only field written to AuditK, so the key condition is "WHERE
            // FunctionName =" followed by its value.
            AuditK = AuditK + "WHERE FunctionName = " + myValue;
            AuditH = AuditH + ",FunctionName";
            AuditV = AuditV + "," + myValue;
            AuditR = AuditR + ",FunctionName = " + myValue;
            myValue = Utils.valNull(WsStanbicApi.HttpEndPoint);
            AuditH = AuditH + ",HttpEndPoint";
            AuditV = AuditV + "," + myValue;
            AuditR = AuditR + ",HttpEndPoint = " + myValue;
            myValue = Utils.valNull(WsStanbicApi.HttpMethod);
            AuditH = AuditH + ",HttpMethod";
            AuditV = AuditV + "," + myValue;
            AuditR = AuditR + ",HttpMethod = " + myValue;
            myValue = Utils.valNull(WsStanbicApi.XmlRoot);
            AuditH = AuditH + ",XmlRoot";
            AuditV = AuditV + "," + myValue;
            AuditR = AuditR + ",XmlRoot = " + myValue;
            myValue = Utils.valNull(WsStanbicApi.XmlRootHdr);
            AuditH = AuditH + ",XmlRootHdr";
            AuditV = AuditV + "," + myValue;
            AuditR = AuditR + ",XmlRootHdr = " + myValue;
            myValue = Utils.valNull(WsStanbicApi.XmlRootIn);
            AuditH = AuditH + ",XmlRootIn";
            AuditV = AuditV + "," + myValue;
            AuditR = AuditR + ",XmlRootIn = " + myValue;
            myValue = Utils.valNull(WsStanbicApi.XmlRootOut);
            AuditH = AuditH + ",XmlRootOut";
            AuditV = AuditV + "," + myValue;
            AuditR = AuditR + ",XmlRootOut = " + myValue;
            myValue = Utils.valNull(WsStanbicApi.Notes);
            AuditH = AuditH + ",Notes";
            AuditV = AuditV + "," + myValue;
            AuditR = AuditR + ",Notes = " + myValue;
            myValue = Utils.valNull(WsStanbicApi.HttpResponseEndPoint);
            AuditH = AuditH + ",HttpResponseEndPoint";
            AuditV = AuditV + "," + myValue;
            AuditR = AuditR + ",HttpResponseEndPoint = " + myValue;
            // CreatedBy is nullable, so an unset value becomes an empty string before valNull.
            myValue = Utils.valNull(WsStanbicApi.CreatedBy.ToString(), true);
            AuditH = AuditH + ",CreatedBy";
            AuditV = AuditV + ","+ myValue;
            AuditR = AuditR + ",CreatedBy = "+ myValue;
            myValue = Utils.valNull(Utils.ToDateString(WsStanbicApi.CreatedOn));
            AuditH = AuditH + ",CreatedOn";
            AuditV = AuditV + "," + myValue;
            AuditR = AuditR + ",CreatedOn = " + myValue;
            // UpdatedBy and UpdatedOn are always sent as NULL, and IsDeleted as False, whatever
            // the incoming object holds. So the insert carries no updater and is not marked
            // deleted.
            myValue = "NULL";
            AuditH = AuditH + ",UpdatedBy";
            AuditV = AuditV + "," + myValue + "";
            AuditR = AuditR + ",UpdatedBy = " + myValue;
            myValue = "NULL";
            AuditH = AuditH + ",UpdatedOn";
            AuditV = AuditV + "," + myValue + "";
            AuditR = AuditR + ",UpdatedOn = " + myValue;
            myValue = "False";
            AuditH = AuditH + ",IsDeleted";
            AuditV = AuditV + "," + myValue + "";
            AuditR = AuditR + ",IsDeleted = " + myValue;
            #endregion

            // Substring(1) drops the leading comma from the first three strings.
            // AuditK.Substring(5) drops "WHERE", leaving " FunctionName = " followed by the value,
            // with any "AND" text removed.
            SqlDataReader sdr = await Utils.I("Spu_WsStanbicApi_Save", AuditH.Substring(1), AuditV.Substring(1), AuditR.Substring(1), AuditK.Substring(5).Replace("AND", ""));

            return DTO.WsStanbicApi(sdr);
            #endregion
        }

        #endregion
    }
}
