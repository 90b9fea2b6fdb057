using System.Linq;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Contains details of the individual transaction as per Barclays YB Statement Spec
    /// </summary>
    #if REPEAT // built in WsZbGetStatementTrans.Mapped.cs
    [Table("tbWsZbGetStatementTrans", Schema = "dbo")]
    #endif
    public partial class WsZbGetStatementTrans
    {
        #if REPEAT // built in WsZbGetStatementTrans.Mapped.cs
        public WsZbGetStatementTrans() { }
        #endif

        private static string _SysDataSP = "spOneWsZbGetStatementTrans";

        #region " Model Informations - Do not generate code "
        #if REPEAT // built in WsZbGetStatementTrans.Mapped.cs
        public string _ModelName => "WsZbGetStatementTrans";
        #endif

        #if REPEAT // built in WsZbGetStatementTrans.Mapped.cs
        public string _TableName => "tbWsZbGetStatementTrans";
        #endif

        #if REPEAT // built in WsZbGetStatementTrans.Mapped.cs
        public string _SelectSQL => "SELECT * FROM vwWsZbGetStatementTransFKs";
        #endif
        #endregion

        #region " Model parsing lists and methods - Do not generate code "

        public override string ToString()
        {
            return this.ToStringUrlParameters()
            .Replace(@"<a href=""", "")
            .Replace(@""">Ad hoc example</a>", "")
            .Replace(@"&""", "");


        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
            .Replace(@"<a href=""", "")
            .Replace(@""">Ad hoc example</a>", "")
            .Replace(@"""&", @"""")
            .Replace(@"&""", @"""")
            .Replace(@"&", @"""");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
@"" +
(this.EntryID < 1 ? "" : @"&EntryID=" + this.EntryID.ToString() + @"") + (this.WsZbGetStatementFK < 1 ? "" : withParents ? @"" + this.WsZbGetStatementWsZbGetStatementFK.ToStringUrlParameters(withParents) + @"" : @"&WsZbGetStatementFK=" + this.WsZbGetStatementFK.ToString() + @"") +
(String.IsNullOrEmpty(this.ReferenceNo) ? "" : @"&ReferenceNo=" + this.ReferenceNo + @"") +
(!this.TransDate.HasValue ? "" : @"&TransDate=" + this.TransDate.ToString() + @"") +
(!this.ValueDate.HasValue ? "" : @"&ValueDate=" + this.ValueDate.ToString() + @"") +
(String.IsNullOrEmpty(this.DrCr) ? "" : @"&DrCr=" + this.DrCr + @"") +
(!this.Amt.HasValue ? "" : @"&Amt=" + this.Amt.ToString() + @"") +
(!this.DebitAmt.HasValue ? "" : @"&DebitAmt=" + this.DebitAmt.ToString() + @"") +
(!this.CreditAmt.HasValue ? "" : @"&CreditAmt=" + this.CreditAmt.ToString() + @"") +
(!this.Uncleared.HasValue ? "" : @"&Uncleared=" + this.Uncleared.ToString() + @"") +
(!this.DrBalance.HasValue ? "" : @"&DrBalance=" + this.DrBalance.ToString() + @"") +
(!this.CrBalance.HasValue ? "" : @"&CrBalance=" + this.CrBalance.ToString() + @"") +
(String.IsNullOrEmpty(this.Description) ? "" : @"&Description=" + this.Description + @"") +
(String.IsNullOrEmpty(this.Ptid) ? "" : @"&Ptid=" + this.Ptid + @"") +
(String.IsNullOrEmpty(this.PosterID) ? "" : @"&PosterID=" + this.PosterID + @"") +
(String.IsNullOrEmpty(this.PosterName) ? "" : @"&PosterName=" + this.PosterName + @"") +
(String.IsNullOrEmpty(this.TranCode) ? "" : @"&TranCode=" + this.TranCode + @"") +
(String.IsNullOrEmpty(this.ItemType) ? "" : @"&ItemType=" + this.ItemType + @"") +
(String.IsNullOrEmpty(this.OriginID) ? "" : @"&OriginID=" + this.OriginID + @"") +
(String.IsNullOrEmpty(this.CheckNo) ? "" : @"&CheckNo=" + this.CheckNo + @"") +
(String.IsNullOrEmpty(this.ParentPtid) ? "" : @"&ParentPtid=" + this.ParentPtid + @"") +
(String.IsNullOrEmpty(this.SupervisorID) ? "" : @"&SupervisorID=" + this.SupervisorID + @"") +
(String.IsNullOrEmpty(this.TfrAcctNo) ? "" : @"&TfrAcctNo=" + this.TfrAcctNo + @"") +
(String.IsNullOrEmpty(this.TfrAcctType) ? "" : @"&TfrAcctType=" + this.TfrAcctType + @"") +
(String.IsNullOrEmpty(this.PostingBranchNo) ? "" : @"&PostingBranchNo=" + this.PostingBranchNo + @"") +
(String.IsNullOrEmpty(this.PostingBranchName) ? "" : @"&PostingBranchName=" + this.PostingBranchName + @"") +
(!this.PostingTime.HasValue ? "" : @"&PostingTime=" + this.PostingTime.ToString() + @"") +
(String.IsNullOrEmpty(this.ChannelID) ? "" : @"&ChannelID=" + this.ChannelID + @"") +
(String.IsNullOrEmpty(this.TransPartyBankSortcode) ? "" : @"&TransPartyBankSortcode=" + this.TransPartyBankSortcode + @"") +
(String.IsNullOrEmpty(this.TransPartyBankAccountNumber) ? "" : @"&TransPartyBankAccountNumber=" + this.TransPartyBankAccountNumber + @"") +
(String.IsNullOrEmpty(this.TransPartyEmailCsv) ? "" : @"&TransPartyEmailCsv=" + this.TransPartyEmailCsv + @"") +
(String.IsNullOrEmpty(this.TransPartyPhoneCsv) ? "" : @"&TransPartyPhoneCsv=" + this.TransPartyPhoneCsv + @"") +
(!this.TransPartyBankAccountFK.HasValue ? "" : withParents ? @"&TransPartyBankAccountFK=" + this.CustomerBankAccountTransPartyBankAccountFK.ToStringUrlParameters(withParents) + @"" : @"&TransPartyBankAccountFK=" + this.TransPartyBankAccountFK.ToString() + @"") +
(!this.CreatedBy.HasValue ? "" : @"&CreatedBy=" + this.CreatedBy.ToString() + @"") +
(!this.CreatedOn.HasValue ? "" : @"&CreatedOn=" + this.CreatedOn.ToString() + @"") +
(!this.UpdatedBy.HasValue ? "" : @"&UpdatedBy=" + this.UpdatedBy.ToString() + @"") +
(!this.UpdatedOn.HasValue ? "" : @"&UpdatedOn=" + this.UpdatedOn.ToString() + @"") +
@"&IsDeleted=" +
this.IsDeleted.ToString() + @"
" +
@"&SysRowVersion=" +
this.SysRowVersion.ToString() + @"" +
(String.IsNullOrEmpty(this.SysRef) ? "" : @"&SysRef=" + this.SysRef + @"") +
@""
;
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters()
            .Replace(@"<a href=""", "")
            .Replace(@""">Ad hoc example</a>", "")
            .Replace(@"&", "");
        }

        #endregion

        #region " Class columns "

        #endregion

        #region " Class indexed foreign keys - joins "
        [ForeignKey("WsZbGetStatementFK"), InverseProperty("WsZbGetStatementTransWsZbGetStatementFKs")]
        /// <summary>
        /// Foreign Key Reference.
        /// </summary>
        public virtual ErpWeb.Services.Models.WsZbGetStatement WsZbGetStatementWsZbGetStatementFK
        {
            get
            {
                if (this.WsZbGetStatementFK >= 1)
                {
                    return (this._WsZbGetStatementWsZbGetStatementFK ?? (this._WsZbGetStatementWsZbGetStatementFK = (DTO.WsZbGetStatement_X("SELECT * FROM tbWsZbGetStatement WHERE EntryID = " + this.WsZbGetStatementFK.ToString()).FirstOrDefault())));
                }
                else
                {
                    return null;
                }
            }
        }

        [ForeignKey("TransPartyBankAccountFK"), InverseProperty("WsZbGetStatementTransTransPartyBankAccountFKs")]
        /// <summary>
        /// Foreign Key Reference.
        /// </summary>
        public virtual ErpWeb.Services.Models.CustomerBankAccount CustomerBankAccountTransPartyBankAccountFK
        {
            get
            {
                if (this.TransPartyBankAccountFK != null)
                {
                    return (this._CustomerBankAccountTransPartyBankAccountFK ?? (this._CustomerBankAccountTransPartyBankAccountFK = (DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.TransPartyBankAccountFK.ToString()).FirstOrDefault())));
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region " Methods "
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in WsZbGetStatementTrans.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
	        return @" EXEC " + SysDataSP + @" @ProcessNo = 'A', @AdminNo = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + @"', @Search = N" + Utils.valNull(search) + @", @PageIndex = " + pageNo.ToString(CultureInfo.InvariantCulture) + @", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) ;
        }
        public static string RowFirst(int id, string search = "")
        {
	        return @" EXEC " + SysDataSP + @" @ProcessNo = 'AT', @AdminNo = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + @"', @Search = N" + Utils.valNull(search) + @", @CurrentRowId = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsZbGetStatementTrans.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
	        return @" EXEC " + SysDataSP + @" @ProcessNo = 'AL', @AdminNo = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + @"', @Search = N" + Utils.valNull(search) + @", @CurrentRowId = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsZbGetStatementTrans.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
	        return @" EXEC " + SysDataSP + @" @ProcessNo = 'AP', @AdminNo = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + @"', @Search = N" + Utils.valNull(search) + @", @CurrentRowId = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in WsZbGetStatementTrans.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
	        return @" EXEC " + SysDataSP + @" @ProcessNo = 'AN', @AdminNo = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @"', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + @"', @Search = N" + Utils.valNull(search) + @", @CurrentRowId = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
        #region " Class Private or Protected Vars "
        /// <summary>
        /// Column Id. Default: 0, Primary Key.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        /// <summary>
        /// Class ID. Default: 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WsZbGetStatementFK;
        /// <summary>
        /// Reference of the cheque/ tranaction. Alpha Numeric upto 16 character strings.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ReferenceNo;
        /// <summary>
        /// Date of transaction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate;
        /// <summary>
        /// Date on which transaction was actually made.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate;
        /// <summary>
        /// This field indicates whether the transaction is debit or credit transaction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _DrCr;
        /// <summary>
        /// Transaction Amount Can be +ve or -ve
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _Amt;
        /// <summary>
        /// Debit Transaction Amount
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _DebitAmt;
        /// <summary>
        /// Credit Transaction Amount
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _CreditAmt;
        /// <summary>
        /// Uncleared Amount -Only relevant for credit transactions and indicates the total credit transaction amount in Pence, which had cleared on or before the statement end date.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _Uncleared;
        /// <summary>
        /// Debit Balance
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _DrBalance;
        /// <summary>
        /// Credit Balance
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal? _CrBalance;
        /// <summary>
        /// Transaction Description up to 45 alphanumeric characters
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Description;
        /// <summary>
        /// This is a 25-character field containing structured information about the transaction which created the balance, eg. Cashremittance created by a certain cashier etc.Ptidf consists of 3 parts. Each part is separated by two spaces.PART 1 XXX Environment Indicator 000-Test TransactionCTI-000 Branch No MT1-Allocated by Branch Staff PART 2 – ( 4 Digits no. ) Part-2 has a at least 4 digit number. Allocated by the Branch PART 3 has an 18 digit fixed length string. 12 digit: Relates to the Auto Processing Date. It is ‘YYMmmDDhh mm. YY is Year. mmm is the 3 digit month (allocated by the Branch)Allocation:AUG TO DEC <-->08A to12Cexample for Aug to Dec <===> 08A,08B,08C,08D,08E same for all the numeric values. All 12+ implies Alphanumeric Upper Case values only not as per english sample so that the end digit (i.e the 13th digit tells the next step value)Cif you are in aug then you will add a24digit in the 13th place.Please ignore this line as the jan start point as it is the starting value I ( blank space)example for the whole ptid:123 70 1234 08B7B0 03 0020000101000:0000d ( i assume its a space followed by a colon followed by 4 zero’s) 15 digit: 8 digit: Teller ID 3 digit: DOMS Cost Centre CBranch CT for Coventry 8 digit: Journal/Ticket Number
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Ptid;
        /// <summary>
        /// This will provide us 17 digit unique user ID of the person who has made the transaction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _PosterID;
        /// <summary>
        /// Name of the person who has made the transaction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _PosterName;
        /// <summary>
        /// Indicates the branch code
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _TranCode;
        /// <summary>
        /// Interpret this field as the true type that the transaction is. Eg Coin,Cash, Cheque etc
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ItemType;
        /// <summary>
        /// ORIGIN_ID is used to track the origin and detail of the transaction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _OriginID;
        /// <summary>
        /// This is used to indicate the check number as present on the check which was used to make the transaction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _CheckNo;
        /// <summary>
        /// Indicates the parent Ptid number. It is used to track the origin path of the transaction. If transaction does not have a parent, then this field will be blank.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ParentPtid;
        /// <summary>
        /// Supervisor ID id used to identify the supervisor who made the transaction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SupervisorID;
        /// <summary>
        /// Transfer Account number
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _TfrAcctNo;
        /// <summary>
        /// Transfer Account Type. Some examples are A(Asset),E(Expense)L(Liabilities)R(Revenue).
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _TfrAcctType;
        /// <summary>
        /// Transfer Account Posting Branch Number
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _PostingBranchNo;
        /// <summary>
        /// Transfer Account Posting Branch Name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _PostingBranchName;
        /// <summary>
        /// This is accurate to nearest millisecond. Populated for on-us and off-us transactions.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _PostingTime;
        /// <summary>
        /// Indicates the Channel Identifier. Some examples :ELVEDOR - Branch Transactions
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ChannelID;
        /// <summary>
        /// Contains 6 Digit beneficiary Account Sort code.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _TransPartyBankSortcode;
        /// <summary>
        /// Beneficiary Bank’s account number – 8 Digit.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TransPartyBankAccountNumber;
        /// <summary>
        /// email address(es) that start with a carriage return, and have entries separated by commas
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TransPartyEmailCsv;
        /// <summary>
        /// Telephone number(es) that start with a carriage return, and have entries separated by commas
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TransPartyPhoneCsv;
        /// <summary>
        /// Foreign Key Reference.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TransPartyBankAccountFK;
        /// <summary>
        /// User ID (IDENTITY) for the user that created this record.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        /// <summary>
        /// Date and time that this record was created.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        /// <summary>
        /// User ID (IDENTITY) for the user that updated this record.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        /// <summary>
        /// Date and time that this record was updated.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        /// <summary>
        /// Boolean (T/F) flag to indicate that the record was deleted.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        /// <summary>
        /// Row version for for real-time table syncing.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        /// <summary>
        /// Unique reference of this row.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;
        /// <summary>
        /// Foreign Key (joined) Data.
        /// </summary>
        private ErpWeb.Services.Models.WsZbGetStatement _WsZbGetStatementWsZbGetStatementFK;
        /// <summary>
        /// Foreign Key (joined) Data.
        /// </summary>
        private ErpWeb.Services.Models.CustomerBankAccount _CustomerBankAccountTransPartyBankAccountFK;
        #endregion
    }
}
