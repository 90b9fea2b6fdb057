using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobBandwidth_Search
    {

        string _sysDataSP = "erp_Search_Job_Bandwidth";
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }


        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        public int? JobFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EquipmentFK")]
        public int? EquipmentFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ServiceProviderFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ServiceProviderFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public decimal? Amount_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        public DateTime? TransDate_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Reference")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string Reference_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string Notes_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "BandWidthCapacityMB")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BandWidthCapacityMB_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "DataLimitGB")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DataLimitGB_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CostAllocation")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CostAllocation_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ItemCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ItemCount_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        public int? JobFK_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        public int? NoncorporateFK_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EquipmentFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EquipmentFK")]
        public int? EquipmentFK_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLocationFK")]
        public int? AddressLocationFK_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ServiceProviderFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ServiceProviderFK")]
        public int? ServiceProviderFK_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        public DateTime? TransDate_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Reference")]
        public string Reference_2 { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "BandWidthCapacityMB")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BandWidthCapacityMB_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BandWidthCapacityMB_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "DataLimitGB")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DataLimitGB_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DataLimitGB_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CostAllocation")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CostAllocation_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ItemCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ItemCount_2 { get; set; }

        #if REPEAT // built in JobBandwidth_.cs
        public string Search()
        {
            return (""
            + "exec " + SysDataSP
            + " @pSessionUser = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "10000007")
            + ", @pSession = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "10000007")
            + (EntryID_1 == null ? "" : ", @pEntryID1 = " + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ", @pEntryID2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + (JobFK_1 == null ? "" : ", @pJobFK1 = " + Utils.valNull(JobFK_1.ToString(), true))
            + (JobFK_2 == null ? "" : ", @pJobFK2 = " + Utils.valNull(JobFK_2.ToString(), true))
            + (NoncorporateFK_1 == null ? "" : ", @pNoncorporateFK1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true))
            + (NoncorporateFK_2 == null ? "" : ", @pNoncorporateFK2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true))
            + (EquipmentFK_1 == null ? "" : ", @pEquipmentFK1 = " + Utils.valNull(EquipmentFK_1.ToString(), true))
            + (EquipmentFK_2 == null ? "" : ", @pEquipmentFK2 = " + Utils.valNull(EquipmentFK_2.ToString(), true))
            + (AddressLocationFK_1 == null ? "" : ", @pAddressLocationFK1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true))
            + (AddressLocationFK_2 == null ? "" : ", @pAddressLocationFK2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true))
            + (ServiceProviderFK_1 == null ? "" : ", @pServiceProviderFK1 = " + Utils.valNull(ServiceProviderFK_1.ToString(), true))
            + (ServiceProviderFK_2 == null ? "" : ", @pServiceProviderFK2 = " + Utils.valNull(ServiceProviderFK_2.ToString(), true))
            + (Amount_1 == null ? "" : ", @pAmount1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (Amount_2 == null ? "" : ", @pAmount2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (CurrencyFK_1 == null ? "" : ", @pCurrencyFK1 = " + Utils.valNull(CurrencyFK_1.ToString(), true))
            + (CurrencyFK_2 == null ? "" : ", @pCurrencyFK2 = " + Utils.valNull(CurrencyFK_2.ToString(), true))
            + (TransDate_1 == null ? "" : ", @pTransDate1 = " + Utils.valNull(Utils.ToDateString(TransDate_1)))
            + (TransDate_2 == null ? "" : ", @pTransDate2 = " + Utils.valNull(Utils.ToDateString(TransDate_2)))
            + (Reference_1 == null ? "" : ", @pReference1 = " + Utils.valNull(Reference_1, false))
            + (Notes_1 == null ? "" : ", @pNotes1 = " + Utils.valNull(Notes_1, false))
            + (BandWidthCapacityMB_1 == null ? "" : ", @pBandWidthCapacityMB1 = " + Utils.valNull(BandWidthCapacityMB_1.ToString(), true))
            + (BandWidthCapacityMB_2 == null ? "" : ", @pBandWidthCapacityMB2 = " + Utils.valNull(BandWidthCapacityMB_2.ToString(), true))
            + (DataLimitGB_1 == null ? "" : ", @pDataLimitGB1 = " + Utils.valNull(DataLimitGB_1.ToString(), true))
            + (DataLimitGB_2 == null ? "" : ", @pDataLimitGB2 = " + Utils.valNull(DataLimitGB_2.ToString(), true))
            + (CostAllocation_1 == null ? "" : ", @pCostAllocation1 = " + Utils.valNull(CostAllocation_1.ToString(), true))
            + (CostAllocation_2 == null ? "" : ", @pCostAllocation2 = " + Utils.valNull(CostAllocation_2.ToString(), true))
            + (ItemCount_1 == null ? "" : ", @pItemCount1 = " + Utils.valNull(ItemCount_1.ToString(), true))
            + (ItemCount_2 == null ? "" : ", @pItemCount2 = " + Utils.valNull(ItemCount_2.ToString(), true))
            );
        }
        #endif
    }
}
