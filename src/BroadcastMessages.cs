/*
 * Maps a row of dbo.tbBroadcastMessages to an MVC model and builds the text the web layer sends to
 * the database. Plain properties carry the row's group keys, template names, SQL text, schedule
 * dates and audit fields. Each nullable key has a read-only navigation property that loads the
 * related row on first read through a DTO query and then caches it. ToStringUrlParameters renders
 * the record as &key=value text between [SUser] and [SSK] markers, which ToString, ToStringUrl and
 * ToStringJson then strip or escape, while static methods build exec command strings from session
 * values, a quoted search term and paging or row-navigation arguments.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbBroadcastMessages", Schema = "dbo")]
    public partial class BroadcastMessages
    {
        public BroadcastMessages()
        { }

        /// <summary>
        /// Static, so the procedure text is shared by every instance and request; it is read only
        /// through SysDataSP and replaced only through that property's setter.
        /// </summary>
        private static string _SysDataSP = "dbo.BroadcastMessages_X '[SUser]', '[SSK]', '[search]', [pageNo], [pageSize]";
        /// <summary>
        /// Identity key filled by the database; ToStringUrlParameters leaves it out while it is
        /// still 0, as on a record not yet saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// The digits-only pattern is checked by MVC validation against the posted text, so signs,
        /// spaces and decimals are rejected before binding.
        /// </summary>
        [Display(Name = "Noncorporate Group")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey(nameof(NoncorporateGroupNoncorporateGroupFK))]
        public int? NoncorporateGroupFK { get; set; }
        [Display(Name = "Corporate Group")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CorporateGroupFK { get; set; }
        [Display(Name = "Customer Group")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerGroupFK { get; set; }
        [Display(Name = "Employee Group")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeGroupFK { get; set; }
        [Required]
        [Display(Name = "Message Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string MessageName { get; set; }
        [Display(Name = "Email Template File")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string EmailTemplateFile { get; set; }
        [Display(Name = "Sms Template File")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string SmsTemplateFile { get; set; }
        /// <summary>
        /// AllowHtml lets MVC request validation accept markup characters posted in this field,
        /// which ordinary string properties would reject.
        /// </summary>
        [Display(Name = "Email Sql")]
        [AllowHtml]
        [MaxLength(2000)]
        [DataType(DataType.MultilineText)]
        public string EmailSql { get; set; }
        [Display(Name = "Sms Sql")]
        [MaxLength(2000)]
        [DataType(DataType.MultilineText)]
        [AllowHtml]
        public string SmsSql { get; set; }
        [Display(Name = "Attachment Format")]
        [MaxLength(50)]
        public string AttachmentFormat { get; set; }
        [Display(Name = "Frequency")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FrequencyFK { get; set; }
        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so editors show and post dates in that
        /// form, for example 05-Mar-2021.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Last Sent Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastSentDate { get; set; }
        /// <summary>
        /// Required on a non-nullable bool only rejects a missing value; the initializer makes a
        /// new record start as false.
        /// </summary>
        [Required]
        [Display(Name = "Columnar Format?")]
        public bool IsColumnarFormat { get; set; } = false;
        [Required]
        [Display(Name = "Enabled?")]
        public bool IsEnabled { get; set; } = false;
        [HiddenInput(DisplayValue = false)]
        [ForeignKey(nameof(UserGroupUserGroupFK))]
        [Display(Name = "User Group")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserGroupFK { get; set; }
        [ForeignKey(nameof(CustomerCustomerFK))]
        [Display(Name = "Customer")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [HiddenInput(DisplayValue = false)]
        public int? CustomerFK { get; set; }
        [Display(Name = "Start Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate { get; set; }
        [Display(Name = "Stop Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StopDate { get; set; }

        /// <summary>
        /// Backing cache for the lazy navigation property below; it stays null until the first read
        /// that finds a row.
        /// </summary>
        private NoncorporateGroup _NoncorporateGroupNoncorporateGroupFK;
        /// <summary>
        /// With no key set this returns null without a query. Otherwise the first read runs a
        /// SELECT by EntryID, keeps FirstOrDefault and reuses it on later reads. If no row matches,
        /// the cache stays null and the next read queries again. Changing the key afterwards does
        /// not clear an object already loaded. The other navigation properties below follow the
        /// same pattern.
        /// </summary>
        [ForeignKey(nameof(NoncorporateGroupFK)), InverseProperty(nameof(NoncorporateGroup.BroadcastMessagesNoncorporateGroupFKs))]
        public virtual NoncorporateGroup NoncorporateGroupNoncorporateGroupFK { get { return NoncorporateGroupFK == null ? null : _NoncorporateGroupNoncorporateGroupFK == null ? _NoncorporateGroupNoncorporateGroupFK = DTO.NoncorporateGroup_X("SELECT * FROM tbNoncorporateGroup WHERE EntryID = " + NoncorporateGroupFK.ToString()).FirstOrDefault() : _NoncorporateGroupNoncorporateGroupFK; } }

        private CorporateGroup _CorporateGroupCorporateGroupFK;
        [ForeignKey(nameof(CorporateGroupFK)), InverseProperty(nameof(CorporateGroup.BroadcastMessagesCorporateGroupFKs))]
        public virtual CorporateGroup CorporateGroupCorporateGroupFK { get { return CorporateGroupFK == null ? null : _CorporateGroupCorporateGroupFK == null ? _CorporateGroupCorporateGroupFK = DTO.CorporateGroup_X("SELECT * FROM tbCorporateGroup WHERE EntryID = " + CorporateGroupFK.ToString()).FirstOrDefault() : _CorporateGroupCorporateGroupFK; } }

        private CustomerGroup _CustomerGroupCustomerGroupFK;
        [ForeignKey(nameof(CustomerGroupFK)), InverseProperty(nameof(CustomerGroup.BroadcastMessagesCustomerGroupFKs))]
        public virtual CustomerGroup CustomerGroupCustomerGroupFK { get { return CustomerGroupFK == null ? null : _CustomerGroupCustomerGroupFK == null ? _CustomerGroupCustomerGroupFK = DTO.CustomerGroup_X("SELECT * FROM tbCustomerGroup WHERE EntryID = " + CustomerGroupFK.ToString()).FirstOrDefault() : _CustomerGroupCustomerGroupFK; } }

        private EmployeeGroup _EmployeeGroupEmployeeGroupFK;
        [ForeignKey(nameof(EmployeeGroupFK)), InverseProperty(nameof(EmployeeGroup.BroadcastMessagesEmployeeGroupFKs))]
        public virtual EmployeeGroup EmployeeGroupEmployeeGroupFK { get { return EmployeeGroupFK == null ? null : _EmployeeGroupEmployeeGroupFK == null ? _EmployeeGroupEmployeeGroupFK = DTO.EmployeeGroup_X("SELECT * FROM tbEmployeeGroup WHERE EntryID = " + EmployeeGroupFK.ToString()).FirstOrDefault() : _EmployeeGroupEmployeeGroupFK; } }

        private Frequency _FrequencyFrequencyFK;
        [ForeignKey(nameof(FrequencyFK)), InverseProperty(nameof(Frequency.BroadcastMessagesFrequencyFKs))]
        public virtual Frequency FrequencyFrequencyFK { get { return FrequencyFK == null ? null : _FrequencyFrequencyFK == null ? _FrequencyFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + FrequencyFK.ToString()).FirstOrDefault() : _FrequencyFrequencyFK; } }

        private UserGroup _UserGroupUserGroupFK;
        [ForeignKey(nameof(UserGroupFK)), InverseProperty(nameof(UserGroup.BroadcastMessagesUserGroupFKs))]
        public virtual UserGroup UserGroupUserGroupFK { get { return UserGroupFK == null ? null : _UserGroupUserGroupFK == null ? _UserGroupUserGroupFK = DTO.UserGroup_X("SELECT * FROM tbUserGroup WHERE EntryID = " + UserGroupFK.ToString()).FirstOrDefault() : _UserGroupUserGroupFK; } }

        private Customer _CustomerCustomerFK;
        [ForeignKey(nameof(CustomerFK)), InverseProperty(nameof(Customer.BroadcastMessagesCustomerFKs))]
        public virtual Customer CustomerCustomerFK { get { return CustomerFK == null ? null : _CustomerCustomerFK == null ? _CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault() : _CustomerCustomerFK; } }

/// <summary>
/// Gives the flat parameter text without parent expansion, with the [SUser] and [SSK] markers
/// removed.
/// </summary>
public override string ToString()
{
string str = ToStringUrlParameters(withParents: false);

                str = str.Replace("[SUser]" , "").Replace("[SSK]" , "");

                str = str.Replace("Not found&" , "");

                return str;
}

/// <summary>
/// Builds the text with parents expanded by default, then entity-escapes ampersands. The second
/// replace stops text that was already escaped from being escaped twice: a value "a&amp;amp;b"
/// first becomes "a&amp;amp;amp;b", then returns to "a&amp;amp;b". The result is key=value text,
/// not a JSON document.
/// </summary>
public string ToStringJson(bool withParents = true)
{ 
var res = string.Concat(ToStringUrlParameters(withParents: withParents));

 
                res = res.Replace(@"[SUser]" , "").Replace(@"[SSK]" , "");

                res = res.Replace("&","&amp;").Replace("&amp;amp;", "&amp;").Replace(@"Not found&amp;", @"");

                return res;
} 
public string _ModelName { get { return "BroadcastMessages"; }  }
public string _TableName { get { return "dbo.tbBroadcastMessages"; }  }
/// <summary>
/// Bracketed names in declared order: table columns, then audit columns, then the names of the
/// navigation properties.
/// </summary>
public string _SelectSQL
{ get { return "[EntryID], [NoncorporateGroupFK], [CorporateGroupFK], [CustomerGroupFK], [EmployeeGroupFK], [MessageName], [EmailTemplateFile], [SmsTemplateFile], [EmailSql], [SmsSql], [AttachmentFormat], [FrequencyFK], [LastSentDate], [IsColumnarFormat], [IsEnabled], [Notes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef], [UserGroupFK], [CustomerFK], [StartDate], [StopDate], [NoncorporateGroupNoncorporateGroupFK], [CorporateGroupCorporateGroupFK], [CustomerGroupCustomerGroupFK], [EmployeeGroupEmployeeGroupFK], [FrequencyFrequencyFK], [UserGroupUserGroupFK], [CustomerCustomerFK]"; }  
}
        /// <summary>
        /// Audit fields; ToStringUrlParameters writes "[Not found]" markers for any of them that
        /// are missing.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
}
public partial class BroadcastMessages
{
/// <summary>
/// Concatenates fields in a fixed order between the [SUser] and [SSK] markers. Empty strings and
/// null keys or dates are omitted, except the audit fields and StartDate and StopDate, which get
/// "Name = [Not found]". Bools are always written as True or False. With withParents set, every key
/// that has a value is expanded as "&amp;KeyFK=[...]" using the loaded parent's own text, with the
/// same flag passed down. This requires each set key to resolve to a row, because the parent's
/// method is called on it directly. For example, EntryID 5, MessageName "Weekly" and nothing else
/// set gives
/// "[SUser]&amp;EntryID=5&amp;MessageName=Weekly&amp;IsColumnarFormat=False&amp;IsEnabled=False&amp;Notes
/// = [Not found]…&amp;SysRowVersion=0…[SSK]".
/// </summary>
public string ToStringUrlParameters(bool withParents = false)
    {
return  @"[SUser]" 
+ (EntryID > 0 ? "&EntryID="  + EntryID.ToString() + "" : @"")
+          (NoncorporateGroupFK.HasValue ? withParents ? "&NoncorporateGroupFK=["  + NoncorporateGroupNoncorporateGroupFK.ToStringUrlParameters(withParents) + "]" : "&NoncorporateGroupFK="  + NoncorporateGroupFK.ToString() + "" : @"") 
+          (CorporateGroupFK.HasValue ? withParents ? "&CorporateGroupFK=["  + CorporateGroupCorporateGroupFK.ToStringUrlParameters(withParents) + "]" : "&CorporateGroupFK="  + CorporateGroupFK.ToString() + "" : @"") 
+          (CustomerGroupFK.HasValue ? withParents ? "&CustomerGroupFK=["  + CustomerGroupCustomerGroupFK.ToStringUrlParameters(withParents) + "]" : "&CustomerGroupFK="  + CustomerGroupFK.ToString() + "" : @"") 
+          (EmployeeGroupFK.HasValue ? withParents ? "&EmployeeGroupFK=["  + EmployeeGroupEmployeeGroupFK.ToStringUrlParameters(withParents) + "]" : "&EmployeeGroupFK="  + EmployeeGroupFK.ToString() + "" : @"") 
+ (string.IsNullOrEmpty(MessageName)? @"": "&MessageName=" + MessageName + "")
+ (string.IsNullOrEmpty(EmailTemplateFile)? @"": "&EmailTemplateFile=" + EmailTemplateFile + "")
+ (string.IsNullOrEmpty(SmsTemplateFile)? @"": "&SmsTemplateFile=" + SmsTemplateFile + "")
+ (string.IsNullOrEmpty(EmailSql)? @"": "&EmailSql=" + EmailSql + "")
+ (string.IsNullOrEmpty(SmsSql)? @"": "&SmsSql=" + SmsSql + "")
+ (string.IsNullOrEmpty(AttachmentFormat)? @"": "&AttachmentFormat=" + AttachmentFormat + "")
+          (FrequencyFK.HasValue ? withParents ? "&FrequencyFK=["  + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "]" : "&FrequencyFK="  + FrequencyFK.ToString() + "" : @"") 
+ (!LastSentDate.HasValue ? @"" : "&LastSentDate=" + LastSentDate.ToString() + "")
+ "&IsColumnarFormat=" + IsColumnarFormat + "&IsEnabled=" + IsEnabled + ""
+ (string.IsNullOrEmpty(Notes)? @"&Notes = [Not found]": "&Notes=" + Notes + "")
+ (!CreatedBy.HasValue ? @"&CreatedBy = [Not found]" : "&CreatedBy=" + CreatedBy.ToString() + "")
+ (!CreatedOn.HasValue ? @"&CreatedOn = [Not found]" : "&CreatedOn=" + CreatedOn.ToString() + "")
+ (!UpdatedBy.HasValue ? @"&UpdatedBy = [Not found]" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
+ (!UpdatedOn.HasValue ? @"&UpdatedOn = [Not found]" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
+ "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + ""
+ (string.IsNullOrEmpty(SysRef)? @"&SysRef = [Not found]": "&SysRef=" + SysRef + "")
+          (UserGroupFK.HasValue ? withParents ? "&UserGroupFK=["  + UserGroupUserGroupFK.ToStringUrlParameters(withParents) + "]" : "&UserGroupFK="  + UserGroupFK.ToString() + "" : @"") 
+          (CustomerFK.HasValue ? withParents ? "&CustomerFK=["  + CustomerCustomerFK.ToStringUrlParameters(withParents) + "]" : "&CustomerFK="  + CustomerFK.ToString() + "" : @"") 
+ (!StartDate.HasValue ? @"&StartDate = [Not found]" : "&StartDate=" + StartDate.ToString() + "")
+ (!StopDate.HasValue ? @"&StopDate = [Not found]" : "&StopDate=" + StopDate.ToString() + "")
+ "[SSK]" 
;
    }

/// <summary>
/// Runs the same chain of replacements as ToString, so both methods return identical text.
/// </summary>
public string ToStringUrl()
{
string str = ToStringUrlParameters(withParents: false);

                str = str.Replace("[SUser]" , "").Replace("[SSK]" , "").Replace("Not found&" , "");

                return str;
}


}
public partial class BroadcastMessages
{
/// <summary>
/// The getter is private, so callers can replace the procedure text but only this class reads it. A
/// new value affects every later command built in the process.
/// </summary>
public static string SysDataSP {
    private get	{
return _SysDataSP;
	}
    set {
        _SysDataSP = value;
    }
}
/// <summary>
/// Doubles single quotes so the text can sit inside a '...' literal, for example O'Brien becomes
/// O''Brien. Null is returned unchanged, and string concatenation then turns it into an empty
/// literal.
/// </summary>
private static string QuoteLiteral(string value)
{
return value == null ? value : value.Replace("'", "''");
}
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
return "exec " + SysDataSP + " "
+ "@SUser = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
+ "@SSK = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," 
+ "@search = '" + QuoteLiteral(search) + "'," 
+ "@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," 
+ "@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
 ;
}
public static string RowFirst(int id, string search = "")
{
return "exec " + SysDataSP + " "
+ "@SUser = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
+ "@SSK = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," 
+ "@search = '" + QuoteLiteral(search) + "'," 
+ "@findWhat = 1," 
+ "@findWhereClause = ' AND E.EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
 ;
}
/// <summary>
/// Identical to RowFirst except that findWhat is 2.
/// </summary>
public static string RowLast(int id, string search = "")
{
return "exec " + SysDataSP + " "
+ "@SUser = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
+ "@SSK = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," 
+ "@search = '" + QuoteLiteral(search) + "'," 
+ "@findWhat = 2," 
+ "@findWhereClause = ' AND E.EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
 ;
}
/// <summary>
/// Identical to RowFirst except that findWhat is 3.
/// </summary>
public static string RowPrevious(int id, string search = "")
{
return "exec " + SysDataSP + " "
+ "@SUser = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
+ "@SSK = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," 
+ "@search = '" + QuoteLiteral(search) + "'," 
+ "@findWhat = 3," 
+ "@findWhereClause = ' AND E.EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
 ;
}
/// <summary>
/// Identical to RowFirst except that findWhat is 4.
/// </summary>
public static string RowNext(int id, string search = "")
{
return "exec " + SysDataSP + " "
+ "@SUser = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," 
+ "@SSK = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," 
+ "@search = '" + QuoteLiteral(search) + "'," 
+ "@findWhat = 4," 
+ "@findWhereClause = ' AND E.EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
 ;
}
}
}
