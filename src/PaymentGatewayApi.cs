/*
 * Maps a row of the tbPaymentGatewayApi table and builds the SQL text used to read it and its
 * related rows. The entity writes its columns as a key=value& string, and ToString, ToStringJson
 * and ToStringUrl reshape that string by text replacement. Related rows are loaded through DTO
 * calls whose SQL is built from EntryID or PaymentGatewayFK, and the parent gateway is cached
 * after its first load. The static methods and the search class only return "exec" statements for
 * procedures whose names start with a SysDataSP prefix, carrying the session user and session ID;
 * running them is left to callers.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbPaymentGatewayApi", Schema = "dbo")]
    public partial class PaymentGatewayApi
    {
        public PaymentGatewayApi() { }


        #region Properties



        /// <summary>
        /// The prefix is static and shared by every instance and by all the static builders below,
        /// so setting SysDataSP changes the procedure names for every later call in the process.
        /// The getter is private, so outside code can set the prefix but not read it.
        /// </summary>
        private static string _SysDataSP = "dtp_PaymentGatewayApi_";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string _ModelName { get { return nameof(PaymentGatewayApi); } }
        public string _TableName { get { return "tbPaymentGatewayApi"; } }
        public string _SelectSQL { get { return "SELECT tbPaymentGatewayApi.* FROM data.tbPaymentGatewayApi"; } }

        #endregion



        public override string ToString()
        {
            // Turns percent-encoded http and https prefixes back into plain text and deletes every
            // "&amp;" outright; the plain "&" separators are left as they are.
            return ToStringUrlParameters(withParents: false).Replace("https%3A%2F%2F", "https://").Replace("http%3A%2F%2F", "http://").Replace("&amp;", "");
        }


        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this turns "&amp;" into "&" and escapes apostrophes to &#39;. It
            // then turns an escaped apostrophe that is followed by a comma back into "',". The
            // result keeps the key=value& layout.
            return ToStringUrlParameters(withParents: withParents).Replace("https%3A%2F%2F", "https://").Replace("http%3A%2F%2F", "http://").Replace("&amp;", "&").Replace("'", "&#39;").Replace("&#39;,", "',");
        }


        public string ToStringUrlParameters(bool withParents = false)
        {
            // With EntryID 7, PaymentGatewayFK 3, ApiName "Pay", the nullable columns null,
            // IsDeleted false, SysRowVersion 0, an empty SysRef and withParents false, the result
            // is
            // "EntryID=7&PaymentGatewayFK=3&ApiName=Pay&CreatedBy=null&CreatedOn=null&UpdatedBy=null&UpdatedOn=null&IsDeleted=False&SysRowVersion=0&SysRef=null&&".
            // Keys below 1 are left out, while nulls print as "null". With withParents true, the
            // key is replaced by the parent's own string in braces, which loads that parent.
            return "" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + (PaymentGatewayFK < 1 ? "" : withParents ? "PaymentGatewayFK={" + PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents: withParents) + "}&" : "PaymentGatewayFK=" + PaymentGatewayFK.ToString() + "&") + (string.IsNullOrEmpty(ApiName) ? "ApiName=null&" : "ApiName=" + ApiName + "&") + (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&") + "&";
        }


        public string ToStringUrl()
        {
            // Deletes the "EntryID=" key and every "&", so the values run together. For the
            // example above the result begins "7PaymentGatewayFK=3ApiName=Pay".
            return ToStringUrlParameters(withParents: false).Replace("EntryID=", "").Replace("&", "");
        }


        /// <summary>
        /// Represents the parent CustomerPaymentGatewayCredentials.PaymentGatewayApiFK field
        /// </summary>
        public virtual async Task<ICollection<CustomerPaymentGatewayCredentials>> CustomerPaymentGatewayCredentialsPaymentGatewayApiFKs(string sqlFilter = "")
        {
            // sqlFilter is appended after a space, so it must be text that can follow the WHERE
            // condition, such as "AND ..." or "ORDER BY ...". The method contains no await, so the
            // query runs before the task is returned.
            return DTO.CustomerPaymentGatewayCredentials_X("SELECT * FROM tbCustomerPaymentGatewayCredentials WHERE PaymentGatewayApiFK=" + EntryID.ToString() + " " + sqlFilter);
        }


        /// <summary>
        /// Represents the parent PaymentGateway.EntryID field
        /// </summary>
        [ForeignKey("PaymentGatewayFK"), InverseProperty("PaymentGatewayApiPaymentGatewayFKs")]
        public virtual PaymentGateway PaymentGatewayPaymentGatewayFK { get { return PaymentGatewayFK < 1 ? null : (_PaymentGatewayFK_EntryID_PaymentGateway == null ? _PaymentGatewayFK_EntryID_PaymentGateway = DTO.PaymentGateway_X("SELECT * FROM tbPaymentGateway WHERE EntryID=" + PaymentGatewayFK.ToString()).FirstOrDefault() : _PaymentGatewayFK_EntryID_PaymentGateway); } }

        /// <summary>
        /// Filled on the first read of PaymentGatewayPaymentGatewayFK and never cleared, so a later
        /// change to PaymentGatewayFK still returns the old parent. If no row matches, the field
        /// stays null and the query runs again on the next read.
        /// </summary>
        private PaymentGateway _PaymentGatewayFK_EntryID_PaymentGateway;



        #region Methods: API private

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + "selectALL @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Text=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + "selectRowFirst @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Text=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + "selectRowLast @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Text=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + "selectRowPrevious @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Text=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + "selectRowNext @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @Text=" + Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>The SELECT of the rows that meet a condition (CRUD.PaymentGatewayApi-WsElvedorAccountBalance.cs: "BatchId=5").</summary>
        public static string FindEntity(string condition)
        {
            // An exception is thrown before any SQL is built when CRUD.IsFilterCondition rejects
            // the condition. An accepted condition is appended after WHERE exactly as given.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(condition)) throw new Exception("Invalid filter");
            // An instance is created here only because _SelectSQL is an instance property.
            return new PaymentGatewayApi()._SelectSQL + " WHERE " + condition;
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ApiName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// A value below 1 means no parent: the navigation property returns null without querying,
        /// and the serializers leave the key out.
        /// </summary>
        public int PaymentGatewayFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PaymentGatewayApi_Search
    {
        #region Workspace:current
        #region Properties


        /// <summary>
        /// This prefix belongs to each instance, unlike the static one on PaymentGatewayApi. The
        /// Bind attribute excludes it from MVC model binding, so request values are not bound to
        /// it.
        /// </summary>
        public string SysDataSP { private get; set; } = "dtp_PaymentGatewayApi_";


        #endregion


        #region method: Search

        public string Search()
        {
            // Each filter is appended only when it is set, so with none set the call carries only
            // @UserEntryID and @SessionID. ApiName_1 is skipped only when it is null, so an empty
            // string is still sent. The numbers go through Utils.valNull with true and the name
            // with false.
            return "exec " + SysDataSP + "search @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!PaymentGatewayFK_1.HasValue ? "" : ", @PaymentGatewayFK_1=" + Utils.valNull(PaymentGatewayFK_1.ToString(), true)) + (!PaymentGatewayFK_2.HasValue ? "" : ", @PaymentGatewayFK_2=" + Utils.valNull(PaymentGatewayFK_2.ToString(), true)) + (ApiName_1 == null ? "" : ", @ApiName_1=" + Utils.valNull(ApiName_1, false));
        }

        #endregion
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ApiName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PaymentGatewayFK_1 { get; set; }
        public int? PaymentGatewayFK_2 { get; set; }
    }
}
