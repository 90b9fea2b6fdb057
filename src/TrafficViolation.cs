using System.Linq;
using System;
#pragma warning disable IDE1006 // Naming Styles
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbTrafficViolation", Schema = "dbo")]
	public partial class TrafficViolation
	{
		static string _SysDataSP = "zSPSysTrafficViolation";
		#region core Properties

		public int EntryID { get; set; }
		public int VehicleFK { get; set; }
		public int? DriverFK { get; set; }
		public int VehicleOwnerFK { get; set; }
		public int ViolationTypeFK { get; set; }
		public DateTime ViolationDate { get; set; }
		public int? BookedBy { get; set; }
		public int? ReportedBy { get; set; }
		public int? BillDetailsFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public int? VehicleImageFK { get; set; }

		private Vehicle VehicleVehicle_V;
		private DrivingLicense DrivingLicenseDriverFK_V;
		private Customer CustomerVehicleOwnerFK_V;
		private ViolationType ViolationTypeViolationTypeFK_V;
		private Employee EmployeeBookedBy_V;
		private Customer CustomerReportedBy_V;
		private BillDetails BillDetailsBillDetailsFK_V;
		private VehicleImage VehicleImageVehicleImageFK_V;

		public string _ModelName { get { return "TrafficViolation"; } }
		public string _TableName { get { return "tbTrafficViolation"; } }
		public string _SelectSQL { get { return "Select * From vTrafficViolation"; } }

		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace(System.Environment.NewLine, ",").Replace(System.Environment.NewLine + System.Environment.NewLine, ",").Replace("&", ",");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(System.Environment.NewLine, ",").Replace(System.Environment.NewLine + System.Environment.NewLine, ",").Replace("\":", "\\\":").Replace("={", "=\\{").Replace("\"[", "\\\"[");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return Environment.NewLine
				+ $"EntryID={(EntryID < 1 ? " " : EntryID.ToString())}&"

				+ (VehicleFK < 1 ? "" : withParents ? ("VehicleFK={" + Environment.NewLine + VehicleVehicleFK.ToStringUrlParameters(withParents) + "}&") : ("VehicleFK=" + VehicleFK.ToString() + "&"))

				+ (!DriverFK.HasValue ? "" : withParents ? ("DriverFK={" + Environment.NewLine + DrivingLicenseDriverFK.ToStringUrlParameters(withParents) + "}&") : ("DriverFK=" + DriverFK.ToString() + "&"))

				+ (VehicleOwnerFK < 1 ? "" : withParents ? ("VehicleOwnerFK={" + Environment.NewLine + CustomerVehicleOwnerFK.ToStringUrlParameters(withParents) + "}&") : ("VehicleOwnerFK=" + VehicleOwnerFK.ToString() + "&"))

				+ (ViolationTypeFK < 1 ? "" : withParents ? ("ViolationTypeFK={" + Environment.NewLine + ViolationTypeViolationTypeFK.ToStringUrlParameters(withParents) + "}&") : ("ViolationTypeFK=" + ViolationTypeFK.ToString() + "&"))

				+ $"ViolationDate=" + ViolationDate.ToString() + "&"
				+ (!BookedBy.HasValue ? "" : withParents ? ("BookedBy={" + Environment.NewLine + EmployeeBookedBy.ToStringUrlParameters(withParents) + "}&") : ("BookedBy=" + BookedBy.ToString() + "&"))

				+ (!ReportedBy.HasValue ? "" : withParents ? ("ReportedBy={" + Environment.NewLine + CustomerReportedBy.ToStringUrlParameters(withParents) + "}&") : ("ReportedBy=" + ReportedBy.ToString() + "&"))

				+ (!BillDetailsFK.HasValue ? "" : withParents ? ("BillDetailsFK={" + Environment.NewLine + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "}&") : ("BillDetailsFK=" + BillDetailsFK.ToString() + "&"))

				+ (!CreatedBy.HasValue ? "CreatedBy=&" : ("CreatedBy=" + CreatedBy.ToString() + "&"))

				+ (!CreatedOn.HasValue ? "CreatedOn=&" : ("CreatedOn=" + CreatedOn.ToString() + "&"))

				+ (!UpdatedBy.HasValue ? "UpdatedBy=&" : ("UpdatedBy=" + UpdatedBy.ToString() + "&"))

				+ (!UpdatedOn.HasValue ? "UpdatedOn=&" : ("UpdatedOn=" + UpdatedOn.ToString() + "&"))

				+ $"IsDeleted=" + IsDeleted.ToString() + "&"
				+ $"SysRowVersion=" + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : ("SysRef=\"" + SysRef + "\"&"))

				+ (!VehicleImageFK.HasValue ? "" : withParents ? ("VehicleImageFK={" + Environment.NewLine + VehicleImageVehicleImageFK.ToStringUrlParameters(withParents) + "}&") : ("VehicleImageFK=" + VehicleImageFK.ToString() + "&"))

				+ "/*-----------------*/&";
		}

		public string ToStringUrl() =>
			ToStringUrlParameters(false).Replace(Environment.NewLine, "").Replace("/*-----------------*/&", "").Replace("&", "");

		[ForeignKey("VehicleFK")] [InverseProperty("TrafficViolationVehicleFKs")] public virtual Vehicle VehicleVehicleFK { get { return VehicleFK < 1 ? null : VehicleVehicle_V ?? (VehicleVehicle_V = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = " + VehicleFK.ToString()).FirstOrDefault()); } }
		[ForeignKey("DriverFK")] [InverseProperty("TrafficViolationDriverFKs")] public virtual DrivingLicense DrivingLicenseDriverFK { get { return !DriverFK.HasValue ? null : DrivingLicenseDriverFK_V ?? (DrivingLicenseDriverFK_V = DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE EntryID = " + DriverFK.ToString()).FirstOrDefault()); } }
		[ForeignKey("VehicleOwnerFK")] [InverseProperty("TrafficViolationVehicleOwnerFKs")] public virtual Customer CustomerVehicleOwnerFK { get { return VehicleOwnerFK < 1 ? null : CustomerVehicleOwnerFK_V ?? (CustomerVehicleOwnerFK_V = DTO.Customer_X("SELECT * FROM tbCustomer WHERE ID=" + VehicleOwnerFK.ToString()).FirstOrDefault()); } }
		[ForeignKey("ViolationTypeFK")] [InverseProperty("TrafficViolationViolationTypeFKs")] public virtual ViolationType ViolationTypeViolationTypeFK { get { return ViolationTypeFK < 1 ? null : ViolationTypeViolationTypeFK_V ?? (ViolationTypeViolationTypeFK_V = DTO.ViolationType_X("SELECT * FROM tbViolationType WHERE EntryID = " + ViolationTypeFK.ToString()).FirstOrDefault()); } }
		[ForeignKey("BookedBy")] [InverseProperty("TrafficViolationBookedBys")] public virtual Employee EmployeeBookedBy { get { return !BookedBy.HasValue ? null : EmployeeBookedBy_V ?? (EmployeeBookedBy_V = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + BookedBy.ToString()).FirstOrDefault()); } }
		[ForeignKey("ReportedBy")] [InverseProperty("TrafficViolationReportedBys")] public virtual Customer CustomerReportedBy { get { return !ReportedBy.HasValue ? null : CustomerReportedBy_V ?? (CustomerReportedBy_V = DTO.Customer_X("SELECT * FROM tbCustomer WHERE ID=" + ReportedBy.ToString()).FirstOrDefault()); } }
		[ForeignKey("BillDetailsFK")] [InverseProperty("TrafficViolationBillDetailsFKs")] public virtual BillDetails BillDetailsBillDetailsFK { get { return !BillDetailsFK.HasValue ? null : BillDetailsBillDetailsFK_V ?? (BillDetailsBillDetailsFK_V = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString()).FirstOrDefault()); } }

		[InverseProperty("TrafficViolationVehicleImageFKs")] [ForeignKey("VehicleImageFK")] public virtual VehicleImage VehicleImageVehicleImageFK { get { return !VehicleImageFK.HasValue ? null : VehicleImageVehicleImageFK_V ?? (VehicleImageVehicleImageFK_V = DTO.VehicleImage_X("SELECT * FROM tbVehicleImage WHERE EntryID = " + VehicleImageFK.ToString()).FirstOrDefault()); } }

		#endregion

		#region Data moethods

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
			"exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
			", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
			", @Search=" + Utils.valNull(search) +
			", @RetAttachmentCount=null, @RetSelect=1" +
			", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
			", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);

		public static string RowFirst(int id, string search = "") =>
															 $"exec {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search={Utils.valNull(search)}, @RetAttachmentCount=null, @RetSelect=1, @RowID = {id.ToString(CultureInfo.InvariantCulture)}";

		public static string RowLast(int id, string search = "") =>
															$"exec {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search={Utils.valNull(search)}, @RetAttachmentCount=null, @RetSelect=1, @RowLast = {id.ToString(CultureInfo.InvariantCulture)}";

		public static string RowPrevious(int id, string search = "") =>
															$"exec {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search={Utils.valNull(search)}, @RetAttachmentCount=null, @RetSelect=1, @RowPrevious = {id.ToString(CultureInfo.InvariantCulture)}";

		public static string RowNext(int id, string search = "") =>
															$"exec {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @Search={Utils.valNull(search)}, @RetAttachmentCount=null, @RetSelect=1, @RowNext = {id.ToString(CultureInfo.InvariantCulture)}";


		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<TrafficViolationAttachment>> TrafficViolationAttachmentTrafficViolationFKs(string sqlFilter = "") =>
			DTO.TrafficViolationAttachment(await Utils.V("SELECT * FROM [dbo].[tbTrafficViolationAttachment] WHERE TrafficViolationFK=@EntryID " + sqlFilter, new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
	}

	public partial class TrafficViolation_Search
	{
		private string _SysDataSP = "zSPSysTrafficViolation";

		#if REPEAT // built in TrafficViolation_Search.cs
		public int? EntryID_1 { get; set; } = null;
		public int? EntryID_2 { get; set; } = null;
		public int? VehicleFK_1 { get; set; } = null;
		public int? VehicleFK_2 { get; set; } = null;
		public int? DriverFK_1 { get; set; } = null;
		public int? DriverFK_2 { get; set; } = null;
		public int? VehicleOwnerFK_1 { get; set; } = null;
		public int? VehicleOwnerFK_2 { get; set; } = null;
		public int? ViolationTypeFK_1 { get; set; } = null;
		public int? ViolationTypeFK_2 { get; set; } = null;
		public DateTime? ViolationDate_1 { get; set; } = null;
		public DateTime? ViolationDate_2 { get; set; } = null;
		public int? BookedBy_1 { get; set; } = null;
		public int? BookedBy_2 { get; set; } = null;
		public int? ReportedBy_1 { get; set; } = null;
		public int? ReportedBy_2 { get; set; } = null;
		public int? BillDetailsFK_1 { get; set; } = null;
		public int? BillDetailsFK_2 { get; set; } = null;
		public int? VehicleImageFK_1 { get; set; } = null;
		public int? VehicleImageFK_2 { get; set; } = null;
		#endif

		#if REPEAT // built in TrafficViolation_Search.cs
		public string Search() => "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ (!EntryID_1.HasValue ? "" : ", @RetAttachmentCount=null" + ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true))
			+ (!VehicleFK_1.HasValue ? "" : ", @VehicleFK_1=" + Utils.valNull(this.VehicleFK_1.ToString(), true))
			+ (!VehicleFK_2.HasValue ? "" : ", @VehicleFK_2=" + Utils.valNull(this.VehicleFK_2.ToString(), true))
			+ (!DriverFK_1.HasValue ? "" : ", @DriverFK_1=" + Utils.valNull(this.DriverFK_1.ToString(), true))
			+ (!DriverFK_2.HasValue ? "" : ", @DriverFK_2=" + Utils.valNull(this.DriverFK_2.ToString(), true))
			+ (!VehicleOwnerFK_1.HasValue ? "" : ", @VehicleOwnerFK_1=" + Utils.valNull(this.VehicleOwnerFK_1.ToString(), true))
			+ (!VehicleOwnerFK_2.HasValue ? "" : ", @VehicleOwnerFK_2=" + Utils.valNull(this.VehicleOwnerFK_2.ToString(), true))
			+ (!ViolationTypeFK_1.HasValue ? "" : ", @ViolationTypeFK_1=" + Utils.valNull(this.ViolationTypeFK_1.ToString(), true))
			+ (!ViolationTypeFK_2.HasValue ? "" : ", @ViolationTypeFK_2=" + Utils.valNull(this.ViolationTypeFK_2.ToString(), true))
			+ (!ViolationDate_1.HasValue ? "" : ", @ViolationDate_1=" + Utils.valNull(Utils.ToDateString(this.ViolationDate_1)))
			+ (!ViolationDate_2.HasValue ? "" : ", @ViolationDate_2=" + Utils.valNull(Utils.ToDateString(this.ViolationDate_2)))
			+ (!BookedBy_1.HasValue ? "" : ", @BookedBy_1=" + Utils.valNull(this.BookedBy_1.ToString(), true))
			+ (!BookedBy_2.HasValue ? "" : ", @BookedBy_2=" + Utils.valNull(this.BookedBy_2.ToString(), true))
			+ (!ReportedBy_1.HasValue ? "" : ", @ReportedBy_1=" + Utils.valNull(this.ReportedBy_1.ToString(), true))
			+ (!ReportedBy_2.HasValue ? "" : ", @ReportedBy_2=" + Utils.valNull(this.ReportedBy_2.ToString(), true))
			+ (!BillDetailsFK_1.HasValue ? "" : ", @BillDetailsFK_1=" + Utils.valNull(this.BillDetailsFK_1.ToString(), true))
			+ (!BillDetailsFK_2.HasValue ? "" : ", @BillDetailsFK_2=" + Utils.valNull(this.BillDetailsFK_2.ToString(), true))

			+ (!VehicleImageFK_1.HasValue ? "" : ", @VehicleImageFK_1=" + Utils.valNull(this.VehicleImageFK_1.ToString(), true))
			+ (!VehicleImageFK_2.HasValue ? "" : ", @VehicleImageFK_2=" + Utils.valNull(this.VehicleImageFK_2.ToString(), true))

		;
		#endif
	}
}
#pragma warning restore IDE1006 // Naming Styles
