using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps the record to dbo.tbWsNqrRequestTrans. EntryID is the identity key and WsNqrRequestFK
    /// links each line to its parent request.
    /// </summary>
    [Table("tbWsNqrRequestTrans", Schema = "dbo")]
    public partial class WsNqrRequestTrans
    {
		/*START [Select Statement]*/
		public string _ModelName
		{
			get
			{
				return "WsNqrRequestTrans";
			}
		}
		public string _TableName
		{
			get
			{
				return "tbWsNqrRequestTrans";
			}
		}
		public string _SelectSQL
		{
			get
			{
				// Returns only the highest EntryID. Because EntryID is an identity column, this is
				// normally the most recently inserted row.
				return "Select Top 1 EntryID from [tbWsNqrRequestTrans] order by EntryID desc";
			}
		}
		/*END [Select Statement]*/

		/*START [Class Definitions]*/
        /*START [Properties]*/

        /*START [EntryID]*/
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        /*END [EntryID]*/

        /*START [WsNqrRequestFK]*/
        [Display(Name = "Ws Nqr Request")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        [ForeignKey("WsNqrRequestWsNqrRequestFK")]
        public int WsNqrRequestFK { get; set; }
        /*END [WsNqrRequestFK]*/
        
        /*START [RowCnt]*/
        [Display(Name = "Row Cnt")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int RowCnt { get; set; }
        /*END [RowCnt]*/

        /*START [account_name]*/
        [MaxLength(150)]
        [Display(Name = "account name")]
        public string account_name { get; set; }
        /*END [account_name]*/

        /*START [account_number]*/
        [MaxLength(50)]
        [Display(Name = "account number")]
        public string account_number { get; set; }
        /*END [account_number]*/

        /*START [bank_no]*/
        [MaxLength(50)]
        [Display(Name = "bank no")]
        public string bank_no { get; set; }
        /*END [bank_no]*/

        /*START [contact]*/
        [MaxLength(150)]
        [Display(Name = "contact")]
        public string contact { get; set; }
        /*END [contact]*/

        /*START [email]*/
        [MaxLength(150)]
        [Display(Name = "email")]
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        public string email { get; set; }
        /*END [email]*/

        /*START [name]*/
        [MaxLength(150)]
        [Display(Name = "name")]
        public string name { get; set; }
        /*END [name]*/

        /*START [phone]*/
        [DisplayFormat(DataFormatString="{0:0.}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name = "phone")]
        public decimal? phone { get; set; }
        /*END [phone]*/

        /*START [sub_amount]*/
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name = "sub amount")]
        public decimal? sub_amount { get; set; }
        /*END [sub_amount]*/

        /*START [sub_email]*/
        [MaxLength(150)]
        [Display(Name = "sub email")]
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        public string sub_email { get; set; }
        /*END [sub_email]*/

        /*START [sub_fixed]*/
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "sub fixed")]
        public byte? sub_fixed { get; set; }
        /*END [sub_fixed]*/

        /*START [sub_name]*/
        [MaxLength(150)]
        [Display(Name = "sub name")]
        public string sub_name { get; set; }
        /*END [sub_name]*/

        /*START [sub_phone_number]*/
        [DisplayFormat(DataFormatString="{0:0.}", ApplyFormatInEditMode=true)]
        [DataType(DataType.Currency)]
        [Display(Name = "sub phone number")]
        public decimal? sub_phone_number { get; set; }
        /*END [sub_phone_number]*/

        /*START [tin]*/
        [MaxLength(50)]
        [Display(Name = "tin")]
        public string tin { get; set; }
        /*END [tin]*/

        /*START [CreatedBy]*/
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        /*END [CreatedBy]*/

        /*START [CreatedOn]*/
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        /*END [CreatedOn]*/

        /*START [UpdatedBy]*/
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        /*END [UpdatedBy]*/

        /*START [UpdatedOn]*/
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        /*END [UpdatedOn]*/

        /*START [IsDeleted]*/
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }
        /*END [IsDeleted]*/

        /*START [SysRowVersion]*/
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        /*END [SysRowVersion]*/

        /*START [SysRef]*/
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        /*END [SysRef]*/

        /*START [usr_notes]*/
        [MaxLength(150)]
        [Display(Name = "usr notes")]
        public string usr_notes { get; set; }
        /*END [usr_notes]*/

        /*START [EdReference]*/
        [MaxLength(150)]
        [Display(Name = "Ed Reference")]
        public string EdReference { get; set; }
        /*END [EdReference]*/

        /*END [Properties]*/
       
        /*START [ToString]*/
        public override string ToString()
        {
            // Never includes the parent record, so it never triggers the parent lookup. The output
            // is escaped for markup, and any "?&" pair is then removed from the escaped text.
            return this.ToStringUrlParameters(withParents: false).Replace("&", "&amp;").Replace("<", "&lt;").Replace("?&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Also escapes quotes, apostrophes and newlines so the text can sit inside a quoted
            // attribute. withParents defaults to true, so this can load the parent record and
            // embed it.
            return this.ToStringUrlParameters(withParents: withParents).Replace("&", "&amp;").Replace("<", "&lt;").Replace("\"", "&quot;").Replace("\'", "&apos;").Replace("\n", "&#xD;&#xA;");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Values are appended as they are, with no URL encoding.
            string result = "?";
            // Integer keys below 1 count as unset and are left out, so EntryID 0 on a new record
            // adds nothing.
            result += (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&");
            // With withParents, the parent's own text is nested in braces and the flag is passed
            // on. That reads the lazy relationship below, which can fetch the parent.
            result += (WsNqrRequestFK < 1 ? "" : withParents ? "WsNqrRequestWsNqrRequestFK={" + WsNqrRequestWsNqrRequestFK.ToStringUrlParameters(withParents) + "}&" : "WsNqrRequestFK=" + WsNqrRequestFK.ToString() + "&");
            result += (RowCnt < 1 ? "" : "RowCnt=" + RowCnt.ToString() + "&");
            result += (String.IsNullOrEmpty(account_name) ? "" : "account_name=" + account_name + "&");
            result += (String.IsNullOrEmpty(account_number) ? "" : "account_number=" + account_number + "&");
            result += (String.IsNullOrEmpty(bank_no) ? "" : "bank_no=" + bank_no + "&");
            result += (String.IsNullOrEmpty(contact) ? "" : "contact=" + contact + "&");
            result += (String.IsNullOrEmpty(email) ? "" : "email=" + email + "&");
            result += (String.IsNullOrEmpty(name) ? "" : "name=" + name + "&");
            // Decimals and dates are formatted with the current culture, so the decimal separator
            // and date layout depend on the thread culture.
            result += (phone == null ? "" : "phone=" + phone.ToString() + "&");
            result += (sub_amount == null ? "" : "sub_amount=" + sub_amount.ToString() + "&");
            result += (String.IsNullOrEmpty(sub_email) ? "" : "sub_email=" + sub_email + "&");
            result += (sub_fixed == null ? "" : "sub_fixed=" + sub_fixed.ToString() + "&");
            result += (String.IsNullOrEmpty(sub_name) ? "" : "sub_name=" + sub_name + "&");
            result += (sub_phone_number == null ? "" : "sub_phone_number=" + sub_phone_number.ToString() + "&");
            result += (String.IsNullOrEmpty(tin) ? "" : "tin=" + tin + "&");
            result += (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&");
            result += (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&");
            result += (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&");
            result += (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&");
            // IsDeleted and SysRowVersion have no "unset" value and are always written. For
            // example, a bool false becomes "IsDeleted=False".
            result += "IsDeleted=";
            result += IsDeleted.ToString();
            result += "&";
            result += "SysRowVersion=";
            result += SysRowVersion.ToString();
            result += "&";
            result += (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&");
            result += (String.IsNullOrEmpty(usr_notes) ? "" : "usr_notes=" + usr_notes + "&");
            result += (String.IsNullOrEmpty(EdReference) ? "" : "EdReference=" + EdReference + "&");
            // Every pair already ends with "&", so the result always ends "&&". For example,
            // EntryID 5 and RowCnt 2, with everything else unset, give
            // "?EntryID=5&RowCnt=2&IsDeleted=False&SysRowVersion=0&&".
            result += "&";
            return result;
        }
        public string ToStringUrl()
        {
            // Removes every "?" and "&", including any inside values, so the fields run
            // together with no "&" between them. The result cannot be parsed back.
            return this.ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", "");
        }
        /*END [ToString]*/
        /*END [Class Definitions]*/

        /*START [Relationships]*/
        #if REPEAT // built in WsNqrRequestTrans.cs
        [InverseProperty("WsNqrRequestTransWsNqrRequestFKs")]
        [ForeignKey("WsNqrRequestFK")]
        public virtual WsNqrRequest WsNqrRequestWsNqrRequestFK
        {
            get
            {
                // Looks up the parent once and caches it. A key below 1 returns null and caches
                // nothing. The first item of the lookup is used, so the lookup must return at
                // least one item. Changing WsNqrRequestFK after the first read still returns the
                // cached parent.
                return (WsNqrRequestFK < 1) ? null : (_WsNqrRequestWsNqrRequestFK ?? (_WsNqrRequestWsNqrRequestFK = DTO.WsNqrRequest_X("SELECT * FROM tbWsNqrRequest WHERE EntryID = " + WsNqrRequestFK.ToString()).FirstOrDefault()));
            }
        }
        #endif

        /// <summary>
        /// Cache for the parent lookup. It is filled on the first read of the relationship.
        /// </summary>
        private WsNqrRequest _WsNqrRequestWsNqrRequestFK;
        /*END [Relationships]*/

        /*START [Filtered Record Set(s)]*/
        private static string _SysDataSP = "___T_WebAPI_ws_nqr_genJobs_all";
        /// <summary>
        /// The value is static, so setting it changes the data procedure for every instance and
        /// every later request in the process. Only this class can read it.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        /// <summary>
        /// Session user and session id are read at call time, so they come from the current
        /// request's session. pageNo and pageSize use the invariant culture, so the numbers never
        /// pick up culture-specific formatting.
        /// </summary>
        #if REPEAT // built in WsNqrRequestTrans.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "?Sys=" + SysDataSP + "&sysUser=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sysSessid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        /// <summary>
        /// Shares ALL's prefix. Only the last parameter changes: the id is sent under "first", and
        /// the other navigation methods use "last", "previous" or "next".
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "?Sys=" + SysDataSP + "&sysUser=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sysSessid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "?Sys=" + SysDataSP + "&sysUser=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sysSessid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "?Sys=" + SysDataSP + "&sysUser=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sysSessid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "?Sys=" + SysDataSP + "&sysUser=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sysSessid=" + Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "&next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /*END [Filtered Record Set(s)]*/
    }
}
