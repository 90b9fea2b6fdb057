/*
 * Maps the dbo.tbPaymentGatewayRole table to an entity and builds raw SQL and stored-procedure
 * command text around it. The parent gateway and the child credentials are fetched through DTO
 * query helpers on demand. The three string methods all start from ToStringUrlParameters and
 * rewrite its output. The static ALL and Row* builders, and the instance Search on
 * PaymentGatewayRole_Search, return "exec" strings for the procedure named by SysDataSP, with the
 * current session's user and session id. The entity's SysDataSP value is static, so one assignment
 * affects every later call.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.Contracts;
    using System.Threading.Tasks;
    using System.Web;
    using ErpWeb.Services.MyCode;
    
    [Table(@"tbPaymentGatewayRole", Schema = "dbo")]
    public class PaymentGatewayRole : IHasRecordErrors
    {
        #region table structure
        /// <summary>
        /// EntryID is identity-generated, and values below 1 count as unset, so
        /// ToStringUrlParameters omits them.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 EntryID {
            get;
            set;
        }
        
        /// <summary>
        /// A value below 1 means no parent. The navigation property then returns null without
        /// querying.
        /// </summary>
        public Int32 PaymentGatewayFK {
            get;
            set;
        }
        
        [MaxLength(250)]
        public String RoleName {
            get;
            set;
        }
        
        public Int32? CreatedBy {
            get;
            set;
        }
        
        public DateTime? CreatedOn {
            get;
            set;
        }
        
        public Int32? UpdatedBy {
            get;
            set;
        }
        
        public DateTime? UpdatedOn {
            get;
            set;
        }
        
        public Boolean IsDeleted {
            get;
            set;
        }
        
        /// <summary>
        /// [Timestamp] makes this the row-version concurrency column.
        /// </summary>
        [Timestamp]
        public Int64 SysRowVersion {
            get;
            set;
        }
        
        /// <summary>
        /// SysRef is not mapped and is absent from _SelectSQL. It only appears in the string
        /// outputs, and only when it is non-empty.
        /// </summary>
        [NotMapped]
        [MaxLength (250)]
        public String SysRef {
            get;
            set;
        }
        #endregion
        #region Methods
        /// <summary>
        /// This field is static, so every PaymentGatewayRole and every later ALL or Row* call uses
        /// whatever SysDataSP was last set to. The getter is private, so only this class reads it.
        /// </summary>
        private static string _SysDataSP = Sessions.DefaultSysDataSP;
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string _ModelName { get { return @"PaymentGatewayRole"; } }
        public string _TableName { get { return @"tbPaymentGatewayRole"; } }
        public string _SelectSQL { get { return @"SELECT EntryID, PaymentGatewayFK, RoleName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM tbPaymentGatewayRole"; } }
        
        #region NavigationProperties
        /// <summary>
        /// Returns at most 100 child rows whose PaymentGatewayRoleFK equals EntryID. sqlFilter is
        /// appended verbatim after the closing parenthesis, so it must begin with its own
        /// connector. For example, EntryID 7 with "AND IsDeleted = 0" gives "WHERE
        /// (PaymentGatewayRoleFK = 7) AND IsDeleted = 0". The method has no await, so it runs
        /// synchronously.
        /// </summary>
        public virtual async Task<ICollection<CustomerPaymentGatewayCredentials>> CustomerPaymentGatewayCredentialsPaymentGatewayRoleFKs(string sqlFilter = "")
        {
            List<CustomerPaymentGatewayCredentials> Items = new List<CustomerPaymentGatewayCredentials>();
            Items.AddRange(DTO.CustomerPaymentGatewayCredentials_X(@"SELECT top 100 * FROM tbCustomerPaymentGatewayCredentials WHERE (PaymentGatewayRoleFK = " + this.EntryID.ToString() + @") " + sqlFilter));
            return Items;
        }
        
        #region ForeignKeys
        /// <summary>
        /// The first access queries and caches the result in _PaymentGatewayPaymentGatewayFK. If no
        /// row is found, the cache stays null and the next access queries again. Changing
        /// PaymentGatewayFK after a successful load does not refresh the cache.
        /// </summary>
        [ForeignKey(@"PaymentGatewayFK")]
        [InverseProperty("PaymentGatewayRolePaymentGatewayFKs")]
        public virtual PaymentGateway PaymentGatewayPaymentGatewayFK
        { get { return this.PaymentGatewayFK < 1 ? null : this._PaymentGatewayPaymentGatewayFK ?? (this._PaymentGatewayPaymentGatewayFK = DTO.PaymentGateway_X(@"SELECT * FROM tbPaymentGateway WHERE EntryID = " + this.PaymentGatewayFK.ToString()).FirstOrDefault()); } }
        #endregion
        #endregion
        
        /// <summary>
        /// The output is compact with no separators. For example,
        /// "&amp;EntryID=5&amp;IsDeleted=False&amp;" becomes "EntryID^5IsDeleted^False".
        /// </summary>
        public override String ToString()
        { return this.ToStringUrlParameters(false).Replace(@"""", @"'").Replace(@"=", @"^").Replace(@"&", @""); }
        
        /// <summary>
        /// Performs a chain of text substitutions rather than real JSON writing.
        /// "&amp;EntryID=5&amp;" turns into "&amp;EntryID^5&amp;", then "\",\"EntryID^5\",\"", then
        /// "\",\"EntryID\":\"5\",\"", with no braces added. Every occurrence of
        /// "PaymentGatewayRole" is removed, including inside values. withParents defaults to true
        /// here, which nests the parent gateway's text.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        { return this.ToStringUrlParameters(withParents).Replace(@"""", @"'").Replace(@"=", @"^").Replace(@"&", @""",""").Replace(@"^", @""":""").Replace(@"PaymentGatewayRole", @""); }
        
        /// <summary>
        /// Output starts with "&amp;" and each included field ends with "&amp;". Null or empty
        /// strings, nullables without a value, and ids below 1 are skipped. IsDeleted and
        /// SysRowVersion are always written. With withParents, the parent's own parameter string
        /// replaces the FK number. Values are written as-is, and dates use the current culture's
        /// format.
        /// </summary>
        public String ToStringUrlParameters(bool withParents = false)
        { return @"&" + (this.EntryID < 1 ? "" : @"EntryID=" + this.EntryID.ToString() + @"&") + (this.PaymentGatewayFK < 1 ? "" : withParents ? @"PaymentGatewayFK=" + this.PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents) + "&": @"PaymentGatewayFK=" + this.PaymentGatewayFK.ToString() + @"&") + (string.IsNullOrEmpty(this.RoleName) ? "" : @"RoleName=" + this.RoleName + @"&") + (!this.CreatedBy.HasValue ? "" : @"CreatedBy=" + this.CreatedBy.ToString() + @"&") + (!this.CreatedOn.HasValue ? "" : @"CreatedOn=" + this.CreatedOn.ToString() + @"&") + (!this.UpdatedBy.HasValue ? "" : @"UpdatedBy=" + this.UpdatedBy.ToString() + @"&") + (!this.UpdatedOn.HasValue ? "" : @"UpdatedOn=" + this.UpdatedOn.ToString() + @"&") + @"IsDeleted=" + this.IsDeleted.ToString() + @"&" + @"SysRowVersion=" + this.SysRowVersion.ToString() + @"&" + (string.IsNullOrEmpty(this.SysRef) ? "" : @"SysRef=" + this.SysRef + @"&") + @"";
        }
        
        /// <summary>
        /// Removes every "&amp;", so name=value pairs run together with no separator.
        /// </summary>
        public String ToStringUrl()
        { return this.ToStringUrlParameters(false).Replace(@"&", "").Replace(@"&", ""); }
        
        /// <summary>
        /// Backing cache for PaymentGatewayPaymentGatewayFK. Nothing here resets it.
        /// </summary>
        private PaymentGateway _PaymentGatewayPaymentGatewayFK;
        
        #region Procedures
        
        #region SP
        #region All
        /// <summary>
        /// Only builds the command text, and the caller runs it. Session values are read each time
        /// this is called. Page numbers use the invariant culture, and the defaults are page 1 of
        /// 25 rows. The leading code 18 is also the one Search sends.
        /// </summary>
        public static string ALL(
            string search = ""
            , int pageNo = 1
            , int pageSize = 25
            )
        {
            return "exec " + SysDataSP + @" 18, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion All
        #region RowFirst
        public static string RowFirst(int id
            , string search = ""
            )
        {
            return "exec " + SysDataSP + @" 19, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowFirst
        #region RowLast
        public static string RowLast(int id
            , string search = ""
            )
        {
            return "exec " + SysDataSP + @" 20, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowLast
        #region RowPrevious
        public static string RowPrevious(int id
            , string search = ""
            )
        {
            return "exec " + SysDataSP + @" 21, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowPrevious
        #region RowNext
        public static string RowNext(int id
            , string search = ""
            )
        {
            return "exec " + SysDataSP + @" 22, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @Id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion RowNext
        #endregion SP
        #endregion Procedures
        #endregion
        // Columns BusinessLogic.PaymentGatewayRole.cs reads on PaymentGatewayRole.
        public string CrudActions { get; set; }
        public string CrudActionsForReport { get; set; }
        // The checks BusinessLogic.PaymentGatewayRole.cs makes before a post: its error codes, and the errors found on this record.
        public enum CodeEnum { FieldIsRequired }
        public enum DescriptionEnum { TxtDescriptionIsRequired }
        public RecordErrors ObjectContext { get; } = new RecordErrors();
    }
    
    /// <summary>
    /// Bind(Exclude) keeps MVC model binding from setting SysDataSP from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PaymentGatewayRole_Search
    {
        #region Search fields
        /// <summary>
        /// Each _1/_2 pair is sent as same-named procedure parameters. A null value leaves its
        /// parameter out of the command entirely.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PaymentGatewayFK_1 { get; set; }
        public int? PaymentGatewayFK_2 { get; set; }
        public string RoleName_1 { get; set; }
        #endregion Search fields
        #region Procedures
        /// <summary>
        /// Unlike the entity's static copy, this one belongs to each search instance.
        /// </summary>
        private string _SysDataSP = Sessions.DefaultSysDataSP;
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return "exec " + SysDataSP + @" 18, @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (!this.EntryID_1.HasValue ? "" : @", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true))
            + (!this.EntryID_2.HasValue ? "" : @", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))
            + (!this.PaymentGatewayFK_1.HasValue ? "" : @", @PaymentGatewayFK_1=" + Utils.valNull(this.PaymentGatewayFK_1.ToString(), true))
            + (!this.PaymentGatewayFK_2.HasValue ? "" : @", @PaymentGatewayFK_2=" + Utils.valNull(this.PaymentGatewayFK_2.ToString(), true))
            + (this.RoleName_1 == null ? "" : @", @RoleName=" + Utils.valNull(this.RoleName_1))
            ;
        }
        #endregion
    }
}
