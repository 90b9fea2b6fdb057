using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbProcessingFeePayroll", Schema = "dbo")]
    public partial class ProcessingFeePayroll
    {
        static string _SysDataSP = "sp_ErpWeb_Data_X";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        //-----ALL-------------------
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                  "EXEC " + SysDataSP + " 'PatchLinkType_ProcessingFeePayroll_SEL_ALL',"
                + "@pLinkType=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pLinkSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return
                  "EXEC " + SysDataSP + " 'PatchLinkType_ProcessingFeePayroll_SEL_X',"
                + "@pLinkType=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pLinkSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@pEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }

        public static string RowLast(int id, string search = "")
        {
            return
                  "EXEC " + SysDataSP + " 'PatchLinkType_ProcessingFeePayroll_SEL_Last',"
                + "@pLinkType=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pLinkSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@pEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                  "EXEC " + SysDataSP + " 'PatchLinkType_ProcessingFeePayroll_SEL_Previous',"
                + "@pLinkType=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pLinkSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@pEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }

        public static string RowNext(int id, string search = "")
        {
            return
                  "EXEC " + SysDataSP + " 'PatchLinkType_ProcessingFeePayroll_SEL_Next',"
                + "@pLinkType=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@pLinkSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + ",@pEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }

        //-------------------------------------
        public string _ModelName { get { return "ProcessingFeePayroll"; } }
        public string _TableName { get { return "tbProcessingFeePayroll"; } }
        public string _SelectSQL { get { return "SELECT * FROM vProcessingFeePayroll "; } }

        #region "key"
        int _EntryID;
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        #endregion

        #region "fields"
        int? _PayrollPaymentInstructionFK;
        public int? PayrollPaymentInstructionFK { get { return _PayrollPaymentInstructionFK; } set { _PayrollPaymentInstructionFK = value; _PayrollPaymentInstructionPayrollPaymentInstructionFK = null; } }
        decimal? _ProcessingFeePercent;
        public decimal? ProcessingFeePercent { get { return _ProcessingFeePercent; } set { _ProcessingFeePercent = value; } }
        decimal? _ProcessingFeeMinAmount;
        public decimal? ProcessingFeeMinAmount { get { return _ProcessingFeeMinAmount; } set { _ProcessingFeeMinAmount = value; } }
        decimal? _ProcessingFeeFixedAmount;
        public decimal? ProcessingFeeFixedAmount { get { return _ProcessingFeeFixedAmount; } set { _ProcessingFeeFixedAmount = value; } }
        decimal? _ProcessingFeeMaxAmount;
        public decimal? ProcessingFeeMaxAmount { get { return _ProcessingFeeMaxAmount; } set { _ProcessingFeeMaxAmount = value; } }
        decimal _MinTransAmount;
        public decimal MinTransAmount { get { return _MinTransAmount; } set { _MinTransAmount = value; } }
        decimal? _MaxTransAmount;
        public decimal? MaxTransAmount { get { return _MaxTransAmount; } set { _MaxTransAmount = value; } }
        int? _CreatedBy;
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        DateTime? _CreatedOn;
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        int? _UpdatedBy;
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        DateTime? _UpdatedOn;
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        bool _IsDeleted;
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        long _SysRowVersion;
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        string _SysRef;
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        int? _CustomerBankAccountFK;
        public int? CustomerBankAccountFK { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; _CustomerBankAccountCustomerBankAccountFK = null; } }
        bool _IsAggregatorCharge;
        public bool IsAggregatorCharge { get { return _IsAggregatorCharge; } set { _IsAggregatorCharge = value; } }
        #endregion

        #region "DTO"
        PayrollPaymentInstruction _PayrollPaymentInstructionPayrollPaymentInstructionFK = null;
        [ForeignKey("PayrollPaymentInstructionFK")]
        [InverseProperty("ProcessingFeePayrollPayrollPaymentInstructionFKs")]
        public virtual PayrollPaymentInstruction PayrollPaymentInstructionPayrollPaymentInstructionFK
        {
            get
            {
                if (PayrollPaymentInstructionFK != null)
                {
                    if (_PayrollPaymentInstructionPayrollPaymentInstructionFK == null)
                    {
                        _PayrollPaymentInstructionPayrollPaymentInstructionFK = DTO.PayrollPaymentInstruction_X("SELECT * FROM fnPayrollPaymentInstruction(" + PayrollPaymentInstructionFK.ToString() + ")").FirstOrDefault();
                    }
                    return _PayrollPaymentInstructionPayrollPaymentInstructionFK;
                }
                else
                {
                    return null;
                }
            }
        }
        CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK = null;
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("ProcessingFeePayrollCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                if (CustomerBankAccountFK != null)
                {
                    if (_CustomerBankAccountCustomerBankAccountFK == null)
                    {
                        _CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM fnCustomerBankAccount(" + CustomerBankAccountFK.ToString() + ")").FirstOrDefault();
                    }
                    return _CustomerBankAccountCustomerBankAccountFK;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        //-------------------------------------
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "=").Replace("||", "<br>").Replace("|3A|", "") //short rendering no parent records
              ;
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "=").Replace("||", "<br>").Replace("|3A|", "|").Replace("|3C|", "\"").Replace("'", "\\\"")
              ;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
              + "EntryID=" + ((EntryID < 1) ? "" : EntryID.ToString()) + "&"
              + ((PayrollPaymentInstructionFK == null) ? "" : (!withParents) ? "PayrollPaymentInstructionFK=" + PayrollPaymentInstructionFK + "&"
                : "PayrollPaymentInstructionPayrollPaymentInstructionFK=|3C|" + PayrollPaymentInstructionPayrollPaymentInstructionFK.ToStringUrlParameters(withParents) + "|3C|&")
              + "ProcessingFeePercent=" + ((ProcessingFeePercent == null) ? "" : ProcessingFeePercent.ToString()) + "&"
              + "ProcessingFeeMinAmount=" + ((ProcessingFeeMinAmount == null) ? "" : ProcessingFeeMinAmount.ToString()) + "&"
              + "ProcessingFeeFixedAmount=" + ((ProcessingFeeFixedAmount == null) ? "" : ProcessingFeeFixedAmount.ToString()) + "&"
              + "ProcessingFeeMaxAmount=" + ((ProcessingFeeMaxAmount == null) ? "" : ProcessingFeeMaxAmount.ToString()) + "&"
              + "MinTransAmount=" + ((MinTransAmount == 0) ? "" : MinTransAmount.ToString()) + "&"
              + "MaxTransAmount=" + ((MaxTransAmount == null) ? "" : MaxTransAmount.ToString()) + "&" + "CreatedBy=" + ((CreatedBy == null) ? "" : CreatedBy.ToString()) + "&"
              + "CreatedOn=" + ((CreatedOn == null) ? "" : CreatedOn.ToString()) + "&"
              + "UpdatedBy=" + ((UpdatedBy == null) ? "" : UpdatedBy.ToString()) + "&"
              + "UpdatedOn=" + ((UpdatedOn == null) ? "" : UpdatedOn.ToString()) + "&"
              + "IsDeleted=" + IsDeleted + "&"
              + "SysRowVersion=" + SysRowVersion + "&"
              + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&"
              + ((CustomerBankAccountFK == null) ? "" : (!withParents) ? "CustomerBankAccountFK=" + CustomerBankAccountFK + "&"
                : "CustomerBankAccountCustomerBankAccountFK=|3C|" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "|3C|&")
              + "IsAggregatorCharge=" + IsAggregatorCharge + "&"
    ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("EntryID=", "")
              ;
        }
    }
}

namespace ErpWeb.Services.Models
{
    public partial class ProcessingFeePayroll_Search
    {
        string _SysDataSP = "sp_ErpWeb_Data_X";
        #if REPEAT // built in ProcessingFeePayroll.Generated.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        int? _EntryID_1 = null;
        int? _EntryID_2 = null;
        int? _PayrollPaymentInstructionFK_1 = null;
        int? _PayrollPaymentInstructionFK_2 = null;
        decimal? _ProcessingFeePercent_1 = null;
        decimal? _ProcessingFeePercent_2 = null;
        decimal? _ProcessingFeeMinAmount_1 = null;
        decimal? _ProcessingFeeMinAmount_2 = null;
        decimal? _ProcessingFeeFixedAmount_1 = null;
        decimal? _ProcessingFeeFixedAmount_2 = null;
        decimal? _ProcessingFeeMaxAmount_1 = null;
        decimal? _ProcessingFeeMaxAmount_2 = null;
        decimal? _MinTransAmount_1 = null;
        decimal? _MinTransAmount_2 = null;
        decimal? _MaxTransAmount_1 = null;
        decimal? _MaxTransAmount_2 = null;
        int? _CustomerBankAccountFK_1 = null;
        int? _CustomerBankAccountFK_2 = null;
        bool? _IsAggregatorCharge_1 = null;
        bool? _IsAggregatorCharge_2 = null;
        #if REPEAT // built in ProcessingFeePayroll.Generated.cs
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? PayrollPaymentInstructionFK_1 { get { return _PayrollPaymentInstructionFK_1; } set { _PayrollPaymentInstructionFK_1 = value; } }
        public decimal? ProcessingFeePercent_1 { get { return _ProcessingFeePercent_1; } set { _ProcessingFeePercent_1 = value; } }
        public decimal? ProcessingFeeMinAmount_1 { get { return _ProcessingFeeMinAmount_1; } set { _ProcessingFeeMinAmount_1 = value; } }
        public decimal? ProcessingFeeFixedAmount_1 { get { return _ProcessingFeeFixedAmount_1; } set { _ProcessingFeeFixedAmount_1 = value; } }
        public decimal? ProcessingFeeMaxAmount_1 { get { return _ProcessingFeeMaxAmount_1; } set { _ProcessingFeeMaxAmount_1 = value; } }
        public decimal? MinTransAmount_1 { get { return _MinTransAmount_1; } set { _MinTransAmount_1 = value; } }
        public decimal? MaxTransAmount_1 { get { return _MaxTransAmount_1; } set { _MaxTransAmount_1 = value; } }
        public int? CustomerBankAccountFK_1 { get { return _CustomerBankAccountFK_1; } set { _CustomerBankAccountFK_1 = value; } }
        public bool? IsAggregatorCharge_1 { get { return _IsAggregatorCharge_1; } set { _IsAggregatorCharge_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? PayrollPaymentInstructionFK_2 { get { return _PayrollPaymentInstructionFK_2; } set { _PayrollPaymentInstructionFK_2 = value; } }
        public decimal? ProcessingFeePercent_2 { get { return _ProcessingFeePercent_2; } set { _ProcessingFeePercent_2 = value; } }
        public decimal? ProcessingFeeMinAmount_2 { get { return _ProcessingFeeMinAmount_2; } set { _ProcessingFeeMinAmount_2 = value; } }
        public decimal? ProcessingFeeFixedAmount_2 { get { return _ProcessingFeeFixedAmount_2; } set { _ProcessingFeeFixedAmount_2 = value; } }
        public decimal? ProcessingFeeMaxAmount_2 { get { return _ProcessingFeeMaxAmount_2; } set { _ProcessingFeeMaxAmount_2 = value; } }
        public decimal? MinTransAmount_2 { get { return _MinTransAmount_2; } set { _MinTransAmount_2 = value; } }
        public decimal? MaxTransAmount_2 { get { return _MaxTransAmount_2; } set { _MaxTransAmount_2 = value; } }
        public int? CustomerBankAccountFK_2 { get { return _CustomerBankAccountFK_2; } set { _CustomerBankAccountFK_2 = value; } }
        public bool? IsAggregatorCharge_2 { get { return _IsAggregatorCharge_2; } set { _IsAggregatorCharge_2 = value; } }
        public string Search()
        {
            return "EXEC " + SysDataSP + " 'PatchLinkType_ProcessingFeePayroll_SEL_Search',"
              + "@pLinkType=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
              + ",@pLinkSessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
              + ((EntryID_1 == null) ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
              + ((EntryID_2 == null) ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
              + ((PayrollPaymentInstructionFK_1 == null) ? "" : ",@PayrollPaymentInstructionFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PayrollPaymentInstructionFK_1.ToString(), true))
              + ((PayrollPaymentInstructionFK_2 == null) ? "" : ",@PayrollPaymentInstructionFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PayrollPaymentInstructionFK_2.ToString(), true))
              + ((ProcessingFeePercent_1 == null) ? "" : ",@ProcessingFeePercent_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((ProcessingFeePercent_2 == null) ? "" : ",@ProcessingFeePercent_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((ProcessingFeeMinAmount_1 == null) ? "" : ",@ProcessingFeeMinAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((ProcessingFeeMinAmount_2 == null) ? "" : ",@ProcessingFeeMinAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((ProcessingFeeFixedAmount_1 == null) ? "" : ",@ProcessingFeeFixedAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((ProcessingFeeFixedAmount_2 == null) ? "" : ",@ProcessingFeeFixedAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((ProcessingFeeMaxAmount_1 == null) ? "" : ",@ProcessingFeeMaxAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((ProcessingFeeMaxAmount_2 == null) ? "" : ",@ProcessingFeeMaxAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((MinTransAmount_1 == null) ? "" : ",@MinTransAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(MinTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((MinTransAmount_2 == null) ? "" : ",@MinTransAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(MinTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((MaxTransAmount_1 == null) ? "" : ",@MaxTransAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(MaxTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((MaxTransAmount_2 == null) ? "" : ",@MaxTransAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(MaxTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
              + ((CustomerBankAccountFK_1 == null) ? "" : ",@CustomerBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
              + ((CustomerBankAccountFK_2 == null) ? "" : ",@CustomerBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
              + ((IsAggregatorCharge_1 == null) ? "" : ",@IsAggregatorCharge_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsAggregatorCharge_1.ToString(), true))
              + ((IsAggregatorCharge_2 == null) ? "" : ",@IsAggregatorCharge_2=" + ErpWeb.Services.MyCode.Utils.valNull(IsAggregatorCharge_2.ToString(), true))
            ;
        }
        #endif
    }
}
