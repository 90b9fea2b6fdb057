using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    #region "Used In Search"
	public partial class PickupDetails_Search
    {
        private string _sysDataSP= "Pr_PickupDetails_Search";
        #region Constructors
		#if REPEAT // built in PickupDetails_Search.cs
		public PickupDetails_Search() {}
		#endif

        #endregion



        #region Properties Declaration
        private int? _EntryID_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get{return _EntryID_1;}
            set{_EntryID_1 = value;}
        }
        private int? _PickupRequestScheduleFK_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PickupRequestScheduleFK")]
        public int? PickupRequestScheduleFK_1
        {
            get{return _PickupRequestScheduleFK_1;}
            set{_PickupRequestScheduleFK_1 = value;}
        }
        private int? _PackageTypeFK_1;
        [Display(Name = "PackageTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PackageTypeFK_1
        {
            get{return _PackageTypeFK_1;}
            set{_PackageTypeFK_1 = value;}
        }
        private int? _ReceiverFK_1;
        [Display(Name = "ReceiverFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReceiverFK_1
        {
            get{return _ReceiverFK_1;}
            set{_ReceiverFK_1 = value;}
        }
        private string _QrCode_1;
        [MaxLength(150)]
        [Display(Name = "QrCode")]
        public string QrCode_1
        {
            get{return _QrCode_1;}
            set{_QrCode_1 = value;}
        }
        private decimal? _DeliveryFee_1;
        [DataType(DataType.Currency)]
        [Display(Name = "DeliveryFee")]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        public decimal? DeliveryFee_1
        {
            get{return _DeliveryFee_1;}
            set{_DeliveryFee_1 = value;}
        }
        private int? _IcePaymentFK_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IcePaymentFK")]
        public int? IcePaymentFK_1
        {
            get{return _IcePaymentFK_1;}
            set{_IcePaymentFK_1 = value;}
        }
        private string _SenderReference_1;
        [MaxLength(150)]
        [Display(Name = "SenderReference")]
        public string SenderReference_1
        {
            get{return _SenderReference_1;}
            set{_SenderReference_1 = value;}
        }
        private string _Notes_1;
        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get{return _Notes_1;}
            set{_Notes_1 = value;}
        }
        private DateTime? _ExpectedDeliveryDate_1;
        [DataType(DataType.Date)]
        [Display(Name = "ExpectedDeliveryDate")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? ExpectedDeliveryDate_1
        {
            get{return _ExpectedDeliveryDate_1;}
            set{_ExpectedDeliveryDate_1 = value;}
        }
        private int? _DeliveryScheduleFK_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DeliveryScheduleFK")]
        public int? DeliveryScheduleFK_1
        {
            get{return _DeliveryScheduleFK_1;}
            set{_DeliveryScheduleFK_1 = value;}
        }
        private int? _EntryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
       OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get{return _EntryID_2;}
            set{_EntryID_2 = value;}
        }
        private int? _PickupRequestScheduleFK_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PickupRequestScheduleFK_1",
       OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PickupRequestScheduleFK")]
        public int? PickupRequestScheduleFK_2
        {
            get{return _PickupRequestScheduleFK_2;}
            set{_PickupRequestScheduleFK_2 = value;}
        }
        private int? _PackageTypeFK_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PackageTypeFK_1",
       OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PackageTypeFK")]
        public int? PackageTypeFK_2
        {
            get{return _PackageTypeFK_2;}
            set{_PackageTypeFK_2 = value;}
        }
        private int? _ReceiverFK_2;
        [Display(Name = "ReceiverFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReceiverFK_1",
       OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ReceiverFK_2
        {
            get{return _ReceiverFK_2;}
            set{_ReceiverFK_2 = value;}
        }
        private string _QrCode_2;
        [Display(Name = "QrCode")]
        [MaxLength(150)]
        public string QrCode_2
        {
            get{return _QrCode_2;}
            set{_QrCode_2 = value;}
        }
        private decimal? _DeliveryFee_2;
        [Display(Name = "DeliveryFee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName = "DeliveryFee_1",
       OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? DeliveryFee_2
        {
            get{return _DeliveryFee_2;}
            set{_DeliveryFee_2 = value;}
        }
        private int? _IcePaymentFK_2;
        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1",
       OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IcePaymentFK_2
        {
            get{return _IcePaymentFK_2;}
            set{_IcePaymentFK_2 = value;}
        }
        private string _SenderReference_2;
        [Display(Name = "SenderReference")]
        [MaxLength(150)]
        public string SenderReference_2
        {
            get{return _SenderReference_2;}
            set{_SenderReference_2 = value;}
        }
        private string _Notes_2;
        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get{return _Notes_2;}
            set{_Notes_2 = value;}
        }
        private DateTime? _ExpectedDeliveryDate_2;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [GenericCompare(CompareToPropertyName = "ExpectedDeliveryDate_1",
       OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ExpectedDeliveryDate")]
        public DateTime? ExpectedDeliveryDate_2
        {
            get{return _ExpectedDeliveryDate_2;}
            set{_ExpectedDeliveryDate_2 = value;}
        }
        private int? _DeliveryScheduleFK_2;
        [Display(Name = "DeliveryScheduleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DeliveryScheduleFK_1",
       OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DeliveryScheduleFK_2
        {
            get{return _DeliveryScheduleFK_2;}
            set{_DeliveryScheduleFK_2 = value;}
        }

        #endregion

        #if REPEAT // built in PickupDetails_Search.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP= value; } }
        #endif

        public string Search()
        {
            return
                "Exec " + SysDataSP + "" +
                MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "" +
                        MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +
                (EntryID_1.HasValue==false?"":"Res_EntryID_1 " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2.HasValue==false?"":"Res_EntryID_2 " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (PickupRequestScheduleFK_1.HasValue==false?"":"Res_PickupRequestScheduleFK_1 " + MyCode.Utils.valNull(PickupRequestScheduleFK_1.ToString(), true)) +
                (PickupRequestScheduleFK_2.HasValue==false?"":"Res_PickupRequestScheduleFK_2 " + MyCode.Utils.valNull(PickupRequestScheduleFK_2.ToString(), true)) +
                (PackageTypeFK_1.HasValue==false?"":"Res_PackageTypeFK_1 " + MyCode.Utils.valNull(PackageTypeFK_1.ToString(), true)) +
                (PackageTypeFK_2.HasValue==false?"":"Res_PackageTypeFK_2 " + MyCode.Utils.valNull(PackageTypeFK_2.ToString(), true)) +
                (ReceiverFK_1.HasValue==false?"":"Res_ReceiverFK_1 " + MyCode.Utils.valNull(ReceiverFK_1.ToString(), true)) +
                (ReceiverFK_2.HasValue==false?"":"Res_ReceiverFK_2 " + MyCode.Utils.valNull(ReceiverFK_2.ToString(), true)) +
                (QrCode_1==null?"":"Res_QrCode_1 " + MyCode.Utils.valNull(QrCode_1, false)) +
                (DeliveryFee_1.HasValue==false?"":"Res_DeliveryFee_1 " + MyCode.Utils.valNull(DeliveryFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (DeliveryFee_2.HasValue==false?"":"Res_DeliveryFee_2 " + MyCode.Utils.valNull(DeliveryFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (IcePaymentFK_1.HasValue==false?"":"Res_IcePaymentFK_1 " + MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true)) +
                (IcePaymentFK_2.HasValue==false?"":"Res_IcePaymentFK_2 " + MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true)) +
                (SenderReference_1==null?"":"Res_SenderReference_1 " + MyCode.Utils.valNull(SenderReference_1, false)) +
                (Notes_1==null?"":"Res_Notes_1 " + MyCode.Utils.valNull(Notes_1, false)) +
                (ExpectedDeliveryDate_1.HasValue==false?"":"Res_ExpectedDeliveryDate_1 " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ExpectedDeliveryDate_1))) +
                (ExpectedDeliveryDate_2.HasValue==false?"":"Res_ExpectedDeliveryDate_2 " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.ExpectedDeliveryDate_2))) +
                (DeliveryScheduleFK_1.HasValue==false?"":"Res_DeliveryScheduleFK_1 " + MyCode.Utils.valNull(DeliveryScheduleFK_1.ToString(), true)) +
                (DeliveryScheduleFK_2.HasValue==false?"":"Res_DeliveryScheduleFK_2 " + MyCode.Utils.valNull(DeliveryScheduleFK_2.ToString(), true));
        }
    }
    #endregion
}
