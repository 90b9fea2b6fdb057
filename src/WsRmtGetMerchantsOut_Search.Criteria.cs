using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    #region WsRmtGetMerchantsOut_Search
    public partial class WsRmtGetMerchantsOut_Search
    {
        #region Metadata

        /* System */
        [Display(Name = @"EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"WsRmtGetMerchantsHdrFK")]
        public Nullable<int> WsRmtGetMerchantsHdrFK_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = @"merchantId")]
        public string merchantId_1 { get; set; }
        [Display(Name = @"merchantStatus")]
        [MaxLength(500)]
        public string merchantStatus_1 { get; set; }
        [Display(Name = @"merchantName")]
        [MaxLength(250)]
        public string merchantName_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = @"merchantCat")]
        public string merchantCat_1 { get; set; }
        [Display(Name = @"dateAdded")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> dateAdded_1 { get; set; }
        [Display(Name = @"responseId")]
        [MaxLength(500)]
        public string responseId_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = @"responseCode")]
        public string responseCode_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = @"status")]
        public string status_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = @"responseDescription")]
        public string responseDescription_1 { get; set; }
        [Display(Name = @"EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "WsRmtGetMerchantsHdrFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = @"WsRmtGetMerchantsHdrFK")]
        public Nullable<int> WsRmtGetMerchantsHdrFK_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = @"merchantId")]
        public string merchantId_2 { get; set; }
        [Display(Name = @"merchantStatus")]
        [MaxLength(500)]
        public string merchantStatus_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = @"merchantName")]
        public string merchantName_2 { get; set; }
        [Display(Name = @"merchantCat")]
        [MaxLength(500)]
        public string merchantCat_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "dateAdded_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = @"dateAdded")]
        public Nullable<System.DateTime> dateAdded_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = @"responseId")]
        public string responseId_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = @"responseCode")]
        public string responseCode_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = @"status")]
        public string status_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = @"responseDescription")]
        public string responseDescription_2 { get; set; }

        /* Query */
        #if REPEAT // built in WsRmtGetMerchantsOut_Search.cs
        public string SysDataSP { private get; set; } = Constants.SYSDATA_DENTIST;
        #endif

        #endregion

        #region Search
        #if REPEAT // built in WsRmtGetMerchantsOut_Search.cs
        public string Search()
        {
            return " exec " + SysDataSP
                + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
                + " ,@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
                + (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (WsRmtGetMerchantsHdrFK_1 == null ? "" : ",@WsRmtGetMerchantsHdrFK_1=" + MyCode.Utils.valNull(WsRmtGetMerchantsHdrFK_1.ToString(), true))
                + (WsRmtGetMerchantsHdrFK_2 == null ? "" : ",@WsRmtGetMerchantsHdrFK_2=" + MyCode.Utils.valNull(WsRmtGetMerchantsHdrFK_2.ToString(), true))
                + (merchantId_1 == null ? "" : " ,@merchantId_1=" + MyCode.Utils.valNull(merchantId_1, false))
                + (merchantStatus_1 == null ? "" : " ,@merchantStatus_1=" + MyCode.Utils.valNull(merchantStatus_1, false))
                + (merchantName_1 == null ? "" : " ,@merchantName_1=" + MyCode.Utils.valNull(merchantName_1, false))
                + (merchantCat_1 == null ? "" : " ,@merchantCat_1=" + MyCode.Utils.valNull(merchantCat_1, false))
                + (dateAdded_1 == null ? "" : ",@dateAdded_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(dateAdded_1)))
                + (dateAdded_2 == null ? "" : ",@dateAdded_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(dateAdded_2)))
                + (responseId_1 == null ? "" : " ,@responseId_1=" + MyCode.Utils.valNull(responseId_1, false))
                + (responseCode_1 == null ? "" : " ,@responseCode_1=" + MyCode.Utils.valNull(responseCode_1, false))
                + (status_1 == null ? "" : " ,@status_1=" + MyCode.Utils.valNull(status_1, false))
                + (responseDescription_1 == null ? "" : " ,@responseDescription_1=" + MyCode.Utils.valNull(responseDescription_1, false));
        }
        #endif
        #endregion
    }
    #endregion
}
