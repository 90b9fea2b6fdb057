namespace ErpWeb.Services.Models
{
	using System;

	using System.ComponentModel.DataAnnotations;
	using static Common;
	using MyCode;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ShipmentTracking_Search
	{
		#region Properties

		private string SysDataSP_1 = A.OTWB.B(591204);

        #region single

        [Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ShipmentFK")]
		public int? ShipmentFK_1 { get; set; }

		[Display(Name = "AddressLocationFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressLocationFK_1 { get; set; }

		[DataTypeAttribute(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateArrived")]
		public DateTime? DateArrived_1 { get; set; }

		[Display(Name = "DateLeft")]
		[DataTypeAttribute(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateLeft_1 { get; set; }


		#endregion

		#region range

		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ShipmentFK")]
		[GenericCompare(CompareToPropertyName = "ShipmentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ShipmentFK_2 { get; set; }

		[Display(Name = "AddressLocationFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressLocationFK_2 { get; set; }

		[Display(Name = "DateArrived")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateArrived_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataTypeAttribute(DataType.Date)]
        public DateTime? DateArrived_2 { get; set; }
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataTypeAttribute(DataType.Date)]
		[Display(Name = "DateLeft")]
        [GenericCompare(CompareToPropertyName = "DateLeft_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateLeft_2 { get; set; }

        #endregion
        #endregion
        #region MethodSPs
        public string SysDataSP { private get => SysDataSP_1; set => SysDataSP_1 = value; }
        #if REPEAT // built in ShipmentTracking_Search.cs
        public string Search()
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
				(!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
				+ (!ShipmentFK_1.HasValue ? "" : A.OTWB.B(587024) + Utils.valNull(ShipmentFK_1.ToString(), true))
				+ (!ShipmentFK_2.HasValue ? "" : A.OTWB.B(587061) + Utils.valNull(ShipmentFK_2.ToString(), true))
				+ (!AddressLocationFK_1.HasValue ? "" : A.OTWB.B(243792) + Utils.valNull(AddressLocationFK_1.ToString(), true))
				+ (!AddressLocationFK_2.HasValue ? "" : A.OTWB.B(243843) + Utils.valNull(AddressLocationFK_2.ToString(), true))
				+ (!DateArrived_1.HasValue ? "" : A.OTWB.B(591249) + Utils.valNull(Utils.ToDateString(DateArrived_1)))
				+ (!DateArrived_2.HasValue ? "" : A.OTWB.B(591288) + Utils.valNull(Utils.ToDateString(DateArrived_2)))
				+ (!DateLeft_1.HasValue ? "" : A.OTWB.B(350657) + Utils.valNull(Utils.ToDateString(DateLeft_1)))
				+ (!DateLeft_2.HasValue ? "" : A.OTWB.B(350690) + Utils.valNull(Utils.ToDateString(DateLeft_2)))
				;
		}
        #endif
		#endregion
	}
}
