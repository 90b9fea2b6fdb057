using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class Sparepart_Search
	{
#region Properties
		private int? _EntryID_1;
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get => this._EntryID_1; set => this._EntryID_1 = value; }

		private string _SparepartName_1;
		[Display(Name = "SparepartName")]
		[MaxLength(800)]
		public string SparepartName_1 { get => this._SparepartName_1; set => this._SparepartName_1 = value; }

		private int? _ColorFK_1;
		[Display(Name = "ColorFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ColorFK_1 { get => this._ColorFK_1; set => this._ColorFK_1 = value; }

		private int? _ItemSizeFK_1;
		[Display(Name = "ItemSizeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ItemSizeFK_1 { get => this._ItemSizeFK_1; set => this._ItemSizeFK_1 = value; }

		private int? _Weight_1;
		[Display(Name = "Weight")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Weight_1 { get => this._Weight_1; set => this._Weight_1 = value; }

		private short? _YearOfManufacture_1;
		[Display(Name = "YearOfManufacture")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public short? YearOfManufacture_1 { get => this._YearOfManufacture_1; set => this._YearOfManufacture_1 = value; }

		private string _Reference_1;
		[Display(Name = "Reference")]
		[MaxLength(150)]
		public string Reference_1 { get => this._Reference_1; set => this._Reference_1 = value; }

		private string _Notes_1;
		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes_1 { get => this._Notes_1; set => this._Notes_1 = value; }

		private int? _ParentFK_1;
		[Display(Name = "ParentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK_1 { get => this._ParentFK_1; set => this._ParentFK_1 = value; }

		private int? _VehicleModelFK_1;
		[Display(Name = "VehicleModelFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleModelFK_1 { get => this._VehicleModelFK_1; set => this._VehicleModelFK_1 = value; }

		private int? _EntryID_2;
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get => this._EntryID_2; set => this._EntryID_2 = value; }

		private string _SparepartName_2;
		[Display(Name = "SparepartName")]
		[MaxLength(800)]
		public string SparepartName_2 { get => this._SparepartName_2; set => this._SparepartName_2 = value; }

		private int? _ColorFK_2;
		[Display(Name = "ColorFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ColorFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ColorFK_2 { get => this._ColorFK_2; set => this._ColorFK_2 = value; }

		private int? _ItemSizeFK_2;
		[Display(Name = "ItemSizeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ItemSizeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ItemSizeFK_2 { get => this._ItemSizeFK_2; set => this._ItemSizeFK_2 = value; }

		private int? _Weight_2;
		[Display(Name = "Weight")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Weight_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? Weight_2 { get => this._Weight_2; set => this._Weight_2 = value; }

		private short? _YearOfManufacture_2;
		[Display(Name = "YearOfManufacture")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "YearOfManufacture_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public short? YearOfManufacture_2 { get => this._YearOfManufacture_2; set => this._YearOfManufacture_2 = value; }

		private string _Reference_2;
		[Display(Name = "Reference")]
		[MaxLength(150)]
		public string Reference_2 { get => this._Reference_2; set => this._Reference_2 = value; }

		private string _Notes_2;
		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes_2 { get => this._Notes_2; set => this._Notes_2 = value; }

		private int? _ParentFK_2;
		[Display(Name = "ParentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ParentFK_2 { get => this._ParentFK_2; set => this._ParentFK_2 = value; }

		private int? _VehicleModelFK_2;
		[Display(Name = "VehicleModelFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleModelFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VehicleModelFK_2 { get => this._VehicleModelFK_2; set => this._VehicleModelFK_2 = value; }

		#if REPEAT // built in Sparepart_Search.cs (its field _sysDataSP)
		private string _SysDataSP = SysQueryWebBLEx.SP_NAME_SEARCH_Spares;
		public string SysDataSP { private get { return _SysDataSP; } set { this._SysDataSP = value; } }
		#endif
#endregion

		public string Search()
		{
			var sb = "EXEC " + SysDataSP;
			sb += " @EntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'";
			sb += ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'";
			sb += EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true);
			sb += EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true);
			sb += SparepartName_1 == null ? "" : ", @SparepartName_1=" + Utils.valNull(SparepartName_1, false);
			sb += ColorFK_1 == null ? "" : ", @ColorFK_1=" + Utils.valNull(ColorFK_1.ToString(), true);
			sb += ColorFK_2 == null ? "" : ", @ColorFK_2=" + Utils.valNull(ColorFK_2.ToString(), true);
			sb += ItemSizeFK_1 == null ? "" : ", @ItemSizeFK_1=" + Utils.valNull(ItemSizeFK_1.ToString(), true);
			sb += ItemSizeFK_2 == null ? "" : ", @ItemSizeFK_2=" + Utils.valNull(ItemSizeFK_2.ToString(), true);
			sb += Weight_1 == null ? "" : ", @Weight_1=" + Utils.valNull(Weight_1.ToString(), true);
			sb += Weight_2 == null ? "" : ", @Weight_2=" + Utils.valNull(Weight_2.ToString(), true);
			sb += YearOfManufacture_1 == null ? "" : ", @YearOfManufacture_1=" + Utils.valNull(YearOfManufacture_1.ToString(), true);
			sb += YearOfManufacture_2 == null ? "" : ", @YearOfManufacture_2=" + Utils.valNull(YearOfManufacture_2.ToString(), true);
			sb += Reference_1 == null ? "" : ", @Reference_1=" + Utils.valNull(Reference_1, false);
			sb += Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false);
			sb += ParentFK_1 == null ? "" : ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true);
			sb += ParentFK_2 == null ? "" : ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true);
			sb += VehicleModelFK_1 == null ? "" : ", @VehicleModelFK_1=" + Utils.valNull(VehicleModelFK_1.ToString(), true);
			sb += VehicleModelFK_2 == null ? "" : ", @VehicleModelFK_2=" + Utils.valNull(VehicleModelFK_2.ToString(), true);

			return sb;
		}

	}
}
