/*
 * Holds one balance-lookup row for an account, mapped to dbo.tbWsCalrariaGetBalance, and turns it
 * into the query strings used to call its CRUD procedure. Two parent objects load lazily through
 * DTO queries keyed by the foreign-key ids and are cached per instance. ToStringUrlParameters is
 * the single serializer: ToString, ToStringJson and ToStringUrl only rewrite its output with
 * string replacements. The static methods build list and navigation requests that all start with
 * the shared procedure name and the caller's session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{

    [Table("tbWsCalrariaGetBalance", Schema = "dbo")]
    public class WsCalrariaGetBalance
    {
        public WsCalrariaGetBalance()
        {
        }

        //major code gen code start
        [Required]
        public int EntryID {get; set;}
        [Required]
        public int WsCalrariaApiFK {get; set;}
        public string AppId {get; set;}
        public string AppKey {get; set;}
        public string AccountNumber {get; set;}
        [Required]
        public System.DateTime BalanceDate {get; set;}
        public string StatusCode {get; set;}
        public string StatusMessage {get; set;}
        [Column(TypeName = "decimal")]
        public decimal? DrAvailableBalance {get; set;}
        public string AccountName {get; set;}
        public string Nuban {get; set;}
        public string BankSortCode {get; set;}
        public string AccountCurrency {get; set;}
        public System.DateTime? DateOfBalance {get; set;}
        [Column(TypeName = "int")]
        public int CustomerBankAccountFK {get; set;}
        [Column(TypeName = "int")]
        public int? CreatedBy {get; set;}
        public System.DateTime? CreatedOn {get; set;}
        [Column(TypeName = "int")]
        public int? UpdatedBy {get; set;}
        public System.DateTime? UpdatedOn {get; set;}
        public bool IsDeleted {get; set;}
        /// <summary>
        /// [Timestamp] makes Entity Framework treat this as a concurrency token, so an update whose
        /// row version no longer matches the stored one is rejected.
        /// </summary>
        [Column(TypeName = "Timestamp")]
        [System.ComponentModel.DataAnnotations.Timestamp]
        public long SysRowVersion {get; set;}
        public string SysRef {get; set;}
        [Column(TypeName = "decimal")]
        public decimal? CrAvailableBalance {get; set;}
        [Column(TypeName = "decimal")]
        public decimal? DrBookBalance {get; set;}
        [Column(TypeName = "decimal")]
        public decimal? CrBookBalance {get; set;}

        //major code gen code end

        //parents within schema
        //major code gen code start
        [ForeignKey("WsCalrariaApiFK")]
        [InverseProperty("WsCalrariaGetBalanceWsCalrariaApiFKs")]
        public virtual WsCalrariaApi WsCalrariaApiWsCalrariaApiFK
        {
            get
            {
                // Loads the API setup on first access through a data call filtered by its id (FK 7
                // sends "&paramEntryID_1=7"), takes the first row and caches it. Later reads reuse
                // the cached object even if WsCalrariaApiFK changes.
                return WsCalrariaApiFK >= 1
                ? (_WsCalrariaApiWsCalrariaApiFK ?? (_WsCalrariaApiWsCalrariaApiFK = DTO.WsCalrariaApi_X("SELECT * FROM tbWsCalrariaApi WHERE EntryID = " + this.WsCalrariaApiFK.ToString()).FirstOrDefault()))
                : null;
            }
        }

        /// <summary>
        /// Stays null until a lookup finds a row, so an id with no match is queried again on every
        /// read.
        /// </summary>
        private WsCalrariaApi _WsCalrariaApiWsCalrariaApiFK;
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsCalrariaGetBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            // Ids of 0 or below return null without touching the database. Otherwise the first
            // read runs one query for that EntryID and caches the result. A later change to
            // CustomerBankAccountFK does not refresh an already cached account.
            get
            {
                return CustomerBankAccountFK >= 1
                ? (_CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.CustomerBankAccountFK.ToString()).FirstOrDefault()))
                : null;
            }
        }

        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        //children within schema
        //major code gen code end
        public string _ModelName { get { return "WsCalrariaGetBalance"; } }
        public string _TableName { get { return "tbWsCalrariaGetBalance"; } }
        /// <summary>
        /// Reads from qWsCalrariaGetBalanceFDSJSON rather than from the table named above.
        /// </summary>
        public string _SelectSQL { get { return "Select FDS.* From qWsCalrariaGetBalanceFDSJSON as FDS"; } }

        /// <summary>
        /// Static, so one value is shared by every instance and every request; assigning SysDataSP
        /// redirects all later ALL and Row calls.
        /// </summary>
        private static string _SysDataSP = "spScreenWsCalrariaGetBalanceCRUD";

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public override string ToString()
        {
            // Rewrites the parameter string into a loose key:value form. For example
            // "&paramAppId=X&" becomes " \",paramAppId:\"X \",".
            return ToStringUrlParameters().Replace("=", ":\"").Replace("&", " \",").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to including parents, so each parent's own parameter string is embedded
            // after "&parents=" and closed by ".". That "." becomes "},{", which splits the text
            // into separate objects. A plain field such as "&paramAppId=X&" turns into
            // "\",paramAppId:\"X\",".
            return ToStringUrlParameters(withParents).Replace("=", ":\"").Replace("&", "\",").Replace("{", "{\"").Replace("}", "\"}").Replace(".", "},{");
        }                

        /// <summary>
        /// Each field is written as "&amp;key=value&amp;", so neighbouring fields meet as
        /// "&amp;&amp;". Null or empty values still send the key with an empty value, such as
        /// "&amp;paramAppId=&amp;". The two foreign keys differ: below 1 they emit nothing at all.
        /// With withParents false they go out as paramEntryID_1 and paramEntryID_2, for example FK
        /// 7 gives "&amp;paramEntryID_1=7&amp;". Dates and decimals use the current culture's
        /// ToString format. Values are inserted without escaping.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                //input fields
                //major code gen code start
                + (EntryID >= 1 ? "&paramEntryID=" + EntryID.ToString() + "&" : "&")
                                + (WsCalrariaApiFK < 1 ? "" : withParents ? "&parents=" + WsCalrariaApiWsCalrariaApiFK.ToStringUrlParameters(withParents) + ".": "&paramEntryID_1=" + WsCalrariaApiFK.ToString() + "&")
                                + (string.IsNullOrEmpty(AppId) ? "&paramAppId=&" : "&paramAppId=" + AppId + "&")
                                + (string.IsNullOrEmpty(AppKey) ? "&paramAppKey=&" : "&paramAppKey=" + AppKey + "&")
                                + (string.IsNullOrEmpty(AccountNumber) ? "&paramAccountNumber=&" : "&paramAccountNumber=" + AccountNumber + "&")
                                + "&paramBalanceDate=" + BalanceDate.ToString() + "&"
                                + (string.IsNullOrEmpty(StatusCode) ? "&paramStatusCode=&" : "&paramStatusCode=" + StatusCode + "&")
                                + (string.IsNullOrEmpty(StatusMessage) ? "&paramStatusMessage=&" : "&paramStatusMessage=" + StatusMessage + "&")
                                + (DrAvailableBalance == null ? "&paramDrAvailableBalance=&" : "&paramDrAvailableBalance=" + DrAvailableBalance.ToString() + "&")
                                + (string.IsNullOrEmpty(AccountName) ? "&paramAccountName=&" : "&paramAccountName=" + AccountName + "&")
                                + (string.IsNullOrEmpty(Nuban) ? "&paramNuban=&" : "&paramNuban=" + Nuban + "&")
                                + (string.IsNullOrEmpty(BankSortCode) ? "&paramBankSortCode=&" : "&paramBankSortCode=" + BankSortCode + "&")
                                + (string.IsNullOrEmpty(AccountCurrency) ? "&paramAccountCurrency=&" : "&paramAccountCurrency=" + AccountCurrency + "&")
                                + (DateOfBalance == null ? "&paramDateOfBalance=&" : "&paramDateOfBalance=" + DateOfBalance.ToString() + "&")
                                + (CustomerBankAccountFK < 1 ? "" : withParents ? "&parents=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + ".": "&paramEntryID_2=" + CustomerBankAccountFK.ToString() + "&")
                                + (CreatedBy == null ? "&paramCreatedBy=&" : "&paramCreatedBy=" + CreatedBy.ToString() + "&")
                                + (CreatedOn == null ? "&paramCreatedOn=&" : "&paramCreatedOn=" + CreatedOn.ToString() + "&")
                                + (UpdatedBy == null ? "&paramUpdatedBy=&" : "&paramUpdatedBy=" + UpdatedBy.ToString() + "&")
                                + (UpdatedOn == null ? "&paramUpdatedOn=&" : "&paramUpdatedOn=" + UpdatedOn.ToString() + "&")
                                + "&paramIsDeleted=" + IsDeleted.ToString()
                                + "&&paramSysRowVersion=" + SysRowVersion.ToString() + "&"
                                + (string.IsNullOrEmpty(SysRef) ? "&paramSysRef=&" : "&paramSysRef=" + SysRef + "&")
                                + (CrAvailableBalance == null ? "&paramCrAvailableBalance=&" : "&paramCrAvailableBalance=" + CrAvailableBalance.ToString() + "&")
                                + (DrBookBalance == null ? "&paramDrBookBalance=&" : "&paramDrBookBalance=" + DrBookBalance.ToString() + "&")
                                + (CrBookBalance == null ? "&paramCrBookBalance=&" : "&paramCrBookBalance=" + CrBookBalance.ToString() + "&")
                                //major code gen code end
                    + "&";
        }                

        /// <summary>
        /// Strips the key prefix and the "&amp;" separators so the fields run together as one compact
        /// string.
        /// </summary>
        public string ToStringUrl()
        {
            // Only the WsCalrariaApiFK key is removed, so an API id of 7 contributes just "7".
            // Every other key, such as "paramAppId=", stays in the text with its value and no
            // separator.
            return ToStringUrlParameters().Replace("&paramEntryID_1=", "").Replace("&", "");
        }
              
        /// <summary>
        /// Builds the paged list request: the search text is escaped with Uri.EscapeDataString, and
        /// page numbers use the invariant culture, so pageNo 2 with pageSize 25 gives
        /// "&amp;paramPageNo=2&amp;paramPageSize=25". Page values are passed on unchecked.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?sysDataSp=" + SysDataSP
                + "&paramLoginEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&paramSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&paramSearch=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&paramPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + "&paramPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }              

        /// <summary>
        /// Row navigation requests share the ALL prefix without paging. They add one flag set to 1
        /// and the current row id, for example id 42 gives
        /// "&amp;paramQueryFirst=1&amp;paramQueryEntryID=42", leaving the procedure to pick the
        /// row.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "?sysDataSp=" + SysDataSP
                + "&paramLoginEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&paramSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&paramSearch=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&paramQueryFirst=1&paramQueryEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as RowFirst except for the paramQueryLast flag.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "?sysDataSp=" + SysDataSP
                + "&paramLoginEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&paramSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&paramSearch=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&paramQueryLast=1&paramQueryEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as RowFirst except for the paramQueryPrevious flag; the id is the row the step is
        /// taken from.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "?sysDataSp=" + SysDataSP
                + "&paramLoginEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&paramSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&paramSearch=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&paramQueryPrevious=1&paramQueryEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as RowPrevious but with the paramQueryNext flag, stepping the other way from the
        /// given id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "?sysDataSp=" + SysDataSP
                + "&paramLoginEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&paramSessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&paramSearch=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&paramQueryNext=1&paramQueryEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
