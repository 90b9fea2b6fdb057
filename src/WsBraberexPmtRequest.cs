/*
 * Maps one row of dbo.tbWsBraberexPmtRequest to an object and builds the text the rest of the
 * program uses to read, describe and page through such rows. The column properties at the end hold
 * the row values. The parent getters turn each foreign key into a parent object by running a
 * SELECT through DTO and keeping the result in a private cache field, so only the first successful
 * read queries the database. ToStringUrlParameters walks the columns and, when asked, those
 * parents, and the other ToString variants strip characters from its output. The static members
 * return EXEC text for one shared stored procedure name, with values read from the current
 * session.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbWsBraberexPmtRequest", Schema = "dbo")]
    public partial class WsBraberexPmtRequest {
        /// <summary>
        /// Does no setup, so every column starts at its type default: EntryID, SenderFK and
        /// WsBraberexApiFK are 0 and the nullable keys are null until a reader or caller fills
        /// them.
        /// </summary>
        public WsBraberexPmtRequest() {
        }
        public string _ModelName {
            get { return "WsBraberexPmtRequest"; }
        }

        public string _TableName {
            get { return "dbo.tbWsBraberexPmtRequest"; }
        }
        /// <summary>
        /// The column list is fixed text that must be kept in step with the table by hand, since
        /// nothing here builds it from the properties. It has no WHERE clause, so it selects every
        /// row, including those flagged IsDeleted.
        /// </summary>
        public string _SelectSQL {
            get {
                return "SELECT [EntryID],[WsBraberexApiFK],[ReqDirection],[ReqAction],[ReqId],[terminalId],[transactionID],[companyName],[EncryptedPin],[Amount],[ReferenceId],[SenderName],[EndPoint],[Terminalcard],[SenderFK],[totalFailed],[totalSuccess],[error],[message],[DateConfirmed],[CustomerMandateFK],[ProcessingCharge],[ProcessingBankAccountFK],[AggregatorCharge],[AggregatorBankAccountFK],[IppFundingAccountFK],[EBankingFundingAccountFK],[IceCheckFK],[IcePaymentFK],[CreatedBy],[DateCreated],[UpdatedBy],[DateUpdated],[DateDeleted],[IsDeleted],[SysRowVersion],[SysRef] FROM [dbo].tbWsBraberexPmtRequest";
            }
        }

        /// <summary>
        /// Calls ToStringUrlParameters with its default withParents false, so parents appear only
        /// as their key. It then drops every newline, carriage return and ampersand, including the
        /// ampersands written after IsDeleted and SysRowVersion.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace(Environment.NewLine, "")
                                        .Replace("&", "")
                                        .Replace("\r", "");
        }

        /// <summary>
        /// Unlike ToString, this defaults withParents to true, so each set key is replaced by its
        /// parent's own text, and that parent expands its own parents in turn. It also drops tab
        /// characters. The output is formed only by removing characters from ToStringUrlParameters.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents)
                                       .Replace(Environment.NewLine, "")
                                       .Replace("&", "")
                                       .Replace("\t", "")
                                       .Replace("\r", "");
        }

        /// <summary>
        /// Concatenates one piece per column, each through PipeEquals with the column name. Foreign
        /// keys follow another rule: an int key below 1, or a nullable key without a value, adds
        /// nothing. Otherwise withParents chooses between the bare key and the parent's own
        /// ToStringUrlParameters, with withParents passed on. For example, SenderFK = 7 with
        /// withParents true loads the sender bank account and inlines its text, while SenderFK = 0
        /// leaves the slot empty whatever withParents is.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return  $"{EntryID.PipeEquals(nameof(EntryID))}"
              + $"{(WsBraberexApiFK < 1 ? "" : withParents ? WsBraberexApiWsBraberexApiFK.ToStringUrlParameters(withParents) : WsBraberexApiFK.PipeEquals())}"
              + $"{ReqDirection.PipeEquals(nameof(ReqDirection))}"
              + $"{ReqAction.PipeEquals(nameof(ReqAction))}"
              + $"{ReqId.PipeEquals(nameof(ReqId))}"
              + $"{terminalId.PipeEquals(nameof(terminalId))}"
              + $"{transactionID.PipeEquals(nameof(transactionID))}"
              + $"{companyName.PipeEquals(nameof(companyName))}"
              + $"{EncryptedPin.PipeEquals(nameof(EncryptedPin))}"
              + $"{Amount.PipeEquals(nameof(Amount))}"
              + $"{ReferenceId.PipeEquals(nameof(ReferenceId))}"
              + $"{SenderName.PipeEquals(nameof(SenderName))}"
              + $"{EndPoint.PipeEquals(nameof(EndPoint))}"
              + $"{Terminalcard.PipeEquals(nameof(Terminalcard))}"
              + $"{(SenderFK < 1 ? "" : withParents ? CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) : SenderFK.PipeEquals())}"
              + $"{totalFailed.PipeEquals(nameof(totalFailed))}"
              + $"{totalSuccess.PipeEquals(nameof(totalSuccess))}"
              + $"{error.PipeEquals(nameof(error))}"
              + $"{message.PipeEquals(nameof(message))}"
              + $"{DateConfirmed.PipeEquals(nameof(DateConfirmed))}"
              + $"{(!CustomerMandateFK.HasValue ? "" : withParents ? CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) : CustomerMandateFK.PipeEquals())}"
              + $"{ProcessingCharge.PipeEquals(nameof(ProcessingCharge))}"
              + $"{(!ProcessingBankAccountFK.HasValue ? "" : withParents ? CustomerBankAccountProcessingBankAccountFK.ToStringUrlParameters(withParents) : ProcessingBankAccountFK.PipeEquals())}"
              + $"{AggregatorCharge.PipeEquals(nameof(AggregatorCharge))}"
              + $"{(!AggregatorBankAccountFK.HasValue ? "" : withParents ? CustomerBankAccountAggregatorBankAccountFK.ToStringUrlParameters(withParents) : AggregatorBankAccountFK.PipeEquals())}"
              + $"{(!IppFundingAccountFK.HasValue ? "" : withParents ? IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) : IppFundingAccountFK.PipeEquals())}"
              + $"{(!IceCheckFK.HasValue ? "" : withParents ? IceCheckIceCheckFK.ToStringUrlParameters(withParents) : IceCheckFK.PipeEquals())}"
              + $"{(!IcePaymentFK.HasValue ? "" : withParents ? IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) : IcePaymentFK.PipeEquals())}"
              + $"{CreatedBy.PipeEquals(nameof(CreatedBy))}"
              + $"{CreatedOn.PipeEquals(nameof(CreatedOn))}"
              + $"{UpdatedBy.PipeEquals(nameof(UpdatedBy))}"
              + $"{UpdatedOn.PipeEquals(nameof(UpdatedOn))}"
              + $"{nameof(IsDeleted)}={IsDeleted}&"
              + $"{nameof(SysRowVersion)}={SysRowVersion}&"
              + $"{SysRef.PipeEquals(nameof(SysRef))}"
              + $""; 
        }


        /// <summary>
        /// Same as ToString, except it leaves out the Environment.NewLine replacement. Where
        /// Environment.NewLine is "\r\n", removing "\r" still leaves each "\n" in the result.
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters()
                                        .Replace("&", "")
                                        .Replace("\r", "");
        }

        /// <summary>
        /// Returns the child rows whose WsBraberexPmtRequestFK equals this row's EntryID. The rows
        /// are read fresh on each call, with no caching.
        /// </summary>
        public virtual async Task<ICollection<WsBraberexPmtRequestTrans>> WsBraberexPmtRequestTransWsBraberexPmtRequestFKs(string sqlFilter = "") {
            // The optional filter is appended to the WHERE clause as raw SQL text, so it must pass
            // CRUD.IsFilterCondition first. A rejected filter throws a plain Exception with the
            // message "Invalid filter" before any query runs.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // With EntryID 42 and filter "IsDeleted=0", the query ends "WHERE
            // WsBraberexPmtRequestFK=42 AND IsDeleted=0". A filter that passes the check but is
            // null or empty adds no AND clause.
            return await DTO.WsBraberexPmtRequestTrans("SELECT * FROM [dbo].[tbWsBraberexPmtRequestTrans] WHERE WsBraberexPmtRequestFK="+EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
            /// <summary>
            /// Loads the WsBraberexApi parent on first read and keeps it in
            /// WsBraberexApiFK_XSource. A key below 1 returns null without a query. If the SELECT
            /// finds no row the cache stays null, so the next read queries again. Once a parent is
            /// cached, changing WsBraberexApiFK to another positive value does not reload it.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsBraberexPmtRequestWsBraberexApiFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey(nameof(WsBraberexApiFK))]
        public virtual WsBraberexApi WsBraberexApiWsBraberexApiFK {
            get {
                return WsBraberexApiFK < 1 ? null : WsBraberexApiFK_XSource
                    ?? (WsBraberexApiFK_XSource = DTO.WsBraberexApi_X("SELECT * FROM tbWsBraberexApi WHERE EntryID=" + WsBraberexApiFK).FirstOrDefault());
            }
        }
            /// <summary>
            /// Same pattern for SenderFK against tbCustomerBankAccount. The key is non-nullable, so
            /// 0 or a negative value means no sender and gives null.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsBraberexPmtRequestSenderFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey(nameof(SenderFK))]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK {
            get {
                return SenderFK < 1 ? null : SenderFK_XSource
                    ?? (SenderFK_XSource = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + SenderFK).FirstOrDefault());
            }
        }
            /// <summary>
            /// For nullable keys such as CustomerMandateFK the test is HasValue rather than a
            /// range, so a stored 0 still runs a lookup for EntryID=0.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Schema.ForeignKey(nameof(CustomerMandateFK))]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsBraberexPmtRequestCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK {
            get {
                return !CustomerMandateFK.HasValue ? null : CustomerMandateFK_XSource
                    ?? (CustomerMandateFK_XSource = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + CustomerMandateFK).FirstOrDefault());
            }
        }
            /// <summary>
            /// ProcessingBankAccountFK, AggregatorBankAccountFK and SenderFK all point at
            /// tbCustomerBankAccount but each has its own cache field. The same account can
            /// therefore be read and held up to three times.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Schema.ForeignKey(nameof(ProcessingBankAccountFK))]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsBraberexPmtRequestProcessingBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountProcessingBankAccountFK {
            get {
                return !ProcessingBankAccountFK.HasValue ? null : ProcessingBankAccountFK_XSource
                    ?? (ProcessingBankAccountFK_XSource = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + ProcessingBankAccountFK).FirstOrDefault());
            }
        }
            /// <summary>
            /// Resolves the aggregator account the same way as the processing account. Its result
            /// is cached only in AggregatorBankAccountFK_XSource.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsBraberexPmtRequestAggregatorBankAccountFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey(nameof(AggregatorBankAccountFK))]
        public virtual CustomerBankAccount CustomerBankAccountAggregatorBankAccountFK {
            get {
                return !AggregatorBankAccountFK.HasValue ? null : AggregatorBankAccountFK_XSource
                    ?? (AggregatorBankAccountFK_XSource = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + AggregatorBankAccountFK).FirstOrDefault());
            }
        }
            /// <summary>
            /// Same lazy lookup against tbIppFundingAccount, keyed on the nullable
            /// IppFundingAccountFK.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Schema.ForeignKey(nameof(IppFundingAccountFK))]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsBraberexPmtRequestIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK {
            get {
                return !IppFundingAccountFK.HasValue ? null : IppFundingAccountFK_XSource
                    ?? (IppFundingAccountFK_XSource = DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID=" + IppFundingAccountFK).FirstOrDefault());
            }
        }
            /// <summary>
            /// Loads the IceCheck parent once per object and returns null while IceCheckFK has no
            /// value.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Schema.ForeignKey(nameof(IceCheckFK))]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsBraberexPmtRequestIceCheckFKs")]
        public virtual IceCheck IceCheckIceCheckFK {
            get {
                return !IceCheckFK.HasValue ? null : IceCheckFK_XSource
                    ?? (IceCheckFK_XSource = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID=" + IceCheckFK).FirstOrDefault());
            }
        }
            /// <summary>
            /// Loads the IcePayment parent once per object and returns null while IcePaymentFK has
            /// no value.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsBraberexPmtRequestIcePaymentFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey(nameof(IcePaymentFK))]
        public virtual IcePayment IcePaymentIcePaymentFK {
            get {
                return !IcePaymentFK.HasValue ? null : IcePaymentFK_XSource
                    ?? (IcePaymentFK_XSource = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + IcePaymentFK).FirstOrDefault());
            }
        }

                /// <summary>
                /// Static, so one value is shared by every instance and thread. Setting it changes
                /// the procedure named by every later ALL and Row call. The getter is private, so
                /// outside code can set it but not read it back.
                /// </summary>
                public static string SysDataSP { private get; set; } = "sysData";

        /// <summary>
        /// Builds, but does not run, the EXEC text for a paged listing. Session values are read on
        /// each call, so the same arguments give different text in different sessions. The page
        /// numbers use the invariant culture, so the digits do not depend on the thread's culture.
        /// For example, ALL("", 2, 10) yields text ending ",pageNo=2,pageSize=10".
        /// </summary>
        public static string ALL(string search = "",
                                 int pageNo = 1,
                                 int pageSize = 25) =>
                                $"EXEC {SysDataSP} "
                                + $"{nameof(EntryID)}=0"
                                + $",EntityID={Utils.GetSessionValue(Sessions.UserEntryID)}"
                                + $",UserEntryID={Utils.GetSessionValue(Sessions.SessionID)}"
                                + $",{nameof(search)}={Utils.valNull(search)}"
                                + $",{nameof(pageNo)}={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}"
                                + $",{nameof(pageSize)}={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        /// <summary>
        /// Same prefix as ALL but without paging, plus row=first and the id. RowLast, RowPrevious
        /// and RowNext differ only in the row value, so a change to the shared prefix must be made
        /// in all four. For example, RowFirst(5) ends ",row=first,id=5".
        /// </summary>
        public static string RowFirst(int id, string search = "") =>
                                $"EXEC {SysDataSP} " +
                                $"{nameof(EntryID)}=0" +
                                $",EntityID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                                $",UserEntryID={Utils.GetSessionValue(Sessions.SessionID)}" +
                                $",{nameof(search)}={Utils.valNull(search)}" +
                                $",row=first,{nameof(id)}={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        /// <summary>
        /// Asks the procedure for the last row, passing id and search as RowFirst does.
        /// </summary>
        public static string RowLast(int id, string search = "") =>
                                $"EXEC {SysDataSP} " +
                                $"{nameof(EntryID)}=0" +
                                $",EntityID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                                $",UserEntryID={Utils.GetSessionValue(Sessions.SessionID)}" +
                                $",{nameof(search)}={Utils.valNull(search)}" +
                                $",row=last,{nameof(id)}={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        /// <summary>
        /// Asks for the row before id. The id is written with the invariant culture, so 1234 stays
        /// "1234".
        /// </summary>
        public static string RowPrevious(int id, string search = "") =>
                                $"EXEC {SysDataSP} " +
                                $"{nameof(EntryID)}=0" +
                                $",EntityID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                                $",UserEntryID={Utils.GetSessionValue(Sessions.SessionID)}" +
                                $",{nameof(search)}={Utils.valNull(search)}" +
                                $",row=previous,{nameof(id)}={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        /// <summary>
        /// Asks for the row after id; only the row value differs from the other three.
        /// </summary>
        public static string RowNext(int id, string search = "") =>
                                $"EXEC {SysDataSP} " +
                                $"{nameof(EntryID)}=0" +
                                $",EntityID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                                $",UserEntryID={Utils.GetSessionValue(Sessions.SessionID)}" +
                                $",{nameof(search)}={Utils.valNull(search)}" +
                                $",row=next,{nameof(id)}={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";


        /// <summary>
        /// Cache fields for the parent getters. Each starts null, is set only by its getter and is
        /// never cleared in this class.
        /// </summary>
        WsBraberexApi WsBraberexApiFK_XSource;

        CustomerBankAccount SenderFK_XSource;

        CustomerMandate CustomerMandateFK_XSource;

        CustomerBankAccount ProcessingBankAccountFK_XSource;

        CustomerBankAccount AggregatorBankAccountFK_XSource;

        IppFundingAccount IppFundingAccountFK_XSource;

        IceCheck IceCheckFK_XSource;

        IcePayment IcePaymentFK_XSource;


        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? AggregatorBankAccountFK { get; set; }
        public decimal? AggregatorCharge { get; set; }
        /// <summary>
        /// Amount is a non-nullable decimal, so a new object carries 0 until a reader fills it.
        /// </summary>
        public decimal Amount { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CustomerMandateFK { get; set; }
        public DateTime? DateConfirmed { get; set; }
        public string EncryptedPin { get; set; }
        public string EndPoint { get; set; }
        /// <summary>
        /// EntryID is the key the child query filters on. A new, unsaved object has 0, so that
        /// query looks for children of row 0.
        /// </summary>
        public int EntryID { get; set; }
        public int? IceCheckFK { get; set; }
        public int? IcePaymentFK { get; set; }
        public int? IppFundingAccountFK { get; set; }
        /// <summary>
        /// IsDeleted and SysRowVersion are written by ToStringUrlParameters as name=value&amp;
        /// directly rather than through PipeEquals. A false flag and a version of 0 therefore still
        /// appear in the text.
        /// </summary>
        public bool IsDeleted { get; set; }
        public int? ProcessingBankAccountFK { get; set; }
        public decimal? ProcessingCharge { get; set; }
        public string ReferenceId { get; set; }
        public string ReqAction { get; set; }
        public string ReqDirection { get; set; }
        public string ReqId { get; set; }
        /// <summary>
        /// SenderFK and WsBraberexApiFK are non-nullable ints, so absence is a value below 1. That
        /// is the test both the getters and ToStringUrlParameters use.
        /// </summary>
        public int SenderFK { get; set; }
        public string SenderName { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public string Terminalcard { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int WsBraberexApiFK { get; set; }
        public string companyName { get; set; }
        public string error { get; set; }
        public string message { get; set; }
        public string terminalId { get; set; }
        public decimal? totalFailed { get; set; }
        public decimal? totalSuccess { get; set; }
        public string transactionID { get; set; }
    }
}
