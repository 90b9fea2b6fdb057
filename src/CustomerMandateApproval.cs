/*
 * Maps one row of the approval table to an object and turns it into text and into SQL command
 * strings. Scalar columns are plain properties over backing fields hidden from the debugger. Each
 * foreign-key property is paired with a cached parent object, which a read-only navigation
 * property fills on first read by running a SELECT through the DTO helpers and keeping the first
 * row. Setting a key clears that cache, so the next read queries the newly referenced row. The
 * static members only compose exec statements for a record-set procedure, adding session values,
 * and leave running them to the caller.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
    /// <summary>
    /// The table name and schema here must stay in step with the name returned by _TableName and
    /// with the table in _SelectSQL, because nothing in the class derives one from another.
    /// </summary>
    [Table("tbCustomerMandateApproval", Schema = "dbo")]
    public class CustomerMandateApproval
    {
        // Column names that the DTO readers look up (rdr[CustomerMandateApproval.keyX]).
        public const string keyCashFlowMandateFK = "CashFlowMandateFK";
        /// <summary>
        /// Each value spells the column name exactly as the matching property does, so renaming a
        /// property or a column means changing its constant as well, or the readers that index rows
        /// by these keys will miss the column.
        /// </summary>
        public const string keyCreatedBy = "CreatedBy";
        public const string keyCreatedOn = "CreatedOn";
        public const string keyCustomerMandateSignatoryFK = "CustomerMandateSignatoryFK";
        public const string keyDateVerificationCodeSent = "DateVerificationCodeSent";
        public const string keyDateVerifiedOk = "DateVerifiedOk";
        public const string keyEntryID = "EntryID";
        public const string keyIceCheckMandateFK = "IceCheckMandateFK";
        public const string keyIsDeleted = "IsDeleted";
        public const string keySysRef = "SysRef";
        public const string keySysRowVersion = "SysRowVersion";
        public const string keyUpdatedBy = "UpdatedBy";
        public const string keyUpdatedOn = "UpdatedOn";
        public const string keyVerificationFailureCount = "VerificationFailureCount";
        public const string keyWsBraberexPmtRequestFK = "WsBraberexPmtRequestFK";
        public const string keyWsBrarerexApiPaymentRequestFK = "WsBrarerexApiPaymentRequestFK";
        public const string keyWsCalrariaBulkTransferFK = "WsCalrariaBulkTransferFK";
        public const string keyWsElvedorApiUploadFileFK = "WsElvedorApiUploadFileFK";
        public const string keyWsElvedorUploadFileJsonFK = "WsElvedorUploadFileJsonFK";
        public const string keyWsElvedorUploadFileTokenFK = "WsElvedorUploadFileTokenFK";
        public const string keyWsElvedorUploadFileXmlFK = "WsElvedorUploadFileXmlFK";
        public const string keyWsRmtBulkSendPaymentReqHdrFK = "WsRmtBulkSendPaymentReqHdrFK";
        public const string keyWsRmtFirsPmtHdrFK = "WsRmtFirsPmtHdrFK";
        public const string keyWsRmtSinglePaymentReqHdrFK = "WsRmtSinglePaymentReqHdrFK";
        public const string keyWsSynenexFundTransferFK = "WsSynenexFundTransferFK";
        public const string keyWsSynenexUploadDocumentHdrFK = "WsSynenexUploadDocumentHdrFK";
        public const string keyWsSynenexUploadPmtSchHdrFK = "WsSynenexUploadPmtSchHdrFK";
        public const string keyWsWrittenPaymentFK = "WsWrittenPaymentFK";
        public const string keyWsZbCibUploadServiceFK = "WsZbCibUploadServiceFK";
        public const string keyWsZbSendRequestUserFK = "WsZbSendRequestUserFK";
        /// <summary>
        /// Leaves every field at its default: EntryID and CustomerMandateSignatoryFK are 0,
        /// DateVerificationCodeSent is DateTime.MinValue, IsDeleted is false and every nullable key
        /// is null, so no parent link is reported until keys are set.
        /// </summary>
        public CustomerMandateApproval() { }
        /// <summary>
        /// Returns a fixed literal, so it does not follow a rename of the class.
        /// </summary>
        public string _ModelName { get { return "CustomerMandateApproval"; } }
        public string _TableName { get { return "tbCustomerMandateApproval"; } }
        /// <summary>
        /// Selects every row of the table with no WHERE clause, so any filtering or paging has to
        /// be appended or done elsewhere.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCustomerMandateApproval]"; } }
        /// <summary>
        /// Always uses the flat form, with no parent expansion. The ampersand is replaced before
        /// the less-than sign so that the "&amp;lt;" produced by the second step is not escaped
        /// again into "&amp;amp;lt;". Double quotes are removed, not escaped.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("&", "&amp;").Replace("<", "&lt;").Replace("\"", ""); }
        /// <summary>
        /// Unlike ToString, this expands parents by default, so one call can load and print the
        /// whole chain of referenced rows. Ampersand is handled first for the same reason as in
        /// ToString, and after that slashes and single quotes get a backslash in front.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("<", "&lt;").Replace("\"", "").Replace("/", "\\/").Replace("'", "\\'").Replace(">", "\\\\"); }
        /// <summary>
        /// With withParents false, each key is printed as its number. With it true, the key's value
        /// is the referenced row's own ToStringUrlParameters text, and that method is again called
        /// with true, so expansion recurses up every parent that has its key set.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Three rules apply. A parent key that is null, or CustomerMandateSignatoryFK below 1,
            // is left out entirely. A null scalar is printed with an empty value.
            // DateVerificationCodeSent, IsDeleted and SysRowVersion are always printed. For
            // example, EntryID 5 with signatory 7 and nothing else set gives
            // "EntryID=5&CustomerMandateSignatoryFK=7&DateVerificationCodeSent=…&DateVerifiedOk=&…&IsDeleted=False&SysRowVersion=0&SysRef=&".
            // Dates and the bool use the current culture's ToString, and every pair, including the
            // last, ends with an ampersand.
            return "" + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" + (!WsSynenexUploadPmtSchHdrFK.HasValue ? "" : withParents ? "WsSynenexUploadPmtSchHdrFK=" + this.WsSynenexUploadPmtSchHdrWsSynenexUploadPmtSchHdrFK.ToStringUrlParameters(withParents) + "&" : "WsSynenexUploadPmtSchHdrFK=" + WsSynenexUploadPmtSchHdrFK.ToString() + "&") + (CustomerMandateSignatoryFK < 1 ? "" : withParents ? "CustomerMandateSignatoryFK=" + this.CustomerMandateSignatoryCustomerMandateSignatoryFK.ToStringUrlParameters(withParents) + "&" : "CustomerMandateSignatoryFK=" + CustomerMandateSignatoryFK.ToString() + "&") + "DateVerificationCodeSent=" + DateVerificationCodeSent.ToString() + "&" + (!DateVerifiedOk.HasValue ? "DateVerifiedOk=&" : "DateVerifiedOk=" + DateVerifiedOk.ToString() + "&") + (!VerificationFailureCount.HasValue ? "VerificationFailureCount=&" : "VerificationFailureCount=" + VerificationFailureCount.ToString() + "&") + (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted="  + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (!WsElvedorApiUploadFileFK.HasValue ? "" : withParents ? "WsElvedorApiUploadFileFK=" + this.WsElvedorApiUploadFileWsElvedorApiUploadFileFK.ToStringUrlParameters(withParents) + "&" : "WsElvedorApiUploadFileFK=" + WsElvedorApiUploadFileFK.ToString() + "&") + (!WsElvedorUploadFileXmlFK.HasValue ? "" : withParents ? "WsElvedorUploadFileXmlFK=" + this.WsElvedorUploadFileXmlWsElvedorUploadFileXmlFK.ToStringUrlParameters(withParents) + "&" : "WsElvedorUploadFileXmlFK=" + WsElvedorUploadFileXmlFK.ToString() + "&") + (!WsElvedorUploadFileJsonFK.HasValue ? "" : withParents ? "WsElvedorUploadFileJsonFK=" + this.WsElvedorUploadFileJsonWsElvedorUploadFileJsonFK.ToStringUrlParameters(withParents) + "&" : "WsElvedorUploadFileJsonFK=" + WsElvedorUploadFileJsonFK.ToString() + "&") + (!WsElvedorUploadFileTokenFK.HasValue ? "" : withParents ? "WsElvedorUploadFileTokenFK=" + this.WsElvedorUploadFileTokenWsElvedorUploadFileTokenFK.ToStringUrlParameters(withParents) + "&" : "WsElvedorUploadFileTokenFK=" + WsElvedorUploadFileTokenFK.ToString() + "&") + (!WsSynenexUploadDocumentHdrFK.HasValue ? "" : withParents ? "WsSynenexUploadDocumentHdrFK=" + this.WsSynenexUploadDocumentHdrWsSynenexUploadDocumentHdrFK.ToStringUrlParameters(withParents) + "&" : "WsSynenexUploadDocumentHdrFK=" + WsSynenexUploadDocumentHdrFK.ToString() + "&") + (!WsSynenexFundTransferFK.HasValue ? "" : withParents ? "WsSynenexFundTransferFK=" + this.WsSynenexFundTransferWsSynenexFundTransferFK.ToStringUrlParameters(withParents) + "&" : "WsSynenexFundTransferFK=" + WsSynenexFundTransferFK.ToString() + "&") + (!WsZbSendRequestUserFK.HasValue ? "" : withParents ? "WsZbSendRequestUserFK=" + this.WsZbSendRequestUserWsZbSendRequestUserFK.ToStringUrlParameters(withParents) + "&" : "WsZbSendRequestUserFK=" + WsZbSendRequestUserFK.ToString() + "&") + (!WsZbCibUploadServiceFK.HasValue ? "" : withParents ? "WsZbCibUploadServiceFK=" + this.WsZbCibUploadServiceWsZbCibUploadServiceFK.ToStringUrlParameters(withParents) + "&" : "WsZbCibUploadServiceFK=" + WsZbCibUploadServiceFK.ToString() + "&") + (!WsRmtFirsPmtHdrFK.HasValue ? "" : withParents ? "WsRmtFirsPmtHdrFK=" + this.WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK.ToStringUrlParameters(withParents) + "&" : "WsRmtFirsPmtHdrFK=" + WsRmtFirsPmtHdrFK.ToString() + "&") + (!WsRmtSinglePaymentReqHdrFK.HasValue ? "" : withParents ? "WsRmtSinglePaymentReqHdrFK=" + this.WsRmtSinglePaymentReqHdrWsRmtSinglePaymentReqHdrFK.ToStringUrlParameters(withParents) + "&" : "WsRmtSinglePaymentReqHdrFK=" + WsRmtSinglePaymentReqHdrFK.ToString() + "&") + (!WsRmtBulkSendPaymentReqHdrFK.HasValue ? "" : withParents ? "WsRmtBulkSendPaymentReqHdrFK=" + this.WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK.ToStringUrlParameters(withParents) + "&" : "WsRmtBulkSendPaymentReqHdrFK=" + WsRmtBulkSendPaymentReqHdrFK.ToString() + "&") + (!WsBrarerexApiPaymentRequestFK.HasValue ? "" : withParents ? "WsBrarerexApiPaymentRequestFK=" + this.WsBrarerexApiPaymentRequestWsBrarerexApiPaymentRequestFK.ToStringUrlParameters(withParents) + "&" : "WsBrarerexApiPaymentRequestFK=" + WsBrarerexApiPaymentRequestFK.ToString() + "&") + (!WsCalrariaBulkTransferFK.HasValue ? "" : withParents ? "WsCalrariaBulkTransferFK=" + this.WsCalrariaBulkTransferWsCalrariaBulkTransferFK.ToStringUrlParameters(withParents) + "&" : "WsCalrariaBulkTransferFK=" + WsCalrariaBulkTransferFK.ToString() + "&") + (!WsWrittenPaymentFK.HasValue ? "" : withParents ? "WsWrittenPaymentFK=" + this.WsWrittenPaymentWsWrittenPaymentFK.ToStringUrlParameters(withParents) + "&" : "WsWrittenPaymentFK=" + WsWrittenPaymentFK.ToString() + "&") + (!IceCheckMandateFK.HasValue ? "" : withParents ? "IceCheckMandateFK=" + this.IceCheckMandateIceCheckMandateFK.ToStringUrlParameters(withParents) + "&" : "IceCheckMandateFK=" + IceCheckMandateFK.ToString() + "&") + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") + (!WsBraberexPmtRequestFK.HasValue ? "" : withParents ? "WsBraberexPmtRequestFK=" + this.WsBraberexPmtRequestWsBraberexPmtRequestFK.ToStringUrlParameters(withParents) + "&" : "WsBraberexPmtRequestFK=" + WsBraberexPmtRequestFK.ToString() + "&") + (!CashFlowMandateFK.HasValue ? "" : withParents ? "CashFlowMandateFK=" + this.CashFlowMandateCashFlowMandateFK.ToStringUrlParameters(withParents) + "&" : "CashFlowMandateFK=" + CashFlowMandateFK.ToString() + "&") + "";
        }

        /// <summary>
        /// Takes the flat form, then strips the literal "EntryID=" and every ampersand and double
        /// quote. With EntryID 5 and signatory 7, the text begins
        /// "5CustomerMandateSignatoryFK=7DateVerificationCodeSent=". With EntryID 0 it begins
        /// straight with the next key, because an EntryID below 1 prints as empty.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("EntryID=", "").Replace("&", "").Replace("\"", "");  }

        /// <summary>
        /// This attribute on every backing field hides the field in the debugger's variable view,
        /// so only the public property shows and each value is not listed twice.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _entryID;
        /// <summary>
        /// Values below 1 are treated as "no id yet" by ToStringUrlParameters, which then prints
        /// "EntryID=" with nothing after it.
        /// </summary>
        public int EntryID { get { return _entryID; } set { _entryID = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsSynenexUploadPmtSchHdrFK;
        /// <summary>
        /// The setter clears the cached parent so that, after the key changes, the navigation
        /// property reloads instead of returning the row for the old key. Setting the same value
        /// again also clears the cache and forces one more query.
        /// </summary>
        public int? WsSynenexUploadPmtSchHdrFK { get { return _wsSynenexUploadPmtSchHdrFK; } set { _wsSynenexUploadPmtSchHdrFK = value; WsSynenexUploadPmtSchHdrEntryID = null; } }

        /// <summary>
        /// Holds the last loaded parent row. Despite its name it stores the object, not an id, and
        /// it is private so only the setter and the getter below touch it.
        /// </summary>
        WsSynenexUploadPmtSchHdr WsSynenexUploadPmtSchHdrEntryID;
        /// <summary>
        /// ForeignKey ties this navigation to the key property, and InverseProperty names the
        /// collection on the parent type that lists these approvals. The getter returns null when
        /// the key is null. Otherwise it queries once and caches the result. If the query finds no
        /// row, FirstOrDefault yields null, the cache stays empty, and every later read queries
        /// again.
        /// </summary>
        [ForeignKey("WsSynenexUploadPmtSchHdrFK"), InverseProperty("CustomerMandateApprovalWsSynenexUploadPmtSchHdrFKs")]
        public virtual WsSynenexUploadPmtSchHdr WsSynenexUploadPmtSchHdrWsSynenexUploadPmtSchHdrFK { get { return WsSynenexUploadPmtSchHdrFK.HasValue == false ? null : WsSynenexUploadPmtSchHdrEntryID == null ? WsSynenexUploadPmtSchHdrEntryID = DTO.WsSynenexUploadPmtSchHdr_X("SELECT * FROM tbWsSynenexUploadPmtSchHdr WHERE EntryID=" + WsSynenexUploadPmtSchHdrFK.ToString()).FirstOrDefault() : WsSynenexUploadPmtSchHdrEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int _customerMandateSignatoryFK;
        /// <summary>
        /// The key is a non-nullable int, so "no signatory" is expressed as a value below 1, and
        /// the default of 0 means unset. Like the nullable keys, the setter drops the cached
        /// parent.
        /// </summary>
        public int CustomerMandateSignatoryFK { get { return _customerMandateSignatoryFK; } set { _customerMandateSignatoryFK = value; CustomerMandateSignatoryEntryID = null; } }

        /// <summary>
        /// Private cache for the signatory row, cleared by the setter above and filled by the
        /// getter below.
        /// </summary>
        CustomerMandateSignatory CustomerMandateSignatoryEntryID;
        /// <summary>
        /// Uses "key below 1" rather than HasValue as its empty test, which matches how
        /// ToStringUrlParameters decides whether to print this key. A key of 7 runs "SELECT * FROM
        /// tbCustomerMandateSignatory WHERE EntryID=7" on the first read only.
        /// </summary>
        [ForeignKey("CustomerMandateSignatoryFK"), InverseProperty("CustomerMandateApprovalCustomerMandateSignatoryFKs")]
        public virtual CustomerMandateSignatory CustomerMandateSignatoryCustomerMandateSignatoryFK { get { return CustomerMandateSignatoryFK < 1 ? null : CustomerMandateSignatoryEntryID == null ? CustomerMandateSignatoryEntryID = DTO.CustomerMandateSignatory_X("SELECT * FROM tbCustomerMandateSignatory WHERE EntryID=" + CustomerMandateSignatoryFK.ToString()).FirstOrDefault() : CustomerMandateSignatoryEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime _dateVerificationCodeSent;
        /// <summary>
        /// Not nullable, so it is always printed and holds DateTime.MinValue until assigned.
        /// </summary>
        public DateTime DateVerificationCodeSent { get { return _dateVerificationCodeSent; } set { _dateVerificationCodeSent = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _dateVerifiedOk;
        /// <summary>
        /// Null is printed as an empty "DateVerifiedOk=" pair rather than being left out, so the
        /// key is always present in the text.
        /// </summary>
        public DateTime? DateVerifiedOk { get { return _dateVerifiedOk; } set { _dateVerifiedOk = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        byte? _verificationFailureCount;
        /// <summary>
        /// Stored as a byte, so the count can only hold 0 to 255. Null prints as an empty value.
        /// </summary>
        public byte? VerificationFailureCount { get { return _verificationFailureCount; } set { _verificationFailureCount = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _createdBy;
        /// <summary>
        /// CreatedBy, CreatedOn, UpdatedBy and UpdatedOn are plain nullable values with no lookup.
        /// Each prints as an empty pair when null.
        /// </summary>
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _createdOn;
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _updatedBy;
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime? _updatedOn;
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool _isDeleted;
        /// <summary>
        /// Always printed, as "True" or "False". Nothing in this class filters rows on it.
        /// </summary>
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        long _sysRowVersion;
        /// <summary>
        /// Always printed, defaulting to 0. It is a plain long and is not compared or updated
        /// anywhere in this class.
        /// </summary>
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsElvedorApiUploadFileFK;
        /// <summary>
        /// Same pattern as the other nullable keys: assigning null or a new id drops the cached
        /// parent row.
        /// </summary>
        public int? WsElvedorApiUploadFileFK { get { return _wsElvedorApiUploadFileFK; } set { _wsElvedorApiUploadFileFK = value; WsElvedorApiUploadFileEntryID = null; } }

        WsElvedorApiUploadFile WsElvedorApiUploadFileEntryID;
        /// <summary>
        /// Returns null without a query while the key is null. On a hit, the row stays cached until
        /// the key is set again, so later changes in the database are not seen by this object.
        /// </summary>
        [ForeignKey("WsElvedorApiUploadFileFK"), InverseProperty("CustomerMandateApprovalWsElvedorApiUploadFileFKs")]
        public virtual WsElvedorApiUploadFile WsElvedorApiUploadFileWsElvedorApiUploadFileFK { get { return WsElvedorApiUploadFileFK.HasValue == false ? null : WsElvedorApiUploadFileEntryID == null ? WsElvedorApiUploadFileEntryID = DTO.WsElvedorApiUploadFile_X("SELECT * FROM tbWsElvedorApiUploadFile WHERE EntryID=" + WsElvedorApiUploadFileFK.ToString()).FirstOrDefault() : WsElvedorApiUploadFileEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsElvedorUploadFileXmlFK;
        /// <summary>
        /// Setting this key clears its own cached row only; the other parent caches are left
        /// untouched.
        /// </summary>
        public int? WsElvedorUploadFileXmlFK { get { return _wsElvedorUploadFileXmlFK; } set { _wsElvedorUploadFileXmlFK = value; WsElvedorUploadFileXmlEntryID = null; } }

        WsElvedorUploadFileXml WsElvedorUploadFileXmlEntryID;
        /// <summary>
        /// Loaded lazily through the matching DTO helper with the key inserted as text into the
        /// WHERE clause.
        /// </summary>
        [ForeignKey("WsElvedorUploadFileXmlFK"), InverseProperty("CustomerMandateApprovalWsElvedorUploadFileXmlFKs")]
        public virtual WsElvedorUploadFileXml WsElvedorUploadFileXmlWsElvedorUploadFileXmlFK { get { return WsElvedorUploadFileXmlFK.HasValue == false ? null : WsElvedorUploadFileXmlEntryID == null ? WsElvedorUploadFileXmlEntryID = DTO.WsElvedorUploadFileXml_X("SELECT * FROM tbWsElvedorUploadFileXml WHERE EntryID=" + WsElvedorUploadFileXmlFK.ToString()).FirstOrDefault() : WsElvedorUploadFileXmlEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsElvedorUploadFileJsonFK;
        /// <summary>
        /// Clearing the cache here keeps the navigation property consistent with the key after any
        /// assignment.
        /// </summary>
        public int? WsElvedorUploadFileJsonFK { get { return _wsElvedorUploadFileJsonFK; } set { _wsElvedorUploadFileJsonFK = value; WsElvedorUploadFileJsonEntryID = null; } }

        WsElvedorUploadFileJson WsElvedorUploadFileJsonEntryID;
        /// <summary>
        /// First read with a key runs one query, later reads reuse the cached row, and a missing
        /// row means a query on every read.
        /// </summary>
        [ForeignKey("WsElvedorUploadFileJsonFK"), InverseProperty("CustomerMandateApprovalWsElvedorUploadFileJsonFKs")]
        public virtual WsElvedorUploadFileJson WsElvedorUploadFileJsonWsElvedorUploadFileJsonFK { get { return WsElvedorUploadFileJsonFK.HasValue == false ? null : WsElvedorUploadFileJsonEntryID == null ? WsElvedorUploadFileJsonEntryID = DTO.WsElvedorUploadFileJson_X("SELECT * FROM tbWsElvedorUploadFileJson WHERE EntryID=" + WsElvedorUploadFileJsonFK.ToString()).FirstOrDefault() : WsElvedorUploadFileJsonEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsElvedorUploadFileTokenFK;
        /// <summary>
        /// Like the other nullable keys, null means no link and makes ToStringUrlParameters omit
        /// the pair.
        /// </summary>
        public int? WsElvedorUploadFileTokenFK { get { return _wsElvedorUploadFileTokenFK; } set { _wsElvedorUploadFileTokenFK = value; WsElvedorUploadFileTokenEntryID = null; } }

        WsElvedorUploadFileToken WsElvedorUploadFileTokenEntryID;
        /// <summary>
        /// Returns null for a null key. Otherwise it loads the first matching row once and keeps
        /// it.
        /// </summary>
        [ForeignKey("WsElvedorUploadFileTokenFK"), InverseProperty("CustomerMandateApprovalWsElvedorUploadFileTokenFKs")]
        public virtual WsElvedorUploadFileToken WsElvedorUploadFileTokenWsElvedorUploadFileTokenFK { get { return WsElvedorUploadFileTokenFK.HasValue == false ? null : WsElvedorUploadFileTokenEntryID == null ? WsElvedorUploadFileTokenEntryID = DTO.WsElvedorUploadFileToken_X("SELECT * FROM tbWsElvedorUploadFileToken WHERE EntryID=" + WsElvedorUploadFileTokenFK.ToString()).FirstOrDefault() : WsElvedorUploadFileTokenEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsSynenexUploadDocumentHdrFK;
        /// <summary>
        /// The setter resets the cached header row so a changed key is reflected on the next read.
        /// </summary>
        public int? WsSynenexUploadDocumentHdrFK { get { return _wsSynenexUploadDocumentHdrFK; } set { _wsSynenexUploadDocumentHdrFK = value; WsSynenexUploadDocumentHdrEntryID = null; } }

        WsSynenexUploadDocumentHdr WsSynenexUploadDocumentHdrEntryID;
        /// <summary>
        /// Lazy and cached like its siblings. When withParents is true, ToStringUrlParameters reads
        /// this and prints the returned row's own parameters.
        /// </summary>
        [ForeignKey("WsSynenexUploadDocumentHdrFK"), InverseProperty("CustomerMandateApprovalWsSynenexUploadDocumentHdrFKs")]
        public virtual WsSynenexUploadDocumentHdr WsSynenexUploadDocumentHdrWsSynenexUploadDocumentHdrFK { get { return WsSynenexUploadDocumentHdrFK.HasValue == false ? null : WsSynenexUploadDocumentHdrEntryID == null ? WsSynenexUploadDocumentHdrEntryID = DTO.WsSynenexUploadDocumentHdr_X("SELECT * FROM tbWsSynenexUploadDocumentHdr WHERE EntryID=" + WsSynenexUploadDocumentHdrFK.ToString()).FirstOrDefault() : WsSynenexUploadDocumentHdrEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsSynenexFundTransferFK;
        /// <summary>
        /// A new key value discards the cached transfer row.
        /// </summary>
        public int? WsSynenexFundTransferFK { get { return _wsSynenexFundTransferFK; } set { _wsSynenexFundTransferFK = value; WsSynenexFundTransferEntryID = null; } }

        WsSynenexFundTransfer WsSynenexFundTransferEntryID;
        /// <summary>
        /// Returns null with no query while the key is null, and otherwise the cached or freshly
        /// loaded first row.
        /// </summary>
        [ForeignKey("WsSynenexFundTransferFK"), InverseProperty("CustomerMandateApprovalWsSynenexFundTransferFKs")]
        public virtual WsSynenexFundTransfer WsSynenexFundTransferWsSynenexFundTransferFK { get { return WsSynenexFundTransferFK.HasValue == false ? null : WsSynenexFundTransferEntryID == null ? WsSynenexFundTransferEntryID = DTO.WsSynenexFundTransfer_X("SELECT * FROM tbWsSynenexFundTransfer WHERE EntryID=" + WsSynenexFundTransferFK.ToString()).FirstOrDefault() : WsSynenexFundTransferEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsZbSendRequestUserFK;
        /// <summary>
        /// Resetting the cache on assignment keeps a stale parent from being returned.
        /// </summary>
        public int? WsZbSendRequestUserFK { get { return _wsZbSendRequestUserFK; } set { _wsZbSendRequestUserFK = value; WsZbSendRequestUserEntryID = null; } }

        WsZbSendRequestUser WsZbSendRequestUserEntryID;
        /// <summary>
        /// Loaded on demand through its DTO helper and cached until the key changes.
        /// </summary>
        [ForeignKey("WsZbSendRequestUserFK"), InverseProperty("CustomerMandateApprovalWsZbSendRequestUserFKs")]
        public virtual WsZbSendRequestUser WsZbSendRequestUserWsZbSendRequestUserFK { get { return WsZbSendRequestUserFK.HasValue == false ? null : WsZbSendRequestUserEntryID == null ? WsZbSendRequestUserEntryID = DTO.WsZbSendRequestUser_X("SELECT * FROM tbWsZbSendRequestUser WHERE EntryID=" + WsZbSendRequestUserFK.ToString()).FirstOrDefault() : WsZbSendRequestUserEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsZbCibUploadServiceFK;
        /// <summary>
        /// Assignment clears the cached row, including when null is assigned.
        /// </summary>
        public int? WsZbCibUploadServiceFK { get { return _wsZbCibUploadServiceFK; } set { _wsZbCibUploadServiceFK = value; WsZbCibUploadServiceEntryID = null; } }

        WsZbCibUploadService WsZbCibUploadServiceEntryID;
        /// <summary>
        /// Lazy, cached lookup. An empty result is not cached, so it is queried again on each read.
        /// </summary>
        [ForeignKey("WsZbCibUploadServiceFK"), InverseProperty("CustomerMandateApprovalWsZbCibUploadServiceFKs")]
        public virtual WsZbCibUploadService WsZbCibUploadServiceWsZbCibUploadServiceFK { get { return WsZbCibUploadServiceFK.HasValue == false ? null : WsZbCibUploadServiceEntryID == null ? WsZbCibUploadServiceEntryID = DTO.WsZbCibUploadService_X("SELECT * FROM tbWsZbCibUploadService WHERE EntryID=" + WsZbCibUploadServiceFK.ToString()).FirstOrDefault() : WsZbCibUploadServiceEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsRmtFirsPmtHdrFK;
        /// <summary>
        /// Setter follows the same clear-on-assign rule as every other key here.
        /// </summary>
        public int? WsRmtFirsPmtHdrFK { get { return _wsRmtFirsPmtHdrFK; } set { _wsRmtFirsPmtHdrFK = value; WsRmtFirsPmtHdrEntryID = null; } }

        WsRmtFirsPmtHdr WsRmtFirsPmtHdrEntryID;
        /// <summary>
        /// Queried once per key value and then served from the private cache.
        /// </summary>
        [ForeignKey("WsRmtFirsPmtHdrFK"), InverseProperty("CustomerMandateApprovalWsRmtFirsPmtHdrFKs")]
        public virtual WsRmtFirsPmtHdr WsRmtFirsPmtHdrWsRmtFirsPmtHdrFK { get { return WsRmtFirsPmtHdrFK.HasValue == false ? null : WsRmtFirsPmtHdrEntryID == null ? WsRmtFirsPmtHdrEntryID = DTO.WsRmtFirsPmtHdr_X("SELECT * FROM tbWsRmtFirsPmtHdr WHERE EntryID=" + WsRmtFirsPmtHdrFK.ToString()).FirstOrDefault() : WsRmtFirsPmtHdrEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsRmtSinglePaymentReqHdrFK;
        /// <summary>
        /// Changing the key forgets the previously loaded header.
        /// </summary>
        public int? WsRmtSinglePaymentReqHdrFK { get { return _wsRmtSinglePaymentReqHdrFK; } set { _wsRmtSinglePaymentReqHdrFK = value; WsRmtSinglePaymentReqHdrEntryID = null; } }

        WsRmtSinglePaymentReqHdr WsRmtSinglePaymentReqHdrEntryID;
        /// <summary>
        /// Returns null for a null key and otherwise loads and caches the first matching row.
        /// </summary>
        [ForeignKey("WsRmtSinglePaymentReqHdrFK"), InverseProperty("CustomerMandateApprovalWsRmtSinglePaymentReqHdrFKs")]
        public virtual WsRmtSinglePaymentReqHdr WsRmtSinglePaymentReqHdrWsRmtSinglePaymentReqHdrFK { get { return WsRmtSinglePaymentReqHdrFK.HasValue == false ? null : WsRmtSinglePaymentReqHdrEntryID == null ? WsRmtSinglePaymentReqHdrEntryID = DTO.WsRmtSinglePaymentReqHdr_X("SELECT * FROM tbWsRmtSinglePaymentReqHdr WHERE EntryID=" + WsRmtSinglePaymentReqHdrFK.ToString()).FirstOrDefault() : WsRmtSinglePaymentReqHdrEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsRmtBulkSendPaymentReqHdrFK;
        /// <summary>
        /// Clears the cached header on every assignment.
        /// </summary>
        public int? WsRmtBulkSendPaymentReqHdrFK { get { return _wsRmtBulkSendPaymentReqHdrFK; } set { _wsRmtBulkSendPaymentReqHdrFK = value; WsRmtBulkSendPaymentReqHdrEntryID = null; } }

        WsRmtBulkSendPaymentReqHdr WsRmtBulkSendPaymentReqHdrEntryID;
        /// <summary>
        /// Same lazy cache: one query per key value unless no row is found.
        /// </summary>
        [ForeignKey("WsRmtBulkSendPaymentReqHdrFK"), InverseProperty("CustomerMandateApprovalWsRmtBulkSendPaymentReqHdrFKs")]
        public virtual WsRmtBulkSendPaymentReqHdr WsRmtBulkSendPaymentReqHdrWsRmtBulkSendPaymentReqHdrFK { get { return WsRmtBulkSendPaymentReqHdrFK.HasValue == false ? null : WsRmtBulkSendPaymentReqHdrEntryID == null ? WsRmtBulkSendPaymentReqHdrEntryID = DTO.WsRmtBulkSendPaymentReqHdr_X("SELECT * FROM tbWsRmtBulkSendPaymentReqHdr WHERE EntryID=" + WsRmtBulkSendPaymentReqHdrFK.ToString()).FirstOrDefault() : WsRmtBulkSendPaymentReqHdrEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsBrarerexApiPaymentRequestFK;
        /// <summary>
        /// The setter drops the cached request row so a new id is looked up fresh.
        /// </summary>
        public int? WsBrarerexApiPaymentRequestFK { get { return _wsBrarerexApiPaymentRequestFK; } set { _wsBrarerexApiPaymentRequestFK = value; WsBrarerexApiPaymentRequestEntryID = null; } }

        WsBrarerexApiPaymentRequest WsBrarerexApiPaymentRequestEntryID;
        /// <summary>
        /// Navigation for the request key. It returns null for a null key and otherwise loads and
        /// caches the first matching row.
        /// </summary>
        [ForeignKey("WsBrarerexApiPaymentRequestFK"), InverseProperty("CustomerMandateApprovalWsBrarerexApiPaymentRequestFKs")]
        public virtual WsBrarerexApiPaymentRequest WsBrarerexApiPaymentRequestWsBrarerexApiPaymentRequestFK { get { return WsBrarerexApiPaymentRequestFK.HasValue == false ? null : WsBrarerexApiPaymentRequestEntryID == null ? WsBrarerexApiPaymentRequestEntryID = DTO.WsBrarerexApiPaymentRequest_X("SELECT * FROM tbWsBrarerexApiPaymentRequest WHERE EntryID=" + WsBrarerexApiPaymentRequestFK.ToString()).FirstOrDefault() : WsBrarerexApiPaymentRequestEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsCalrariaBulkTransferFK;
        /// <summary>
        /// Assignment clears the cached transfer row.
        /// </summary>
        public int? WsCalrariaBulkTransferFK { get { return _wsCalrariaBulkTransferFK; } set { _wsCalrariaBulkTransferFK = value; WsCalrariaBulkTransferEntryID = null; } }

        WsCalrariaBulkTransfer WsCalrariaBulkTransferEntryID;
        /// <summary>
        /// Loaded lazily, and the cache survives until the key is set again.
        /// </summary>
        [ForeignKey("WsCalrariaBulkTransferFK"), InverseProperty("CustomerMandateApprovalWsCalrariaBulkTransferFKs")]
        public virtual WsCalrariaBulkTransfer WsCalrariaBulkTransferWsCalrariaBulkTransferFK { get { return WsCalrariaBulkTransferFK.HasValue == false ? null : WsCalrariaBulkTransferEntryID == null ? WsCalrariaBulkTransferEntryID = DTO.WsCalrariaBulkTransfer_X("SELECT * FROM tbWsCalrariaBulkTransfer WHERE EntryID=" + WsCalrariaBulkTransferFK.ToString()).FirstOrDefault() : WsCalrariaBulkTransferEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsWrittenPaymentFK;
        /// <summary>
        /// Resetting the cache here keeps the navigation in step with the key.
        /// </summary>
        public int? WsWrittenPaymentFK { get { return _wsWrittenPaymentFK; } set { _wsWrittenPaymentFK = value; WsWrittenPaymentEntryID = null; } }

        WsWrittenPayment WsWrittenPaymentEntryID;
        /// <summary>
        /// Null key gives null with no query. Otherwise one query per key, cached afterwards.
        /// </summary>
        [ForeignKey("WsWrittenPaymentFK"), InverseProperty("CustomerMandateApprovalWsWrittenPaymentFKs")]
        public virtual WsWrittenPayment WsWrittenPaymentWsWrittenPaymentFK { get { return WsWrittenPaymentFK.HasValue == false ? null : WsWrittenPaymentEntryID == null ? WsWrittenPaymentEntryID = DTO.WsWrittenPayment_X("SELECT * FROM tbWsWrittenPayment WHERE EntryID=" + WsWrittenPaymentFK.ToString()).FirstOrDefault() : WsWrittenPaymentEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _iceCheckMandateFK;
        /// <summary>
        /// The setter clears the cached mandate row.
        /// </summary>
        public int? IceCheckMandateFK { get { return _iceCheckMandateFK; } set { _iceCheckMandateFK = value; IceCheckMandateEntryID = null; } }

        IceCheckMandate IceCheckMandateEntryID;
        /// <summary>
        /// Lazily loaded and cached. ToStringUrlParameters reads it only when withParents is true.
        /// </summary>
        [ForeignKey("IceCheckMandateFK"), InverseProperty("CustomerMandateApprovalIceCheckMandateFKs")]
        public virtual IceCheckMandate IceCheckMandateIceCheckMandateFK { get { return IceCheckMandateFK.HasValue == false ? null : IceCheckMandateEntryID == null ? IceCheckMandateEntryID = DTO.IceCheckMandate_X("SELECT * FROM tbIceCheckMandate WHERE EntryID=" + IceCheckMandateFK.ToString()).FirstOrDefault() : IceCheckMandateEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string _sysRef;
        /// <summary>
        /// Null and the empty string print the same way, as "SysRef=" with no value. Any other text
        /// is inserted as is, and only the callers of the string methods escape it.
        /// </summary>
        public string SysRef { get { return _sysRef; } set { _sysRef = value; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _wsBraberexPmtRequestFK;
        /// <summary>
        /// Clears the cached request row when the key changes.
        /// </summary>
        public int? WsBraberexPmtRequestFK { get { return _wsBraberexPmtRequestFK; } set { _wsBraberexPmtRequestFK = value; WsBraberexPmtRequestEntryID = null; } }

        WsBraberexPmtRequest WsBraberexPmtRequestEntryID;
        /// <summary>
        /// Null key gives null. Otherwise the first row for the key is loaded once and kept.
        /// </summary>
        [ForeignKey("WsBraberexPmtRequestFK"), InverseProperty("CustomerMandateApprovalWsBraberexPmtRequestFKs")]
        public virtual WsBraberexPmtRequest WsBraberexPmtRequestWsBraberexPmtRequestFK { get { return WsBraberexPmtRequestFK.HasValue == false ? null : WsBraberexPmtRequestEntryID == null ? WsBraberexPmtRequestEntryID = DTO.WsBraberexPmtRequest_X("SELECT * FROM tbWsBraberexPmtRequest WHERE EntryID=" + WsBraberexPmtRequestFK.ToString()).FirstOrDefault() : WsBraberexPmtRequestEntryID; } }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        int? _cashFlowMandateFK;
        /// <summary>
        /// Last of the keys, and the setter again drops its cached parent.
        /// </summary>
        public int? CashFlowMandateFK { get { return _cashFlowMandateFK; } set { _cashFlowMandateFK = value; CashFlowMandateEntryID = null; } }

        CashFlowMandate CashFlowMandateEntryID;
        /// <summary>
        /// This is the final pair printed by ToStringUrlParameters. Expanding it with withParents
        /// may trigger this query.
        /// </summary>
        [ForeignKey("CashFlowMandateFK"), InverseProperty("CustomerMandateApprovalCashFlowMandateFKs")]
        public virtual CashFlowMandate CashFlowMandateCashFlowMandateFK { get { return CashFlowMandateFK.HasValue == false ? null : CashFlowMandateEntryID == null ? CashFlowMandateEntryID = DTO.CashFlowMandate_X("SELECT * FROM tbCashFlowMandate WHERE EntryID=" + CashFlowMandateFK.ToString()).FirstOrDefault() : CashFlowMandateEntryID; } }

        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process.
        /// </summary>
        static string _sysDataSP = "[spRecordSet_tbCustomerMandateApproval]";
        /// <summary>
        /// The setter is public but the getter is private, so outside code can redirect all five
        /// builders below to another procedure but cannot read which one is in use. The change
        /// lasts for the whole process.
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',@Prm=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',@Prm=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',@Prm=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',@Prm=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',@Prm=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@rowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
    }
}
