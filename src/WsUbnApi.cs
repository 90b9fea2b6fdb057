/*
 * Turns one row of the dbo.tbWsUbnApi table into an object, and turns that object into flat
 * strings, JSON-like text and paged SQL text. ToStringUrlParameters builds the one "&name=value&"
 * string that ToString, ToStringJson and ToStringUrl each reshape with plain text replacements.
 * The static query builders all read from the same static SysDataSP and from session values, so
 * whatever was last set on SysDataSP shows up in every later query. The linked-token method sends
 * an authenticated GET, takes the JSON from a response header, rewrites it, and then deserializes
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Object model that corresponds to the database table [tbWsUbnApi]
    /// </summary>
    [Table("tbWsUbnApi", Schema = "dbo")]
    public partial class WsUbnApi  {
        #region Constructors

        public WsUbnApi() { }

        #endregion

        #region Methods

        public string _ModelName {
            get { return "WsUbnApi"; }
        }
        public string _TableName {
            get { return "tbWsUbnApi"; }
        }
        /// <summary>
        /// The column list is written out, not "*", so changing a mapped property means changing
        /// this text too.
        /// </summary>
        public string _SelectSQL {
            get { return @"Select [EntryID], [FunctionName], [HttpEndPoint], [HttpMethod], [XmlRoot], [XmlRootHdr], [XmlRootIn], [XmlRootOut], [Notes], [HttpResponseEndPoint], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] from [dbo].[tbWsUbnApi]"; }
        }

        /// <summary>
        /// Quotes are swapped before anything else, so any double quote in a value comes out as a
        /// single quote. Each "&amp;" becomes "§" and every "=" is removed, so
        /// "&amp;EntryID=5&amp;" becomes "§EntryID5§".
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace("\"", "\'").Replace("&", "§").Replace("=", "");
        }
        
        /// <summary>
        /// The order of replacements matters here. Once "=" has turned into "\":", the later
        /// EntryID and SysRowVersion replacements put "{\"" before the first label and "\"}" after
        /// the last label. The withParents argument is passed through, but ToStringUrlParameters
        /// does not read it.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("\"", "\'").Replace("&", "§").Replace("=", "\":").Replace("EntryID", "{\"EntryID").Replace("SysRowVersion", "SysRowVersion\"}");
        }
        
        /// <summary>
        /// Each pair is added only when it has a value: EntryID only when it is at least 1, strings
        /// only when not null or empty, and nullable values only when HasValue. IsDeleted and
        /// SysRowVersion are always added. For EntryID 5, FunctionName "Ping", IsDeleted false and
        /// SysRowVersion 0 the result is
        /// "&amp;EntryID=5&amp;FunctionName=Ping&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return string.Concat("&",(EntryID >= 1 ? "EntryID=" + EntryID + "&" : ""),(string.IsNullOrEmpty(FunctionName) ? "" : "FunctionName=" + FunctionName + "&"),(string.IsNullOrEmpty(HttpEndPoint) ? "" : "HttpEndPoint=" + HttpEndPoint + "&"),(string.IsNullOrEmpty(HttpMethod) ? "" : "HttpMethod=" + HttpMethod + "&"),(string.IsNullOrEmpty(XmlRoot) ? "" : "XmlRoot=" + XmlRoot + "&"),(string.IsNullOrEmpty(XmlRootHdr) ? "" : "XmlRootHdr=" + XmlRootHdr + "&"),(string.IsNullOrEmpty(XmlRootIn) ? "" : "XmlRootIn=" + XmlRootIn + "&"),(string.IsNullOrEmpty(XmlRootOut) ? "" : "XmlRootOut=" + XmlRootOut + "&"),(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&"),(string.IsNullOrEmpty(HttpResponseEndPoint) ? "" : "HttpResponseEndPoint=" + HttpResponseEndPoint + "&"),(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&"),(!CreatedOn.HasValue  ? "" : "CreatedOn=" + CreatedOn.ToString() + "&"),(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&"),(!UpdatedOn.HasValue  ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&"),"IsDeleted=", IsDeleted.ToString(),"&","SysRowVersion=", SysRowVersion.ToString(), "&");
        }
        
        /// <summary>
        /// Removes every separator and the "UpdatedOn=" label, so the example above comes out as
        /// "EntryID=5FunctionName=PingIsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("&", "").Replace("UpdatedOn=", "").Replace("&", "");
        }
        
        /// <summary>
        /// Returns the token records that point at this row's EntryID. The sqlFilter text, when
        /// given, is added after a "?".
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<Models.WsUbnAuthorizationToken>> WsUbnAuthorizationTokenWsUbnApiFKs(string sqlFilter = ""){
            string requestUrl = "https://localhost:7021/odata/nsWsUbnAuthorizationToken/WsUbnAuthorizationTokenWsUbnApiFKs(" + this.EntryID.ToString() + ")" + (sqlFilter == "" ? "" : "?" + sqlFilter);
            string json = null;
            using (var handler = new HttpClientHandler()) {
                // The user name and password both come from record 1 of ActiveDirectoryWsUser, so
                // every call sends the same account.
                string userName = Utils.Decrypt(ActiveDirectoryWsUser.GetOne(1).ADUser);
                string password = Utils.Decrypt(ActiveDirectoryWsUser.GetOne(1).ADPwd);
                string restAPI_Token = null;
                using (var clientAPI = new HttpClient(handler)) {
                    var request = new HttpRequestMessage(System.Net.Http.HttpMethod.Get, requestUrl);
                    var authenticationString = $"{userName}:{password}";
                    // Basic authentication sends the ASCII bytes of "user:password", encoded as
                    // Base64, in the Authorization header.
                    var base64EncodedAuthenticationString = Convert.ToBase64String(System.Text.ASCIIEncoding.ASCII.GetBytes(authenticationString));
                    request.Headers.Add("Authorization", "Basic " + base64EncodedAuthenticationString);
                    var response = await clientAPI.SendAsync(request);
                    // A status that is not a success leaves restAPI_Token null, and the method
                    // then returns an empty list.
                    if (response.IsSuccessStatusCode) {
                        HttpResponseMessage responseData = response;
                        try {
                            // The data comes back in the first "Token" response header, not in the
                            // body. GetValues throws when that header is missing, and the catch
                            // then leaves the token null.
                            restAPI_Token = responseData.Headers.GetValues("Token").FirstOrDefault();
                            // An empty header value is treated the same as a missing one, so later
                            // code only needs to check for null.
                            if(string.IsNullOrEmpty(restAPI_Token)) { restAPI_Token = null; }
                        }
                        catch(Exception ex) { }
                    }
                }
                if (restAPI_Token != null) {
                    json = restAPI_Token;
                    // The text is URL-decoded only when a filter was sent.
                    if (sqlFilter != "") {
                        try {
                            json = HttpUtility.UrlDecode(json);
                        }
                        catch(Exception ex) { }
                    }
                    // Each "...DB" name becomes "....net" and each "...World" name loses its
                    // suffix. For example, "CsSqlResultDB" becomes "CsSqlResult.net".
                    json = json.Replace("concat(", "");
                    json = json.Replace("PlSqlResultDB", "PlSqlResult.net");
                    json = json.Replace("PlSqlResultWorld", "PlSqlResult");
                    json = json.Replace("CsSqlResultDB", "CsSqlResult.net");
                    json = json.Replace("CsSqlResultWorld", "CsSqlResult");
                    json = json.Replace("VbSqlResultDB", "VbSqlResult.net");
                    json = json.Replace("VbSqlResultWorld", "VbSqlResult");
                    json = json.Replace("TsSqlResultDB", "TsSqlResult.net");
                    json = json.Replace("TsSqlResultWorld", "TsSqlResult");
                    // Quoted 'N'/'n' and 'Y'/'y' flags become the JSON literals false and true so
                    // they deserialize as booleans.
                    json = json.Replace("'N'", "false");
                    json = json.Replace("'n'", "false");
                    json = json.Replace("'Y'", "true");
                    json = json.Replace("'y'", "true");
                } else {
                    json = null;
                }
            }
            // Null or empty text gives an empty read-only list instead of a call to the
            // deserializer. Any other text must be a JSON array of tokens.
            return string.IsNullOrEmpty(json) ? new List<Models.WsUbnAuthorizationToken>().AsReadOnly() : JsonConvert.DeserializeObject<Models.WsUbnAuthorizationToken[]>(json);
        }

        /// <summary>
        /// This field is static, so one value is shared by every WsUbnApi query builder in the
        /// process.
        /// </summary>
        private static string _sysDataSP = "ErpWsUbn_SP";

        /// <summary>
        /// The getter is private: callers can change the function prefix but can't read it back.
        /// </summary>
        public static string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

        /// <summary>
        /// The session user and session id are placed into the fnTable call, with "0" given as the
        /// fallback value. The search text, passed through valNull, is appended right after the
        /// closing parenthesis. The page arithmetic is left for SQL to do: pageNo 3 with pageSize
        /// 25 gives "Offset (3 - 1) * 25 ROWS FETCH NEXT 25 ROWS ONLY", which skips 50 rows.
        /// Invariant culture keeps the numbers as plain digits.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return @"Select * From " + SysDataSP + @".fnTable('GetAll', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.GetSessionValue(Sessions.SessionID, "0") + @")" + MyCode.Utils.valNull(search) + @" order by EntryID ASC Offset (" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @" - 1) * " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @" ROWS FETCH NEXT " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @" ROWS ONLY";
        }

        /// <summary>
        /// Takes the lowest EntryID row. The id is added after the "&lt;search&gt;" marker as
        /// "&amp;EntryID-1=".
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            return @"Select * From " + SysDataSP + @".fnTable('GetAll', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.GetSessionValue(Sessions.SessionID, "0") + @")" + MyCode.Utils.valNull(search) + @" order by EntryID ASC Offset 0 rows FETCH NEXT 1 ROWS ONLY<search>&EntryID-1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same text as RowFirst, but the DESC order returns the highest EntryID row.
        /// </summary>
        public static string RowLast(int id, string search = "") {
            return @"Select * From " + SysDataSP + @".fnTable('GetAll', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.GetSessionValue(Sessions.SessionID, "0") + @")" + MyCode.Utils.valNull(search) + @" order by EntryID DESC Offset 0 rows FETCH NEXT 1 ROWS ONLY<search>&EntryID-1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sorts DESC and tags the id as "&amp;EntryID-2=" instead of "&amp;EntryID-1=". That
        /// marker and the sort direction are the only things that set it apart from RowLast.
        /// </summary>
        public static string RowPrevious(int id, string search = "") {
            return @"Select * From " + SysDataSP + @".fnTable('GetAll', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.GetSessionValue(Sessions.SessionID, "0") + @")" + MyCode.Utils.valNull(search) + @" order by EntryID DESC Offset 0 rows FETCH NEXT 1 ROWS ONLY<search>&EntryID-2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sorts ASC and tags the id as "&amp;EntryID-2=", which sets it apart from RowFirst.
        /// </summary>
        public static string RowNext(int id, string search = "") {
            return @"Select * From " + SysDataSP + @".fnTable('GetAll', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.GetSessionValue(Sessions.SessionID, "0") + @")" + MyCode.Utils.valNull(search) + @" order by EntryID ASC Offset 0 rows FETCH NEXT 1 ROWS ONLY<search>&EntryID-2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        #region Fields 

        /// <summary> Property EntryID system Name vcEntryID Description EntryID</summary>

        [Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [Index("EntryID", IsUnique = true)]
        [Display(Name = "EntryID", Description = "EntryID", Prompt = "EntryID")]
        [JsonProperty(PropertyName = "EntryID")]
        public int EntryID { get; set; }

        /// <summary> Property FunctionName system Name vcFunctionName Description FunctionName</summary>

        [StringLength(80)]
        [Column(TypeName = "nvarchar(80)")]
        [Required(ErrorMessage = "This field is required.")]
        [Display(Name = "FunctionName", Description = "FunctionName", Prompt = "FunctionName")]
        [JsonProperty(PropertyName = "FunctionName")]
        public string FunctionName { get; set; }

        /// <summary> Property HttpEndPoint system Name vcHttpEndPoint Description HttpEndPoint</summary>

        [StringLength(250)]
        [Column(TypeName = "nvarchar(250)")]
        [Required(ErrorMessage = "This field is required.")]
        [Display(Name = "HttpEndPoint", Description = "HttpEndPoint", Prompt = "HttpEndPoint")]
        [JsonProperty(PropertyName = "HttpEndPoint")]
        public string HttpEndPoint { get; set; }

        /// <summary> Property HttpMethod system Name vcHttpMethod Description HttpMethod</summary>

        [StringLength(10)]
        [Column(TypeName = "nvarchar(10)")]
        [Required(ErrorMessage = "This field is required.")]
        [Display(Name = "HttpMethod", Description = "HttpMethod", Prompt = "HttpMethod")]
        [JsonProperty(PropertyName = "HttpMethod")]
        public string HttpMethod { get; set; }

        /// <summary> Property XmlRoot system Name vcXmlRoot Description XmlRoot</summary>

        [Column("XmlRoot", TypeName = "xml(tn02.tbXmlSchemaForIfWsRestToErpWa)")]
        [Display(Name = "XmlRoot", Description = "XmlRoot", Prompt = "XmlRoot")]
        [JsonProperty(PropertyName = "XmlRoot")]
        public string XmlRoot { get; set; }

        /// <summary> Property XmlRootHdr system Name vcXmlRootHdr Description XmlRootHdr</summary>

        [Column("XmlRootHdr", TypeName = "xml(tn02.tbXmlSchemaForIfWsRestToErpWa)")]
        [Display(Name = "XmlRootHdr", Description = "XmlRootHdr", Prompt = "XmlRootHdr")]
        [JsonProperty(PropertyName = "XmlRootHdr")]
        public string XmlRootHdr { get; set; }

        /// <summary> Property XmlRootIn system Name vcXmlRootIn Description XmlRootIn</summary>

        [Column("XmlRootIn", TypeName = "xml(tn02.tbXmlSchemaForIfWsRestToErpWa)")]
        [Display(Name = "XmlRootIn", Description = "XmlRootIn", Prompt = "XmlRootIn")]
        [JsonProperty(PropertyName = "XmlRootIn")]
        public string XmlRootIn { get; set; }

        /// <summary> Property XmlRootOut system Name vcXmlRootOut Description XmlRootOut</summary>

        [Column("XmlRootOut", TypeName = "xml(tn02.tbXmlSchemaForIfWsRestToErpWa)")]
        [Display(Name = "XmlRootOut", Description = "XmlRootOut", Prompt = "XmlRootOut")]
        [JsonProperty(PropertyName = "XmlRootOut")]
        public string XmlRootOut { get; set; }

        /// <summary> Property Notes system Name vcNotes Description Notes</summary>

        [StringLength(500)]
        [Column(TypeName = "nvarchar(500)")]
        [Display(Name = "Notes", Description = "Notes", Prompt = "Notes")]
        [JsonProperty(PropertyName = "Notes")]
        public string Notes { get; set; }

        /// <summary> Property HttpResponseEndPoint system Name vcHttpResponseEndPoint Description HttpResponseEndPoint</summary>

        [StringLength(250)]
        [Column(TypeName = "nvarchar(250)")]
        [Display(Name = "HttpResponseEndPoint", Description = "HttpResponseEndPoint", Prompt = "HttpResponseEndPoint")]
        [JsonProperty(PropertyName = "HttpResponseEndPoint")]
        public string HttpResponseEndPoint { get; set; }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        /// <summary>
        /// ToStringUrlParameters formats this value with the current culture, so the same date can
        /// produce different text under different cultures.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// This property is not nullable, so it is always written into the parameter string, even
        /// when it is false.
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// ToStringJson looks for this name as the last label, so it must stay the final pair in
        /// ToStringUrlParameters.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
