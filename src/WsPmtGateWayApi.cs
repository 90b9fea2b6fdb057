/*
 * Maps rows of the payment gateway API table, each linked to a provider customer through
 * ProviderNameFK. ToStringUrlParameters builds a marked-up field string, and ToString,
 * ToStringJson and ToStringUrl rewrite it. Only ToStringJson asks for parents by default; that
 * reads CustomerProviderNameFK and may trigger a customer query. Static helpers build exec strings
 * for the row procedure named by the shared SysDataSP, and related requests come from
 * DTO.WsPmtGateWayRequest_X on demand.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbWsPmtGateWayApi", Schema = "dbo")]
    public partial class WsPmtGateWayApi
    {


        /// <summary>
        /// Static, so setting SysDataSP changes the procedure in every exec string built
        /// afterwards.
        /// </summary>
        private static string _SysDataSP = "mt.tbWebWsPmtGateWayApiRows";
        public string _ModelName => "WsPmtGateWayApi";
        public string _TableName => "tbWsPmtGateWayApi";
        /// <summary>
        /// Correlated subqueries add the provider's LegalName and the logon names of the creating
        /// and updating users under aliased column names; NOLOCK reads without shared locks.
        /// </summary>
        public string _SelectSQL => "SELECT [EntryID], [ProviderNameFK], (select top 1 LegalName from tbCustomer where EntryID = ProviderNameFK) as 'customer_ProviderNameFK_LegalName', [FunctionName], [HttpEndPoint], [HttpMethod], [XmlRoot], [XmlRootUser], [XmlRootTrans], [XmlRootHdr], [XmlRootIn], [XmlRootOut], [Notes], [HttpResponseEndPoint], [CreatedBy], (select top 1 UserLogonName from tbUserInfo where EntryID = CreatedBy) as 'UserInfo_CreatedBy_UserLogonName', [CreatedOn], [UpdatedBy], (select top 1 UserLogonName from tbUserInfo where EntryID = UpdatedBy) as 'UserInfo_UpdatedBy_UserLogonName', [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [tbWsPmtGateWayApi] WITH (NOLOCK) ";

        public override string ToString()
        {
            // Calls ToStringUrlParameters without parents, so ProviderNameFK appears as a plain id
            // and no customer is loaded.
            return ToStringUrlParameters().Replace("&amp;", "&").Replace(",{", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so a provider id of 1 or more is replaced by the
            // customer's own field string, which loads the customer if it is not cached. The
            // replacements then turn &amp; into &, drop the ,{ markers and move braces through a
            // temporary @. An @ followed by a quote becomes a closing brace.
            return ToStringUrlParameters( withParents ).Replace("&amp;", "&").Replace(",{", "").Replace("}", "@").Replace("@\"", "}").Replace("\"@",  "\"");
        }

        public string ToStringUrlParameters( bool withParents = false )
        {
            // IDs below 1, null or empty strings and unset nullables are skipped, while IsDeleted
            // and SysRowVersion always appear. With ProviderNameFK 9 and no parents, the entry is
            // "ProviderNameFK":"9"&amp;. With parents, it is "CustomerProviderNameFK": followed by
            // the customer's string, unquoted.
            return $",{{"
                + $"{((EntryID < 1 ) ? "" : $"\"EntryID\":\"{EntryID}\"&amp;")}"
                + $"{((ProviderNameFK < 1) ? "" :  ((!withParents) ?  $"\"ProviderNameFK\":\"{ProviderNameFK}\"&amp;"  : $"\"CustomerProviderNameFK\":{CustomerProviderNameFK.ToStringUrlParameters(withParents)}&amp;"))}"
                + $"{((string.IsNullOrEmpty(FunctionName)) ? "" :  $"\"FunctionName\":\"{FunctionName}\"&amp;")}"
                + $"{((string.IsNullOrEmpty(HttpEndPoint)) ? "" :  $"\"HttpEndPoint\":\"{HttpEndPoint}\"&amp;")}"
                + $"{((string.IsNullOrEmpty(HttpMethod)) ? "" :  $"\"HttpMethod\":\"{HttpMethod}\"&amp;")}"
                + $"{((string.IsNullOrEmpty(XmlRoot)) ? "" :  $"\"XmlRoot\":\"{XmlRoot}\"&amp;")}"
                + $"{((string.IsNullOrEmpty(XmlRootUser)) ? "" :  $"\"XmlRootUser\":\"{XmlRootUser}\"&amp;")}"
                + $"{((string.IsNullOrEmpty(XmlRootTrans)) ? "" :  $"\"XmlRootTrans\":\"{XmlRootTrans}\"&amp;")}"
                + $"{((string.IsNullOrEmpty(XmlRootHdr)) ? "" :  $"\"XmlRootHdr\":\"{XmlRootHdr}\"&amp;")}"
                + $"{((string.IsNullOrEmpty(XmlRootIn)) ? "" :  $"\"XmlRootIn\":\"{XmlRootIn}\"&amp;")}"
                + $"{((string.IsNullOrEmpty(XmlRootOut)) ? "" :  $"\"XmlRootOut\":\"{XmlRootOut}\"&amp;")}"
                + $"{((string.IsNullOrEmpty(Notes)) ? "" :  $"\"Notes\":\"{Notes}\"&amp;")}"
                + $"{((string.IsNullOrEmpty(HttpResponseEndPoint)) ? "" :  $"\"HttpResponseEndPoint\":\"{HttpResponseEndPoint}\"&amp;")}"
                + $"{((!CreatedBy.HasValue) ? "" :  $"\"CreatedBy\":\"{CreatedBy}\"&amp;")}"
                + $"{((!CreatedOn.HasValue) ? "" :  $"\"CreatedOn\":\"{CreatedOn}\"&amp;")}"
                + $"{((!UpdatedBy.HasValue) ? "" :  $"\"UpdatedBy\":\"{UpdatedBy}\"&amp;")}"
                + $"{((!UpdatedOn.HasValue) ? "" :  $"\"UpdatedOn\":\"{UpdatedOn}\"&amp;")}"
                + $"\"IsDeleted\":\"{IsDeleted}\"&amp;"
                + $"\"SysRowVersion\":\"{SysRowVersion}\"&amp;"
                + $"{((string.IsNullOrEmpty(SysRef)) ? "" :  $"\"SysRef\":\"{SysRef}\"&amp;")}"
                + $",{{"
                + $"}}";
        }

        public string ToStringUrl()
        {
            // Takes the no-parents string, so no customer lookup happens, and strips the ,{
            // markers, braces and & characters.
            return ToStringUrlParameters().Replace(",{", "").Replace("}", "").Replace("&", "");
        }

        public virtual async Task<ICollection<WsPmtGateWayRequest>> WsPmtGateWayRequestWsPmtGateWayApiFKs(string sqlFilter = "")
        {
            // Hands sqlFilter unchanged to DTO.WsPmtGateWayRequest_X; there is no await, so the
            // call finishes before the task is returned.
            return DTO.WsPmtGateWayRequest_X(sqlFilter);
        }

        /// <summary>
        /// Cache behind CustomerProviderNameFK, filled on the first read that finds a customer and
        /// never cleared by this class.
        /// </summary>
        private Customer _CustomerProviderNameFK;

        [ForeignKey("ProviderNameFK")]
        [InverseProperty("WsPmtGateWayApiProviderNameFKs")]
        public virtual Customer CustomerProviderNameFK
        {
             // For ProviderNameFK 9, the first read runs SELECT * FROM tbCustomer WHERE EntryID =
             // 9 and keeps the first row. Later reads reuse that row even if ProviderNameFK
             // changes. If no customer is found the cache stays null, so each read queries again.
             // IDs below 1 return null without a query.
             get =>  ProviderNameFK >= 1 ? _CustomerProviderNameFK ?? (_CustomerProviderNameFK = DTO.Customer_X($"SELECT * FROM tbCustomer WHERE EntryID = {ProviderNameFK}").FirstOrDefault()) : null;
        }
        public static string SysDataSP
        {
            // Only this class can read the name; callers can only replace it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        //Procs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
                        => $"exec {SysDataSP} @iUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @iSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sFilter = {Utils.valNull(search)}, @iPageNumber = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @iPageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowFirst(int id, string search = "")
                        => $"exec {SysDataSP} @iUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @iSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sFilter = {Utils.valNull(search)}, @sRelativePosition = '" + GeneralRetrieveType.First + $"', @iRelativeEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowLast(int id, string search = "")
                        => $"exec {SysDataSP} @iUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @iSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sFilter = {Utils.valNull(search)}, @sRelativePosition = '" + GeneralRetrieveType.Last + $"', @iRelativeEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowPrevious(int id, string search = "")
                        => $"exec {SysDataSP} @iUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @iSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sFilter = {Utils.valNull(search)}, @sRelativePosition = '" + GeneralRetrieveType.Previous + $"', @iRelativeEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowNext(int id, string search = "")
                        => $"exec {SysDataSP} @iUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @iSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sFilter = {Utils.valNull(search)}, @sRelativePosition = '" + GeneralRetrieveType.Next + $"', @iRelativeEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string FunctionName { get; set; }
        public string HttpEndPoint { get; set; }
        public string HttpMethod { get; set; }
        public string HttpResponseEndPoint { get; set; }
        /// <summary>
        /// Values below 1 mean no provider: the customer getter returns null and the formatter
        /// leaves the field out.
        /// </summary>
        public int ProviderNameFK { get; set; }
        public string XmlRoot { get; set; }
        public string XmlRootHdr { get; set; }
        public string XmlRootIn { get; set; }
        public string XmlRootOut { get; set; }
        public string XmlRootTrans { get; set; }
        public string XmlRootUser { get; set; }
    }
}
