/*
 * Maps one row of dbo.tbWsSynenexUploadPmtSchHdr. The row is a header that owns
 * CustomerMandateApproval and WsSynenexUploadPmtSchIn child rows and points at up to nine parent
 * records through its foreign-key columns. The navigation properties fetch parent records lazily
 * and keep them in private cache fields, while the child collections are queried again on every
 * call. ToStringUrlParameters is the single serializer: ToString, ToStringJson and ToStringUrl all
 * rewrite its output with string replacements, and when parents are enabled it embeds each
 * parent's own serialization. The static ALL and Row* methods only build exec text for the stored
 * procedure named in SysDataSP, and the caller must run that text.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// _TableName and _SelectSQL repeat this table name as literals, so renaming the table means
    /// changing all three.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbWsSynenexUploadPmtSchHdr", Schema = "dbo")]
    public class WsSynenexUploadPmtSchHdr
    {
        /// <summary>
        /// Creates an empty row; the initializers set both int keys to 0 and IsDeleted to false, so
        /// a new instance has no parents to load.
        /// </summary>
        public WsSynenexUploadPmtSchHdr()
        {
        }

        #region attributes
        /// <summary>
        /// A literal rather than a reflected name, so renaming the class does not change it.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return @"WsSynenexUploadPmtSchHdr";
            }
        }

        public string _TableName
        {
            get
            {
                return @"tbWsSynenexUploadPmtSchHdr";
            }
        }

        /// <summary>
        /// Has no WHERE clause, so it returns every row, including rows with IsDeleted true.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.tbWsSynenexUploadPmtSchHdr";
            }
        }

        #region methods
        /// <summary>
        /// Takes the parent-free parameter string, turns the leading 'urlparameters' into 'json'
        /// and deletes every ampersand, so the pairs run together: EntryID 7 with WsNibssppApiFK 3
        /// gives 'jsonEntryID=7WsNibssppApiFK=3HashValue=...'. Ampersands inside field values are
        /// removed as well.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("UrlParameters", "Json").Replace("urlparameters", "json").Replace("&", "");
        }

        /// <summary>
        /// Defaults to embedding parents, so it can run one database query for each set foreign key
        /// whose parent isn't cached yet. The prefix becomes 'json', every '?' (including any
        /// inside values) becomes '{' and every '&amp;' becomes '|||';
        /// 'urlparameters&amp;EntryID=7&amp;' starts as 'json|||EntryID=7|||'. The 'Edit/?'
        /// replacement must run before the '?' one, because afterwards that text would already read
        /// 'Edit/{'.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("UrlParameters", "Json").Replace("urlparameters", "json").Replace("Edit/?", "MyGridView/Detail/?|||").Replace("?", "{").Replace("&", "|||");
        }

        /// <summary>
        /// Builds 'urlparameters' followed by '&amp;name=value' pairs in column order. EntryID,
        /// WsNibssppApiFK and SenderFK are left out when below 1, and the nullable keys are left
        /// out when null. Empty strings and null non-key values still emit their name with nothing
        /// after '='. Dates and decimals use the current culture's ToString. When withParents is
        /// true, a set key is replaced by its navigation property name and the parent's own
        /// serialization, which is called with the same flag and followed by an extra '&amp;'.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "urlparameters"
            + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") // Key
            // withParents = false prevents recursion
            + (WsNibssppApiFK < 1 ? "" : withParents ? "&WsNibssppApiWsNibssppApiFK=" + WsNibssppApiWsNibssppApiFK.ToStringUrlParameters(withParents) + "&" : "&WsNibssppApiFK=" + WsNibssppApiFK.ToString() + "")
            + (string.IsNullOrEmpty(HashValue) ? "&HashValue=" : "&HashValue=" + HashValue + "")
            + (string.IsNullOrEmpty(FileName) ? "&FileName=" : "&FileName=" + FileName + "")
            + (string.IsNullOrEmpty(ScheduleId) ? "&ScheduleId=" : "&ScheduleId=" + ScheduleId + "")
            + (string.IsNullOrEmpty(DebitSortCode) ? "&DebitSortCode=" : "&DebitSortCode=" + DebitSortCode + "")
            + (string.IsNullOrEmpty(DebitAccountNumber) ? "&DebitAccountNumber=" : "&DebitAccountNumber=" + DebitAccountNumber + "")
            + (string.IsNullOrEmpty(ClientId) ? "&ClientId=" : "&ClientId=" + ClientId + "")
            + (string.IsNullOrEmpty(Status) ? "&Status=" : "&Status=" + Status + "")
            + (string.IsNullOrEmpty(SenderName) ? "&SenderName=" : "&SenderName=" + SenderName + "")
            + (string.IsNullOrEmpty(SenderId) ? "&SenderId=" : "&SenderId=" + SenderId + "")
            + (SenderFK < 1 ? "" : withParents ? "&CustomerBankAccountSenderFK=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "&" : "&SenderFK=" + SenderFK.ToString() + "")
            + (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "")
            + (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "")
            + (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
            + (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
            + (@"&IsDeleted=")
                        + IsDeleted.ToString()
                        + (@"&SysRowVersion=")
                        + SysRowVersion.ToString()
                        + (@"&")
            + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "")
            + (!DateConfirmed.HasValue ? "&DateConfirmed=" : "&DateConfirmed=" + DateConfirmed.ToString() + "")
            + (!CustomerMandateFK.HasValue ? "" : withParents ? "&CustomerMandateCustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "&" : "&CustomerMandateFK=" + CustomerMandateFK.ToString() + "")
            + (!this.ProcessingCharge.HasValue ? "&ProcessingCharge=" : "&ProcessingCharge=" + this.ProcessingCharge.ToString() + "")
            + (!ProcessingBankAccountFK.HasValue ? "" : withParents ? "&CustomerBankAccountProcessingBankAccountFK=" + CustomerBankAccountProcessingBankAccountFK.ToStringUrlParameters(withParents) + "&" : "&ProcessingBankAccountFK=" + ProcessingBankAccountFK.ToString() + "")
            + (!AggregatorCharge.HasValue ? "&AggregatorCharge=" : "&AggregatorCharge=" + AggregatorCharge.ToString() + "")
            + (!AggregatorBankAccountFK.HasValue ? "" : withParents ? "&CustomerBankAccountAggregatorBankAccountFK=" + CustomerBankAccountAggregatorBankAccountFK.ToStringUrlParameters(withParents) + "&" : "&AggregatorBankAccountFK=" + AggregatorBankAccountFK.ToString() + "")
            + (!IppFundingAccountFK.HasValue ? "" : withParents ? "&IppFundingAccountIppFundingAccountFK=" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "&" : "&IppFundingAccountFK=" + IppFundingAccountFK.ToString() + "")
            + (!IceCheckFK.HasValue ? "" : withParents ? "&IceCheckIceCheckFK=" + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + "&" : "&IceCheckFK=" + IceCheckFK.ToString() + "")
            + (!IcePaymentFK.HasValue ? "" : withParents ? "&IcePaymentIcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "&" : "&IcePaymentFK=" + IcePaymentFK.ToString() + "")
            + (!ObjectsFK.HasValue ? "" : withParents ? "&ObjectsObjectsFK=" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "&" : "&ObjectsFK=" + ObjectsFK.ToString() + "")
            + (!Eid.HasValue ? "&Eid=" : "&Eid=" + Eid.ToString() + "")
                        + ("&"); // Resolves Last Parameter's Ampersand Stuffs            
        }

        /// <summary>
        /// Drops the prefix and every ampersand from the parent-free string, giving for example
        /// 'EntryID=7WsNibssppApiFK=3HashValue=...'; by the time the second Replace of '&amp;'
        /// runs, none are left.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("urlparameters", "").Replace("&", "").Replace("&", "");
        }

        /// <summary>
        /// Gets the collection of CustomerMandateApproval records through the WsSynenexUploadPmtSchHdrFK foreign key
        /// </summary>
        /// <param name="sqlFilter"></param>
        [System.Diagnostics.DebuggerStepThrough]
        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsSynenexUploadPmtSchHdrFKs(string sqlFilter = "")
        {
            // Task.Yield makes the rest of the method run as a continuation, so the caller gets
            // back an unfinished task before any SQL is sent.
            await Task.Yield();
            // EntryID travels as the @EntryID parameter, while sqlFilter is inserted into the text
            // as written, inside 'AND ( ... )'. It must therefore be a valid predicate over
            // tbCustomerMandateApproval columns. The parentheses keep an OR in the filter bound to
            // this header: 'Status=1 OR Status=2' still sees only this header's rows. The awaited
            // result of Utils.V is passed to DTO.CustomerMandateApproval.
            return DTO.CustomerMandateApproval(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCustomerMandateApproval] WHERE WsSynenexUploadPmtSchHdrFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));

        }

        /// <summary>
        /// Gets the collection of WsSynenexUploadPmtSchIn records through the WsSynenexUploadPmtSchHdrFK foreign key
        /// </summary>
        /// <param name="sqlFilter"></param>
        [System.Diagnostics.DebuggerStepThrough]
        public virtual async Task<ICollection<WsSynenexUploadPmtSchIn>> WsSynenexUploadPmtSchInWsSynenexUploadPmtSchHdrFKs(string sqlFilter = "")
        {
            await Task.Yield();
            // Same pattern as the approval query, but against tbWsSynenexUploadPmtSchIn. This
            // method keeps no cache, so each call builds and sends the query again.
            return DTO.WsSynenexUploadPmtSchIn(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexUploadPmtSchIn] WHERE WsSynenexUploadPmtSchHdrFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));

        }
        #endregion methods

        #region relationships
        /// <summary>
        /// Stays null until the first load that finds a row. It is never reset, so if
        /// WsNibssppApiFK changes afterwards, the property keeps returning the parent loaded for
        /// the old key.
        /// </summary>
        private WsNibssppApi _WsNibssppApiWsNibssppApiFK; // for caching

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadPmtSchHdrWsNibssppApiFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsNibssppApiFK")]
        public virtual WsNibssppApi WsNibssppApiWsNibssppApiFK
        {
            get
            {
                // A key of 0 or less means no parent, and the getter returns null without a query.
                // Otherwise the first access writes the key into the SQL text, loads the row and
                // stores it. If no row matches, FirstOrDefault gives null, nothing is cached, and
                // the next access queries again.
                return WsNibssppApiFK < 1 ? null :
                        _WsNibssppApiWsNibssppApiFK == null ? _WsNibssppApiWsNibssppApiFK = DTO.WsNibssppApi_X(@"SELECT * FROM tbWsNibssppApi WHERE EntryID=" + WsNibssppApiFK.ToString()).FirstOrDefault() :
                        _WsNibssppApiWsNibssppApiFK;
            }
        }

        /// <summary>
        /// Cache for the sender account; like every cache field here, it is never reset.
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountSenderFK; // for caching

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadPmtSchHdrSenderFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("SenderFK")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get
            {
                // Same lookup as WsNibssppApi, keyed on SenderFK, which is also an int where 0
                // means unset.
                return SenderFK < 1 ? null :
                        _CustomerBankAccountSenderFK == null ? _CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X(@"SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + SenderFK.ToString()).FirstOrDefault() :
                        _CustomerBankAccountSenderFK;
            }
        }

        private CustomerMandate _CustomerMandateCustomerMandateFK; // for caching

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadPmtSchHdrCustomerMandateFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerMandateFK")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                // Unlike the int keys, the nullable keys are checked only with HasValue, so a
                // stored 0 or a negative value still runs a query for that value.
                return CustomerMandateFK.HasValue == false ? null :
                        _CustomerMandateCustomerMandateFK == null ? _CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X(@"SELECT * FROM tbCustomerMandate WHERE EntryID=" + CustomerMandateFK.ToString()).FirstOrDefault() :
                        _CustomerMandateCustomerMandateFK;
            }
        }

        /// <summary>
        /// Three properties share the CustomerBankAccount type, and each has its own cache field.
        /// Loading one never fills another, even when two of the keys hold the same value.
        /// </summary>
        private CustomerBankAccount _CustomerBankAccountProcessingBankAccountFK; // for caching

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadPmtSchHdrProcessingBankAccountFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ProcessingBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountProcessingBankAccountFK
        {
            get
            {
                return ProcessingBankAccountFK.HasValue == false ? null :
                        _CustomerBankAccountProcessingBankAccountFK == null ? _CustomerBankAccountProcessingBankAccountFK = DTO.CustomerBankAccount_X(@"SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + ProcessingBankAccountFK.ToString()).FirstOrDefault() :
                        _CustomerBankAccountProcessingBankAccountFK;
            }
        }

        private CustomerBankAccount _CustomerBankAccountAggregatorBankAccountFK; // for caching

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadPmtSchHdrAggregatorBankAccountFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AggregatorBankAccountFK")]
        public virtual CustomerBankAccount CustomerBankAccountAggregatorBankAccountFK
        {
            get
            {
                return AggregatorBankAccountFK.HasValue == false ? null :
                        _CustomerBankAccountAggregatorBankAccountFK == null ? _CustomerBankAccountAggregatorBankAccountFK = DTO.CustomerBankAccount_X(@"SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + AggregatorBankAccountFK.ToString()).FirstOrDefault() :
                        _CustomerBankAccountAggregatorBankAccountFK;
            }
        }

        /// <summary>
        /// Cache for the funding account; it is filled on the first access that finds a row.
        /// </summary>
        private IppFundingAccount _IppFundingAccountIppFundingAccountFK; // for caching

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadPmtSchHdrIppFundingAccountFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("IppFundingAccountFK")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                return IppFundingAccountFK.HasValue == false ? null :
                        _IppFundingAccountIppFundingAccountFK == null ? _IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X(@"SELECT * FROM [tbIppFundingAccount] WHERE EntryID=" + IppFundingAccountFK.ToString()).FirstOrDefault() :
                        _IppFundingAccountIppFundingAccountFK;
            }
        }

        private IceCheck _IceCheckIceCheckFK; // for caching

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadPmtSchHdrIceCheckFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("IceCheckFK")]
        public virtual IceCheck IceCheckIceCheckFK
        {
            get
            {
                return IceCheckFK.HasValue == false ? null :
                        _IceCheckIceCheckFK == null ? _IceCheckIceCheckFK = DTO.IceCheck_X(@"SELECT * FROM tbIceCheck WHERE EntryID=" + IceCheckFK.ToString()).FirstOrDefault() :
                        _IceCheckIceCheckFK;
            }
        }

        /// <summary>
        /// Cache for the payment parent; it is filled the same way as the others.
        /// </summary>
        private IcePayment _IcePaymentIcePaymentFK; // for caching

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadPmtSchHdrIcePaymentFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("IcePaymentFK")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                return IcePaymentFK.HasValue == false ? null :
                        _IcePaymentIcePaymentFK == null ? _IcePaymentIcePaymentFK = DTO.IcePayment_X(@"SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK.ToString()).FirstOrDefault() :
                        _IcePaymentIcePaymentFK;
            }
        }

        private Objects _ObjectsObjectsFK; // for caching

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadPmtSchHdrObjectsFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ObjectsFK")]
        public virtual Objects ObjectsObjectsFK
        {
            get
            {
                // Last lazy parent; ToStringUrlParameters with withParents true reaches this
                // getter only when ObjectsFK has a value.
                return ObjectsFK.HasValue == false ? null :
                        _ObjectsObjectsFK == null ? _ObjectsObjectsFK = DTO.Objects_X(@"SELECT * FROM tbObjects WHERE EntryID=" + ObjectsFK.ToString()).FirstOrDefault() :
                        _ObjectsObjectsFK;
            }
        }

        #endregion relationships

        #endregion attributes

        /// <summary>
        /// Static, so one value is shared by every instance and thread; setting it changes the
        /// procedure named in all later ALL and Row* text. Only the setter is public, so other
        /// classes can change it but cannot read it back.
        /// </summary>
        public static string SysDataSP { private get; set; } = @"sysTbWsSynenexUploadPmtSchHdr";

        /// <summary>
        /// Doubles each single quote so the value can sit inside a T-SQL string literal: it's
        /// becomes it''s. Null stays null and an empty string stays empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        public static string ALL(  string search = "", int pageNo = 1, int pageSize = 25 )
        {
            return @"exec " + SysDataSP
                     + " 'ALL', @SessionNo = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                     + " , @SessionId = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                     + ", @AnyString = " + ErpWeb.Services.MyCode.Utils.valNull(SqlText(search))
                     + ", @PageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture)
                     + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP
                     + " 'RowFirst', @SessionNo = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                     + " , @SessionId = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                     + ", @AnyString = " + ErpWeb.Services.MyCode.Utils.valNull(SqlText(search))
                     + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Differs from RowFirst only in the action keyword; how id is used is up to the stored
        /// procedure.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP
                     + " 'RowLast', @SessionNo = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                     + " , @SessionId = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                     + ", @AnyString = " + ErpWeb.Services.MyCode.Utils.valNull(SqlText(search))
                     + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same shape again, with the action 'RowPrevious'.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP
                     + " 'RowPrevious', @SessionNo = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                     + " , @SessionId = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                     + ", @AnyString = " + ErpWeb.Services.MyCode.Utils.valNull(SqlText(search))
                     + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same shape again, with the action 'RowNext'.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP
                     + " 'RowNext', @SessionNo = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                     + " , @SessionId = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                     + ", @AnyString = " + ErpWeb.Services.MyCode.Utils.valNull(SqlText(search))
                     + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #region DTO related fields

        /// <summary>
        /// Identity key filled by the database. It is 0 on a new instance, and
        /// ToStringUrlParameters treats that as absent and leaves it out.
        /// </summary>
        [Column("EntryID")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        /// <summary>
        /// Plain int key where 0 means no parent; the navigation property and the serializer both
        /// test for values below 1.
        /// </summary>
        [Column("WsNibssppApiFK")]
        public int WsNibssppApiFK { get; set; } = 0;
        /// <summary>
        /// The StringLength bounds are data-annotation metadata; the setters accept longer values
        /// without any check.
        /// </summary>
        [Column("HashValue")]
        [StringLength(100)]
        public string HashValue { get; set; }
        [Column("FileName")]
        [StringLength(400)]
        public string FileName { get; set; }
        [Column("ScheduleId")]
        [StringLength(100)]
        public string ScheduleId { get; set; }
        [Column("DebitSortCode")]
        [StringLength(20)]
        public string DebitSortCode { get; set; }
        [Column("DebitAccountNumber")]
        [StringLength(40)]
        public string DebitAccountNumber { get; set; }
        [Column("ClientId")]
        [StringLength(40)]
        public string ClientId { get; set; }
        [Column("Status")]
        [StringLength(20)]
        public string Status { get; set; }
        [Column("SenderName")]
        [StringLength(200)]
        public string SenderName { get; set; }
        [Column("SenderId")]
        [StringLength(40)]
        public string SenderId { get; set; }
        /// <summary>
        /// Follows the same rule as WsNibssppApiFK: below 1 means no sender account.
        /// </summary>
        [Column("SenderFK")]
        public int SenderFK { get; set; } = 0;
        [Column("CreatedBy")]
        public int? CreatedBy { get; set; }
        [Column("CreatedOn")]
        public DateTime? CreatedOn { get; set; }
        [Column("UpdatedBy")]
        public int? UpdatedBy { get; set; }
        [Column("UpdatedOn")]
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Always serialized as 'True' or 'False', and _SelectSQL does not filter on it.
        /// </summary>
        [Column("IsDeleted")]
        public bool IsDeleted { get; set; } = false;
        /// <summary>
        /// Always serialized, and an extra '&amp;' follows it, so the output holds '&amp;&amp;'
        /// just before SysRef.
        /// </summary>
        [Column("SysRowVersion")]
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Uses MaxLength instead of StringLength, with a 64-character bound.
        /// </summary>
        [Column("SysRef")]
        [MaxLength(64)]
        public string SysRef { get; set; }
        [Column("DateConfirmed")]
        public DateTime? DateConfirmed { get; set; }
        /// <summary>
        /// For this and the later nullable keys, null means no parent, and any other value,
        /// including 0, is looked up.
        /// </summary>
        [Column("CustomerMandateFK")]
        public int? CustomerMandateFK { get; set; }
        /// <summary>
        /// Serialized with the current culture, so 1234.5 appears as '1234,5' on a server whose
        /// decimal separator is a comma.
        /// </summary>
        [Column("ProcessingCharge")]
        public decimal? ProcessingCharge { get; set; }
        [Column("ProcessingBankAccountFK")]
        public int? ProcessingBankAccountFK { get; set; }
        [Column("AggregatorCharge")]
        public decimal? AggregatorCharge { get; set; }
        [Column("AggregatorBankAccountFK")]
        public int? AggregatorBankAccountFK { get; set; }
        [Column("IppFundingAccountFK")]
        public int? IppFundingAccountFK { get; set; }
        [Column("IceCheckFK")]
        public int? IceCheckFK { get; set; }
        [Column("IcePaymentFK")]
        public int? IcePaymentFK { get; set; }
        [Column("ObjectsFK")]
        public int? ObjectsFK { get; set; }
        /// <summary>
        /// Last serialized field; the trailing '&amp;' after it comes from the closing term of
        /// ToStringUrlParameters.
        /// </summary>
        [Column("Eid")]
        public int? Eid { get; set; }
        #endregion DTO
    }
}
