using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #region Model
    /// <summary>
    /// WhtOnContract,Deduct withholding tax when the employees are paying a tax. Paying a final tax is not required to declare a withholding tax
    /// </summary>
    [Table(name: "tbWhtOnContract", Schema = "dbo")] // Tag with tablename
    public partial class WhtOnContract
    {


        public string _ModelName { get { return "WhtOnContract"; } }
        public string _TableName { get { return "tbWhtOnContract"; } }
        public string _SelectSQL { get { return @"SELECT * FROM ZalriDor.dbo.tbWhtOnContract WHERE 1=1"; } }
      

        #region Display Methods


        
        public override String ToString()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\"", "").Replace("'", "").Replace("\t", "");
        }


        /// <summary>
        /// Outputs the member variable in the same format as QueryString.Create does 
        /// </summary>
        /// <returns>String</returns>
        public string ToStringUrlParameters(bool withParents=false)
        {
            return ("{" + 
                "\"" + "EntryID" + "\":\"" + (EntryID >= 1 ? EntryID.ToString() + "\"," : "\",") +
                 
                // 1. Foreign Keys
                (WhtDeductionFK >= 1 ? "\"WhtDeductionFK\":\"" + (withParents == false? WhtDeductionFK.ToString() + "\"," : WhtDeductionWhtDeductionFK.ToStringUrlParameters(withParents) + ",") : "") +
                (ContractAwardedBy >= 1 ? "\"ContractAwardedBy\":\"" + (withParents == false? ContractAwardedBy.ToString() + "\"," : CustomerContractAwardedBy.ToStringUrlParameters(withParents) + ",") : "") +
                 
                // 2. Values
                "\"ContractName\":\"" + (string.IsNullOrEmpty(ContractName) ? "\"," : ContractName + "\",") +
                (ContractTypeFK >= 1 ? "\"ContractTypeFK\":\"" + (withParents == false? ContractTypeFK.ToString() + "\"," : ContractTypeContractTypeFK.ToStringUrlParameters(withParents) + ",") : "") +
                "\"ContractAmount\":\"" + (ContractAmount == null ? "\"," : ContractAmount.ToString() + "\",") +
                "\"ContractPayment\":\"" + (ContractPayment == 0 ? "\"," : ContractPayment.ToString() + "\",") +
                "\"WhtDeducted\":\"" + (WhtDeducted == null ? "\"," : WhtDeducted.ToString() + "\",") +
                "\"ContractStartDate\":\"" + ContractStartDate.ToString() + "\"," +
                "\"ContractEndDate\":\"" + (ContractEndDate == null ? "\"," : ContractEndDate.ToString() + "\",") +
                "\"CreatedBy\":\"" + (CreatedBy == null ? "\"," : CreatedBy.ToString() + "\",") +
                "\"CreatedOn\":\"" + (CreatedOn == null ? "\"," : CreatedOn.ToString() + "\",") +
                "\"UpdatedBy\":\"" + (UpdatedBy == null ? "\"," : UpdatedBy.ToString() + "\",") +
                "\"UpdatedOn\":\"" + (UpdatedOn == null ? "\"," : UpdatedOn.ToString() + "\",") +
                "\"IsDeleted\":\"" + IsDeleted.ToString() + "\"," +
                "\"SysRowVersion\":\"" + SysRowVersion.ToString() + "\"," +
                "\"SysRef\":\"" + (string.IsNullOrEmpty(SysRef) ? "\"" : SysRef + "\",") +
                "}");
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        #endregion



        #region Field Extension Methods - Getting FK Values

        [ForeignKey("WhtDeductionFK")]
        [InverseProperty("WhtOnContractWhtDeductionFKs")]
        public virtual WhtDeduction WhtDeductionWhtDeductionFK
        {
            get
            {
                return (WhtDeductionFK >= 1) ? _WhtDeductionWhtDeductionFK ?? (_WhtDeductionWhtDeductionFK = DTO.WhtDeduction_X("SELECT * FROM tbWhtDeduction WHERE EntryID=" + WhtDeductionFK.ToString()).FirstOrDefault()) : null;
            }
        }

        private WhtDeduction _WhtDeductionWhtDeductionFK;

        [ForeignKey("ContractAwardedBy")]
        [InverseProperty("WhtOnContractContractAwardedBys")]
        public virtual Customer CustomerContractAwardedBy
        {
            get
            {
                return (ContractAwardedBy >= 1) ? _CustomerContractAwardedBy ?? (_CustomerContractAwardedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + ContractAwardedBy.ToString()).FirstOrDefault()) : null;
            }
        }

        private Customer _CustomerContractAwardedBy;

        [ForeignKey("ContractTypeFK")]
        [InverseProperty("WhtOnContractContractTypeFKs")]
        public virtual ContractType ContractTypeContractTypeFK
        {
            get
            {
                return (ContractTypeFK >= 1) ? _ContractTypeContractTypeFK ?? (_ContractTypeContractTypeFK = DTO.ContractType_X("SELECT * FROM tbContractType WHERE EntryID=" + ContractTypeFK.ToString()).FirstOrDefault()) : null;
            }
        }

        private ContractType _ContractTypeContractTypeFK;
        #endregion Field Extension Methods

        #region Child Table CRUD
        #region You can modify these methods

        /// <summary>
        /// 1. Gets ALL
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @Action = 'SELECT" + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchRef=" + Utils.valNull(search) +  ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +  ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #region Do not copy/ modify these methods
        // 2. You can modify but should not be needed
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action='RowFirst" + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchRef=" + Utils.valNull(search) +  ",@AID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        //3. You can modify but should not be needed
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action='RowLast" + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchRef=" + Utils.valNull(search) +  ",@AID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        // 4. You can modify but should not be needed
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action='RowPrevious" + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchRef=" + Utils.valNull(search) +  ",@AID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        // 5. You can modify but should not be needed
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action='RowNext" + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchRef=" + Utils.valNull(search) +  ",@AID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #endregion
        public decimal? ContractAmount { get; set; }
        public int ContractAwardedBy { get; set; }
        public DateTime? ContractEndDate { get; set; }
        public string ContractName { get; set; }
        public decimal ContractPayment { get; set; }
        public string ContractRef { get; set; }
        public DateTime? ContractStartDate { get; set; }
        public int ContractTypeFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Description { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public decimal? WhtDeducted { get; set; }
        public int WhtDeductionFK { get; set; }
        public decimal? WhtOnContractAmount { get; set; }
        public decimal? ContractPercentage { get; set; }
    }
    #endregion

    #region Model Add-ons: Row Custom Methods

    /// <summary>
    /// This is a search object
    /// </summary>
    public partial class WhtOnContract_Search
    {
        #region Char Range Search Fields - Specified by user: For Search

        #if REPEAT // built in WhtOnContract_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif
        #endregion

        #region FK Search Fields - Specified by user: For Search

        #if REPEAT // built in WhtOnContract_Search.cs
        public int? WhtDeductionFK_1 { get; set; }
        public int? WhtDeductionFK_2 { get; set; }
        #endif
        #endregion

        #region FK Search Fields - Specified by user: For Search

        #if REPEAT // built in WhtOnContract_Search.cs
        public int? ContractAwardedBy_1 { get; set; }
        public int? ContractAwardedBy_2 { get; set; }
        #endif
        #endregion

        #region A Search Fields - Specified by user: For Search

        #if REPEAT // built in WhtOnContract_Search.cs
        public string ContractName_1 { get; set; }
        public string ContractName_2 { get; set; }
        #endif
        #endregion

        #region FK Search Fields - Specified by user: For Search

        #if REPEAT // built in WhtOnContract_Search.cs
        public int? ContractTypeFK_1 { get; set; }
        public int? ContractTypeFK_2 { get; set; }
        #endif
        #endregion

        #region Number and Decimal Search Fields - Specified by user: For Search

        #if REPEAT // built in WhtOnContract_Search.cs
        public decimal? ContractAmount_1 { get; set; }
        public decimal? ContractAmount_2 { get; set; }
        #endif
        #endregion

        #region Number and Decimal Search Fields - Specified by user: For Search

        #if REPEAT // built in WhtOnContract_Search.cs
        public decimal? ContractPayment_1 { get; set; }
        public decimal? ContractPayment_2 { get; set; }
        #endif
        #endregion

        #region Number and Decimal Search Fields - Specified by user: For Search

        #if REPEAT // built in WhtOnContract_Search.cs
        public decimal? WhtDeducted_1 { get; set; }
        public decimal? WhtDeducted_2 { get; set; }
        #endif
        #endregion

        #region Date Search Fields - Specified by user: For Search
    
        #if REPEAT // built in WhtOnContract_Search.cs
        public DateTime? ContractStartDate_1 { get; set; }
        public DateTime? ContractStartDate_2 { get; set; }
        #endif
        #endregion

        #region Date Search Fields - Specified by user: For Search
    
        #if REPEAT // built in WhtOnContract_Search.cs
        public DateTime? ContractEndDate_1 { get; set; }
        public DateTime? ContractEndDate_2 { get; set; }
        #endif
        #endregion

        #region Search

        /// <summary>
        /// Gets search results for the current Model
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + " @Action = 'Search',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))  + (EntryID_1 != null ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true ) : "") + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true )) + (WhtDeductionFK_1 == null ? "" : ",@WhtDeductionFK_1=" + Utils.valNull(WhtDeductionFK_1.ToString(), true )) + (WhtDeductionFK_2 == null ? "" : ",@WhtDeductionFK_2=" + Utils.valNull(WhtDeductionFK_2.ToString(), true )) + (ContractAwardedBy_1 == null ? "" : ",@ContractAwardedBy_1=" + Utils.valNull(ContractAwardedBy_1.ToString(), true )) + (ContractAwardedBy_2 == null ? "" : ",@ContractAwardedBy_2=" + Utils.valNull(ContractAwardedBy_2.ToString(), true )) + (ContractName_1 == null ? "" : ",@ContractName_1=" + Utils.valNull(ContractName_1)) + (ContractTypeFK_1 == null ? "" : ",@ContractTypeFK_1=" + Utils.valNull(ContractTypeFK_1.ToString(), true )) + (ContractTypeFK_2 == null ? "" : ",@ContractTypeFK_2=" + Utils.valNull(ContractTypeFK_2.ToString(), true )) + (ContractAmount_1 == null ? "" : ",@ContractAmount_1=" + Utils.valNull(ContractAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true )) + (ContractAmount_2 == null ? "" : ",@ContractAmount_2=" + Utils.valNull(ContractAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true )) + (ContractPayment_1 == null ? "" : ",@ContractPayment_1=" + Utils.valNull(ContractPayment_1?.ToString(CultureInfo.InvariantCulture) ?? "", true )) + (ContractPayment_2 == null ? "" : ",@ContractPayment_2=" + Utils.valNull(ContractPayment_2?.ToString(CultureInfo.InvariantCulture) ?? "", true )) + (WhtDeducted_1 == null ? "" : ",@WhtDeducted_1=" + Utils.valNull(WhtDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true )) + (WhtDeducted_2 == null ? "" : ",@WhtDeducted_2=" + Utils.valNull(WhtDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true )) + (ContractStartDate_1 == null ? "" : ",@ContractStartDate_1=" + Utils.valNull(Utils.ToDateString(ContractStartDate_1))) + (ContractStartDate_2 == null ? "" : ",@ContractStartDate_2=" + Utils.valNull(Utils.ToDateString(ContractStartDate_2))) + (ContractEndDate_1 == null ? "" : ",@ContractEndDate_1=" + Utils.valNull(Utils.ToDateString(ContractEndDate_1))) + (ContractEndDate_2 == null ? "" : ",@ContractEndDate_2=" + Utils.valNull(Utils.ToDateString(ContractEndDate_2)));
        }
        #endregion

    }
    #endregion
}
