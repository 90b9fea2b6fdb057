/*
 * Reads PaymentGateway records and creates, edits and deletes WsElvedorApi records for the CRUD
 * class. Reads either build query text from PaymentGateway.ALL with optional appended filters, or
 * issue an EXEC of a stored procedure, and map the Utils.V reader through DTO.PaymentGateway.
 * Writes await BusinessLogic.ValidateBeforePost first. Edit and Delete then await
 * ValidateWsElvedorApiUpdate before composing a changed-column list for Utils.K or an EntryID
 * fragment for Utils.M. Create grows parallel column, value and log strings for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Instance method, unlike getApiById. It uses an empty keyword with the default page
        /// number and size.
        /// </summary>
        public async Task<List<PaymentGateway>> getAll()   // associate values from a database object.
        {
            SqlDataReader rs=await Utils.V(PaymentGateway.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<PaymentGateway> PaymentGatewayList=DTO.PaymentGateway(rs);
            return PaymentGatewayList;
        }

        /// <summary>
        /// Static because doConfirmPaymentGateway calls it to reread a record; that caller requires
        /// exactly one row back for an existing ID.
        /// </summary>
        public static async Task<List<PaymentGateway>> getApiById(int id)   // associate values from a database object.
        {
            SqlDataReader rs=await Utils.V("EXEC [dbo].[usp_tblPaymentGateway_SelectById] "+id.ToString(CultureInfo.InvariantCulture));
            List<PaymentGateway> PaymentGatewayList=DTO.PaymentGateway(rs);
            return PaymentGatewayList;
        }

        public async Task<List<PaymentGateway>> getApiByLike(string keyword)   // associate values from a database object.
        {
            // The same 150-character limit as the PaymentChannel search: longer keywords throw
            // unless the keyword is "null" in any letter case.
            if (keyword.ToLower() != "null" && keyword.Length > 150) { throw new Exception("Keyword cannot be longer than 150 chars."); }
            SqlDataReader rs=await Utils.V("EXEC [dbo].[usp_tblPaymentGateway_SelectByLike] " + Utils.SingleQuotesExceptNull(keyword));
            List<PaymentGateway> PaymentGatewayList=DTO.PaymentGateway(rs);
            return PaymentGatewayList;
        }

        /// <summary>
        /// When omitted, PageIndex is 1 and PageSize is 25.
        /// </summary>
        public async Task<List<PaymentGateway>> getApiByPage(string keyword, int PageIndex = 1, int PageSize=25)   // associate values from a database object.
        {
            SqlDataReader rs=await Utils.V(PaymentGateway.ALL(keyword, PageIndex, PageSize));
            List<PaymentGateway> PaymentGatewayList=DTO.PaymentGateway(rs);
            return PaymentGatewayList;
        }

        public async Task<List<PaymentGateway>> getApiByFilter(string keyword, string fldName, int fldCode, int PageIndex = 1, int PageSize=25)   // associate values from a database object.
        {
            // The column name is wrapped in brackets with each "]" doubled, so a]b becomes [a]]b];
            // a null name gives empty brackets. fldCode is formatted with the invariant culture.
            SqlDataReader rs=await Utils.V(PaymentGateway.ALL(keyword, PageIndex, PageSize) + " WHERE [" + (fldName ?? "").Replace("]", "]]") + "]=" + fldCode.ToString(CultureInfo.InvariantCulture));
            List<PaymentGateway> PaymentGatewayList=DTO.PaymentGateway(rs);
            return PaymentGatewayList;
        }

        public async Task<List<PaymentGateway>> getApiByDateRange(string keyword, int PageIndex, int PageSize, string condition)   // associate values from a database object.
        {
            // The condition is appended verbatim after the ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader rs=await Utils.V(PaymentGateway.ALL(keyword, PageIndex, PageSize) + condition);
            List<PaymentGateway> PaymentGatewayList=DTO.PaymentGateway(rs);
            return PaymentGatewayList;
        }

        /// <summary>
        /// nField and nLog items start with ", " and nValue items with ",". This is why they are
        /// trimmed with Substring(2), Substring(1) and Substring(2) respectively before the call to
        /// Utils.I.
        /// </summary>
        public async Task<List<WsElvedorApi>> Create(WsElvedorApi model)   // associate values from a database object.
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

            string nField="", sql="", EntryName="", nValue="", nLog="";

            EntryName=Utils.valNull(model.FunctionName);
            // sql receives only the FunctionName value and becomes the last argument to Utils.I.
            sql += ", @" + EntryName;
            nValue += ",@" + EntryName;
            nField += ", [FunctionName]";
            nLog += ", FunctionName=@" + EntryName; 

            EntryName=Utils.valNull(model.HttpEndPoint);
            nValue += ",@" + EntryName;
            nField += ", [HttpEndPoint]";
            nLog += ", HttpEndPoint=@" + EntryName; 

            EntryName=Utils.valNull(model.HttpMethod);
            nValue += ",@" + EntryName;
            nField += ", [HttpMethod]";
            nLog += ", HttpMethod=@" + EntryName; 

            EntryName=Utils.valNull(model.XmlRoot);
            nValue += ",@" + EntryName;
            nField += ", [XmlRoot]";
            nLog += ", XmlRoot=@" + EntryName; 

            EntryName=Utils.valNull(model.XmlRootUser);
            nValue += ",@" + EntryName;
            nField += ", [XmlRootUser]";
            nLog += ", XmlRootUser=@" + EntryName; 

            EntryName=Utils.valNull(model.XmlRootTrans);
            nValue += ",@" + EntryName;
            nField += ", [XmlRootTrans]";
            nLog += ", XmlRootTrans=@" + EntryName; 

            EntryName=Utils.valNull(model.Notes);
            nValue += ",@" + EntryName;
            nField += ", [Notes]";
            nLog += ", Notes=@" + EntryName; 

            EntryName=Utils.valNull(model.CreatedBy.ToString(), true);
            nValue += ",@" + EntryName;
            nField += ", [CreatedBy]";
            nLog += ", CreatedBy=@" + EntryName; 

            EntryName=Utils.valNull(Utils.ToDateString(model.CreatedOn));
            nValue += ",@" + EntryName;
            nField += ", [CreatedOn]";
            nLog += ", CreatedOn=@" + EntryName; 

            // A new record always starts with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0,
            // ignoring the caller's values.
            EntryName="NULL";
            nValue += ",@" + EntryName;
            nField += ", [UpdatedBy]";
            nLog += ", UpdatedBy=@" + EntryName; 

            EntryName="NULL";
            nValue += ",@" + EntryName;
            nField += ", [UpdatedOn]";
            nLog += ", UpdatedOn=@" + EntryName; 

            EntryName="0";
            nValue += ",@" + EntryName;
            nField += ", [IsDeleted]";
            nLog += ", IsDeleted=@" + EntryName; 

            EntryName=Utils.valNull(model.HttpResponseEndPoint);
            nValue += ",@" + EntryName;
            nField += ", [HttpResponseEndPoint]";
            nLog += ", HttpResponseEndPoint=@" + EntryName; 

            SqlDataReader rs=await Utils.I("tblWsElvedorApi", nField.Substring(2), nValue.Substring(1), nLog.Substring(2), sql.Substring(2).Replace("@ModifiedBy", "@UpdatedBy"));

            List<WsElvedorApi> WsElvedorApiList=DTO.WsElvedorApi(rs);
            return WsElvedorApiList;
        }

        /// <summary>
        /// Adds a column to nField only when its valNull text differs from the stored record's.
        /// With no differences the method returns null and Utils.K is not reached.
        /// </summary>
        public async Task<List<WsElvedorApi>> Edit(WsElvedorApi model)   // associate values from a database object.
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            string nField="", sql="", EntryName="", oldValue="";

            // Throws before any SQL if ValidateWsElvedorApiUpdate rejects the model; temp holds
            // the stored values used for the comparisons.
            WsElvedorApi tmp = await ValidateWsElvedorApiUpdate(model); var temp = tmp;

            // sql carries only the EntryID key; the compared columns go to nField.
            EntryName=Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sql += ",EntryID=" + EntryName;

            EntryName=Utils.valNull(model.FunctionName);
            oldValue=Utils.valNull(temp.FunctionName);
            if(EntryName != oldValue) nField += ", FunctionName=@" + EntryName; 

            EntryName=Utils.valNull(model.HttpEndPoint);
            oldValue=Utils.valNull(temp.HttpEndPoint);
            if(EntryName != oldValue) nField += ", HttpEndPoint=@" + EntryName; 

            EntryName=Utils.valNull(model.HttpMethod);
            oldValue=Utils.valNull(temp.HttpMethod);
            if(EntryName != oldValue) nField += ", HttpMethod=@" + EntryName; 

            EntryName=Utils.valNull(model.XmlRoot);
            oldValue=Utils.valNull(temp.XmlRoot);
            if(EntryName != oldValue) nField += ", XmlRoot=@" + EntryName; 

            EntryName=Utils.valNull(model.XmlRootUser);
            oldValue=Utils.valNull(temp.XmlRootUser);
            if(EntryName != oldValue) nField += ", XmlRootUser=@" + EntryName; 

            EntryName=Utils.valNull(model.XmlRootTrans);
            oldValue=Utils.valNull(temp.XmlRootTrans);
            if(EntryName != oldValue) nField += ", XmlRootTrans=@" + EntryName; 

            EntryName=Utils.valNull(model.Notes);
            oldValue=Utils.valNull(temp.Notes);
            if(EntryName != oldValue) nField += ", Notes=@" + EntryName; 

            EntryName=Utils.valNull(model.UpdatedBy.ToString(), true);
            oldValue=Utils.valNull(temp.UpdatedBy.ToString(), true);
            if(EntryName != oldValue) nField += ", UpdatedBy=@" + EntryName; 

            EntryName=Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            oldValue=Utils.valNull(Utils.ToDateString(temp.UpdatedOn));
            if(EntryName != oldValue) nField += ", UpdatedOn=@" + EntryName; 

            EntryName=Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue=Utils.valNull(temp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if(EntryName != oldValue) nField += ", IsDeleted=@" + EntryName; 

            EntryName=Utils.valNull(model.HttpResponseEndPoint);
            oldValue=Utils.valNull(temp.HttpResponseEndPoint);
            if(EntryName != oldValue) nField += ", HttpResponseEndPoint=@" + EntryName; 

            if (nField=="") return null;

            // sql.Substring(1) drops the leading comma, so ",EntryID=5" is passed as "EntryID=5".
            // nField loses its leading ", ".
            SqlDataReader rs=await Utils.K("tblWsElvedorApi", nField.Substring(2), sql.Substring(1).Replace("@ModifiedBy", "@UpdatedBy"));

            List<WsElvedorApi> WsElvedorApiList=DTO.WsElvedorApi(rs);
            return WsElvedorApiList;
        }

        /// <summary>
        /// Awaits validation and ValidateWsElvedorApiUpdate for their exceptions, then passes
        /// "EntryID=&lt;id&gt;" to Utils.M and returns its int result.
        /// </summary>
        public async Task<int> Delete(WsElvedorApi model)   // associate values from a database object.
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            string sql="";

            WsElvedorApi tmp = await ValidateWsElvedorApiUpdate(model); var temp = tmp;

            var EntryName=model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryName)) { EntryName="NULL"; }
            sql += ",EntryID=" + EntryName;
            int rs=await Utils.M("tblWsElvedorApi", sql.Substring(1).Replace("@ModifiedBy", "@UpdatedBy"));
            return rs;
        }
    }
}
