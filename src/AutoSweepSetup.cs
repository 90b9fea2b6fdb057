using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [Table("tbAutoSweepSetup", Schema = "dbo")]
    public partial class AutoSweepSetup
    {
        #region Data Members

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _CustomerFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _DebitAccount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _CreditAccount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime _StartDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _EndDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _FrequencyFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal? _SweepFixedAmount;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal? _SweepPercentBalance;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Narration;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _PaymentGatewayFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _LastProcessedDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _LastProcessedOk;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Reference;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef;

        Customer _CustomerCustomerFK;
        CustomerBankAccount _CustomerBankAccountDebitAccount;
        CustomerBankAccount _CustomerBankAccountCreditAccount;
        Frequency _FrequencyFrequencyFK;
        PaymentGateway _PaymentGatewayPaymentGatewayFK;

        #endregion Data Members

        #region Class Methods
        public AutoSweepSetup() { }

        static string _SysDataSP = "ERP_SelectAutoSweepSetup";

        #endregion Class Methods

        #region JSONS

        public string _ModelName
        {
            get { return "AutoSweepSetup"; }
        }

        public string _TableName
        {
            get { return "tbAutoSweepSetup"; }
        }

        public string _SelectSQL
        {
            get { return "Select * From tbAutoSweepSetup"; }
        }
        #endregion JSONS

        #region Others

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("[", "%5B").Replace("]", "%5D").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("[", "%5B").Replace("]", "%5D").Replace(" ", "%20").Replace("%20", "+").Replace("'", "%27");
        }

        /// <summary>
        /// Converts the entire model to client URL string of PropertyNames and Values
        /// </summary>
        /// <param name="withParents">(Optional) Should we include the parent properties.</param>
        /// <returns>String with EntryID=#&amp;StartDate=dateValue&amp;...</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (CustomerFK < 1 ? "" : withParents ? "CustomerCustomerFK=(" + CustomerCustomerFK.ToStringUrlParameters(withParents) + ")&" : "CustomerFK=" + CustomerFK.ToString() + "&")
                + (DebitAccount < 1 ? "" : withParents ? "CustomerBankAccountDebitAccount=(" + CustomerBankAccountDebitAccount.ToStringUrlParameters(withParents) + ")&" : "DebitAccount=" + DebitAccount.ToString() + "&")
                + (CreditAccount < 1 ? "" : withParents ? "CustomerBankAccountCreditAccount=(" + CustomerBankAccountCreditAccount.ToStringUrlParameters(withParents) + ")&" : "CreditAccount=" + CreditAccount.ToString() + "&")
                + "StartDate=" + StartDate.ToString() + "&"
                + (!EndDate.HasValue ? "" : "EndDate=" + EndDate.ToString() + "&")
                + (FrequencyFK < 1 ? "" : withParents ? "FrequencyFrequencyFK=(" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + ")&" : "FrequencyFK=" + FrequencyFK.ToString() + "&")
                + (!SweepFixedAmount.HasValue ? "" : "SweepFixedAmount=" + SweepFixedAmount.ToString() + "&")
                + (!SweepPercentBalance.HasValue ? "" : "SweepPercentBalance=" + SweepPercentBalance.ToString() + "&")
                + (string.IsNullOrEmpty(Narration) ? "" : "Narration=" + Narration+ "&")
                + (!PaymentGatewayFK.HasValue ? "" : withParents ? "PaymentGatewayPaymentGatewayFK=(" + PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents) + ")&" : "PaymentGatewayFK=" + PaymentGatewayFK.ToString() + "&")
                + (!LastProcessedDate.HasValue ? "" : "LastProcessedDate=" + LastProcessedDate.ToString() + "&")
                + "LastProcessedOk=" + LastProcessedOk.ToString() + "&"
                + (string.IsNullOrEmpty(Reference) ? "" : "Reference=" + Reference+ "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef+ "&")
                + "";
        }

        /// <summary>
        /// Converts the URL client values ready to be passed to a Server controller's APIs
        /// </summary>
        /// <returns>String for use with Server</returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(":\"", "").Replace("\",", "").Replace("\"", "");
        }

        #endregion Others

        #region External Model Members

        /// <summary>
        /// Gets the CustomerCustomerFK.
        /// Defined as a [InverseProperty] attribute in the AutoSweepSetup with name of 'AutoSweepSetupCustomerFKs'
        /// The [FK] property is 'CustomerFK'.
        /// </summary>
        /// <value>
        /// The related reference object of CustomerCustomerFK which is a foreign key in the AutoSweepSetup table 
        /// </value>
        [InverseProperty("AutoSweepSetupCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get { return (CustomerFK < 1 ? null : (_CustomerCustomerFK == null ? _CustomerCustomerFK = DTO.Customer_X("Select * From Customer Where EntryID=" + CustomerFK.ToString()).FirstOrDefault() : _CustomerCustomerFK)); }
        }

        /// <summary>
        /// Gets the CustomerBankAccountDebitAccount.
        /// Defined as a [InverseProperty] attribute in the AutoSweepSetup with name of 'AutoSweepSetupDebitAccounts'
        /// The [FK] property is 'DebitAccount'.
        /// </summary>
        /// <value>
        /// The related reference object of CustomerBankAccountDebitAccount which is a foreign key in the AutoSweepSetup table 
        /// </value>
        [InverseProperty("AutoSweepSetupDebitAccounts")]
        [ForeignKey("DebitAccount")]
        public virtual CustomerBankAccount CustomerBankAccountDebitAccount
        {
            get { return (DebitAccount < 1 ? null : (_CustomerBankAccountDebitAccount == null ? _CustomerBankAccountDebitAccount = DTO.CustomerBankAccount_X("Select * From CustomerBankAccount Where EntryID=" + DebitAccount.ToString()).FirstOrDefault() : _CustomerBankAccountDebitAccount)); }
        }

        /// <summary>
        /// Gets the CustomerBankAccountCreditAccount.
        /// Defined as a [InverseProperty] attribute in the AutoSweepSetup with name of 'AutoSweepSetupCreditAccounts'
        /// The [FK] property is 'CreditAccount'.
        /// </summary>
        /// <value>
        /// The related reference object of CustomerBankAccountCreditAccount which is a foreign key in the AutoSweepSetup table 
        /// </value>
        [InverseProperty("AutoSweepSetupCreditAccounts")]
        [ForeignKey("CreditAccount")]
        public virtual CustomerBankAccount CustomerBankAccountCreditAccount
        {
            get { return (CreditAccount < 1 ? null : (_CustomerBankAccountCreditAccount == null ? _CustomerBankAccountCreditAccount = DTO.CustomerBankAccount_X("Select * From CustomerBankAccount Where EntryID=" + CreditAccount.ToString()).FirstOrDefault() : _CustomerBankAccountCreditAccount)); }
        }

        /// <summary>
        /// Gets the FrequencyFrequencyFK.
        /// Defined as a [InverseProperty] attribute in the AutoSweepSetup with name of 'AutoSweepSetupFrequencyFKs'
        /// The [FK] property is 'FrequencyFK'.
        /// </summary>
        /// <value>
        /// The related reference object of FrequencyFrequencyFK which is a foreign key in the AutoSweepSetup table 
        /// </value>
        [InverseProperty("AutoSweepSetupFrequencyFKs")]
        [ForeignKey("FrequencyFK")]
        public virtual Frequency FrequencyFrequencyFK
        {
            get { return (FrequencyFK < 1 ? null : (_FrequencyFrequencyFK == null ? _FrequencyFrequencyFK = DTO.Frequency_X("Select * From Frequency Where EntryID=" + FrequencyFK.ToString()).FirstOrDefault() : _FrequencyFrequencyFK)); }
        }

        /// <summary>
        /// Gets the PaymentGatewayPaymentGatewayFK.
        /// Defined as a [InverseProperty] attribute in the AutoSweepSetup with name of 'AutoSweepSetupPaymentGatewayFKs'
        /// The [FK] property is 'PaymentGatewayFK'.
        /// </summary>
        /// <value>
        /// The related reference object of PaymentGatewayPaymentGatewayFK which is a foreign key in the AutoSweepSetup table 
        /// </value>
        [InverseProperty("AutoSweepSetupPaymentGatewayFKs")]
        [ForeignKey("PaymentGatewayFK")]
        public virtual PaymentGateway PaymentGatewayPaymentGatewayFK
        {
            get { return (PaymentGatewayFK.HasValue == false ? null : (_PaymentGatewayPaymentGatewayFK == null ? _PaymentGatewayPaymentGatewayFK = DTO.PaymentGateway_X("Select * From PaymentGateway Where EntryID=" + PaymentGatewayFK.ToString()).FirstOrDefault() : _PaymentGatewayPaymentGatewayFK)); }
        }
        #endregion External Model Members

        #region SQL Friendly Stored Procedure Creation

        /// <summary>
        /// Gets or sets the SQL stored procedure the does all the Select returning filtered records with or without limits.
        /// </summary>
        /// 
        /// <value>
        /// The SQL stored procedure name that does all the Select returning filtered records with or without limits.
        /// </value>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Creates SQL string for retrieval of ALL records
        /// </summary>
        /// <param name="search">(Optional) Filters the SQL query.</param>
        /// <param name="pageNo">(Optional) The page number to display.</param>
        /// <param name="pageSize">(Optional) Size of the page.</param>
        /// <returns>
        /// A SQL string to retrieve All records 
        /// </returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='"
                + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Creates SQL string for retrieval of one record when it is the id is the first one in the search criteria
        /// </summary>
        /// <param name="id">The entry id of the record</param>
        /// <param name="search">(Optional) Filters the SQL query.</param>
        /// <returns>A SQL string to retrieve one specific record</returns>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='"
                + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @RowGet='First', @EntryID="
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Creates SQL string for retrieval of one record when it is the id is the last one in the search criteria
        /// </summary>
        /// <param name="id">The entry id of the record</param>
        /// <param name="search">(Optional) Filters the SQL query.</param>
        /// <returns>A SQL string to retrieve one specific record</returns>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='"
                + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @RowGet='Last', @EntryID="
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Creates SQL string for retrieval of one record when it is the id is the previous one in the search criteria
        /// </summary>
        /// <param name="id">The entry id of the record</param>
        /// <param name="search">(Optional) Filters the SQL query.</param>
        /// <returns>A SQL string to retrieve one specific record</returns>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='"
                + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @RowGet='Previous', @EntryID="
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Creates SQL string for retrieval of one record when it is the id is the next one in the search criteria
        /// </summary>
        /// <param name="id">The entry id of the record</param>
        /// <param name="search">(Optional) Filters the SQL query.</param>
        /// <returns>A SQL string to retrieve one specific record</returns>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='"
                + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @RowGet='Next', @EntryID="
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion SQL Friendly Stored Procedure Creation

        public DateTime BackupDate { get; set; }
        public string Comments { get; set; }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int CreditAccount { get { return _CreditAccount; } set { _CreditAccount = value; } }
        public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
        public int DebitAccount { get { return _DebitAccount; } set { _DebitAccount = value; } }
        public DateTime? EndDate { get { return _EndDate; } set { _EndDate = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int FrequencyFK { get { return _FrequencyFK; } set { _FrequencyFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public DateTime? LastProcessedDate { get { return _LastProcessedDate; } set { _LastProcessedDate = value; } }
        public bool LastProcessedOk { get { return _LastProcessedOk; } set { _LastProcessedOk = value; } }
        public string Narration { get { return _Narration; } set { _Narration = value; } }
        public int? PaymentGatewayFK { get { return _PaymentGatewayFK; } set { _PaymentGatewayFK = value; } }
        public string Reference { get { return _Reference; } set { _Reference = value; } }
        public DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
        public decimal? SweepFixedAmount { get { return _SweepFixedAmount; } set { _SweepFixedAmount = value; } }
        public decimal? SweepPercentBalance { get { return _SweepPercentBalance; } set { _SweepPercentBalance = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public string TargetDurationType { get; set; }
        // Columns BusinessLogic.Notification-AutoSweepSetup.cs reads on AutoSweepSetup.
        public string RecipientsCSV { get; set; }
        public int ToEmailDatabaseCopy { get; set; }
        public int ToStoreDatabase { get; set; }
        public int ToUploadToDropboxAcc { get; set; }
        public int ToUploadToFTPConnection { get; set; }
        public string WeekDay { get; set; }
    }

    public partial class AutoSweepSetup_Search
    {
        public AutoSweepSetup_Search() { }

        string _SysDataSP = "ERP_SelectAutoSweepSetup";

        #if REPEAT // built in AutoSweepSetup.Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _CustomerFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _CustomerFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _DebitAccount_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _DebitAccount_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _CreditAccount_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _CreditAccount_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<System.DateTime> _StartDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<System.DateTime> _StartDate_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<System.DateTime> _EndDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<System.DateTime> _EndDate_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _FrequencyFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _FrequencyFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<decimal> _SweepFixedAmount_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<decimal> _SweepFixedAmount_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<decimal> _SweepPercentBalance_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<decimal> _SweepPercentBalance_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Narration_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Narration_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _PaymentGatewayFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<int> _PaymentGatewayFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<System.DateTime> _LastProcessedDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<System.DateTime> _LastProcessedDate_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<bool> _LastProcessedOk_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Nullable<bool> _LastProcessedOk_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Reference_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Reference_2;

        /// <summary>
        /// Creates SQL string to search all records for given filters
        /// </summary>
        /// <returns>A SQL string to retrieve the filtered records</returns>
        #if REPEAT // built in AutoSweepSetup.Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='"
                + Utils.GetSessionValue(Sessions.SessionID) + "'" 
                + (EntryID_1.HasValue == false ?  "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2.HasValue == false ?  "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (CustomerFK_1.HasValue == false ?  "" : ", @CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true))
                + (CustomerFK_2.HasValue == false ?  "" : ", @CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true))
                + (DebitAccount_1.HasValue == false ?  "" : ", @DebitAccount_1=" + Utils.valNull(DebitAccount_1.ToString(), true))
                + (DebitAccount_2.HasValue == false ?  "" : ", @DebitAccount_2=" + Utils.valNull(DebitAccount_2.ToString(), true))
                + (CreditAccount_1.HasValue == false ?  "" : ", @CreditAccount_1=" + Utils.valNull(CreditAccount_1.ToString(), true))
                + (CreditAccount_2.HasValue == false ?  "" : ", @CreditAccount_2=" + Utils.valNull(CreditAccount_2.ToString(), true))
                + (StartDate_1.HasValue == false ?  "" : ", @StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1)))
                + (StartDate_2.HasValue == false ?  "" : ", @StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2)))
                + (EndDate_1.HasValue == false ?  "" : ", @EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1)))
                + (EndDate_2.HasValue == false ?  "" : ", @EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2)))
                + (FrequencyFK_1.HasValue == false ?  "" : ", @FrequencyFK_1=" + Utils.valNull(FrequencyFK_1.ToString(), true))
                + (FrequencyFK_2.HasValue == false ?  "" : ", @FrequencyFK_2=" + Utils.valNull(FrequencyFK_2.ToString(), true))
                + (SweepFixedAmount_1.HasValue == false ?  "" : ", @SweepFixedAmount_1=" + Utils.valNull(SweepFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (SweepFixedAmount_2.HasValue == false ?  "" : ", @SweepFixedAmount_2=" + Utils.valNull(SweepFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (SweepPercentBalance_1.HasValue == false ?  "" : ", @SweepPercentBalance_1=" + Utils.valNull(SweepPercentBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (SweepPercentBalance_2.HasValue == false ?  "" : ", @SweepPercentBalance_2=" + Utils.valNull(SweepPercentBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Narration_1 == null ?  "" : ", @Narration_1=" + Utils.valNull(Narration_1, false))
                + (PaymentGatewayFK_1.HasValue == false ?  "" : ", @PaymentGatewayFK_1=" + Utils.valNull(PaymentGatewayFK_1.ToString(), true))
                + (PaymentGatewayFK_2.HasValue == false ?  "" : ", @PaymentGatewayFK_2=" + Utils.valNull(PaymentGatewayFK_2.ToString(), true))
                + (LastProcessedDate_1.HasValue == false ?  "" : ", @LastProcessedDate_1=" + Utils.valNull(Utils.ToDateString(LastProcessedDate_1)))
                + (LastProcessedDate_2.HasValue == false ?  "" : ", @LastProcessedDate_2=" + Utils.valNull(Utils.ToDateString(LastProcessedDate_2)))
                + (LastProcessedOk_1.HasValue == false ?  "" : ", @LastProcessedOk_1=" + Utils.valNull(LastProcessedOk_1.ToString(), true))
                + (Reference_1 == null ?  "" : ", @Reference_1=" + Utils.valNull(Reference_1, false))
                + "";
        }
        #endif
    }
}
