using A;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtGetMerchantsIn_Search
    {
        public WsRmtGetMerchantsIn_Search() { }

        #region prperties
        #if REPEAT // built in WsRmtGetMerchantsIn.cs
        string _SysDataSP = OTWB.B(994081);
        #endif
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtGetMerchantsHdrFK")]
        public int? WsRmtGetMerchantsHdrFK_1 { get; set; }

        [Display(Name = "DatePosted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePosted_1 { get; set; }

        [Display(Name = "TransactionId")]
        [MaxLength(50)]
        public string TransactionId_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MerchantFK")]
        public int? MerchantFK_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtGetMerchantsHdrFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "WsRmtGetMerchantsHdrFK")]
        public int? WsRmtGetMerchantsHdrFK_2 { get; set; }

        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DatePosted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DatePosted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePosted_2 { get; set; }

        [Display(Name = "TransactionId")]
        [MaxLength(50)]
        public string TransactionId_2 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MerchantFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "MerchantFK")]
        public int? MerchantFK_2 { get; set; }
        #endregion prperties

        #region special methods
        public string Search()
        {
            return
                OTWB.B(5722) + SysDataSP +
                OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +
                OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
                (!EntryID_1.HasValue ? OTWB.B(1525) : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString())) +
                (!EntryID_2.HasValue ? OTWB.B(1525) : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString())) +
                (!WsRmtGetMerchantsHdrFK_1.HasValue ? OTWB.B(1525) : OTWB.B(994132) + Utils.valNull(WsRmtGetMerchantsHdrFK_1.ToString())) +
                (!WsRmtGetMerchantsHdrFK_2.HasValue ? OTWB.B(1525) : OTWB.B(994193) + Utils.valNull(WsRmtGetMerchantsHdrFK_2.ToString())) +
                (!DatePosted_1.HasValue ? OTWB.B(1525) : OTWB.B(591996) + Utils.valNull(Utils.ToDateString(DatePosted_1))) +
                (!DatePosted_2.HasValue ? OTWB.B(1525) : OTWB.B(592033) + Utils.valNull(Utils.ToDateString(DatePosted_2))) +
                (TransactionId_1 == null ? OTWB.B(1525) : OTWB.B(980315) + Utils.valNull(TransactionId_1, false)) +
                (!MerchantFK_1.HasValue ? OTWB.B(1525) : OTWB.B(982216) + Utils.valNull(MerchantFK_1.ToString())) +
                (!MerchantFK_2.HasValue ? OTWB.B(1525) : OTWB.B(982253) + Utils.valNull(MerchantFK_2.ToString()))
                ;

        }

        #endregion special methods
    }
}
