#pragma warning disable 1591
namespace ErpWeb.Services.Models {
	using System.Linq;
	using System.Threading.Tasks;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Newtonsoft.Json;
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Diagnostics;

	///<summary>
	/// There are no comments for ErpWeb.Services.Models.BillComplaints in the schema.
	///</summary>
	[Table("tbBillComplaints", Schema="dbo")]
	public partial class BillComplaints {
		static string _ModelKey = "BillComplaints";

		public string _ModelName { 
			get {
				return "BillComplaints";
			}
		}

		public string _TableName { 
			get {
				return "tbBillComplaints";
			}
		}

		public string _SelectSQL { 
			get {
				return "SELECT [tbBillComplaints].*, 'BilledCustomer' as [__hint_BilledCustomerBilledCustomerFK!tbBilledCustomer!Object]\n    ,'BilledProperty' as [__hint_BilledPropertyBilledPropertyFK!tbBilledProperty!Object]\n    ,'BilledVehicle' as [__hint_BilledVehicleBilledVehicleFK!tbBilledVehicle!Object]\n    ,'BillComplaintType' as [__hint_BillComplaintTypeBillComplaintTypeFK!tbBillComplaintType!Object]\n    ,'Customer' as [__hint_CustomerComplainantFK!tbCustomer!Object]\n    ,'Employee' as [__hint_EmployeeAssignedToStaffFK!tbEmployee!Object]\n	FROM [tbBillComplaints]  \n	LEFT OUTER JOIN [tbBilledCustomer] [tbBillComplaints.BilledCustomer.BilledCustomerFK] ON [tbBillComplaints.BilledCustomer.BilledCustomerFK].[EntryID] = [tbBillComplaints].[BilledCustomerFK] \n	LEFT OUTER JOIN [tbBilledProperty] [tbBillComplaints.BilledProperty.BilledPropertyFK] ON [tbBillComplaints.BilledProperty.BilledPropertyFK].[EntryID] = [tbBillComplaints].[BilledPropertyFK] \n	LEFT OUTER JOIN [tbBilledVehicle] [tbBillComplaints.BilledVehicle.BilledVehicleFK] ON [tbBillComplaints.BilledVehicle.BilledVehicleFK].[EntryID] = [tbBillComplaints].[BilledVehicleFK] \n	INNER JOIN [tbBillComplaintType] [tbBillComplaints.BillComplaintType.BillComplaintTypeFK] ON [tbBillComplaints.BillComplaintType.BillComplaintTypeFK].[EntryID] = [tbBillComplaints].[BillComplaintTypeFK] \n	LEFT OUTER JOIN [tbCustomer] [tbBillComplaints.Customer.ComplainantFK] ON [tbBillComplaints.Customer.ComplainantFK].[EntryID] = [tbBillComplaints].[ComplainantFK] \n	LEFT OUTER JOIN [tbEmployee] [tbBillComplaints.Employee.AssignedToStaffFK] ON [tbBillComplaints.Employee.AssignedToStaffFK].[EntryID] = [tbBillComplaints].[AssignedToStaffFK] \n	";
			} 
		} 

		public override string ToString() {
			return ToStringUrlParameters(false).Replace("\"","'").Replace("{", "").Replace("}", "");
		}

		///<Summary>
		/// Use for POST/PUT for safe browser JSON handling
		///</Summary>
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents)
				.Replace("\"","'")
				.Replace("{", "")
				.Replace("}", "")
				.Replace("#", "")
				.Replace("\\", "");
		}

		public string ToStringUrlParameters(bool withParents = false) {
			string s = "{";
			#pragma warning disable 162
			s += EntryID >= 1 ? "\"EntryID\"" + ":" + EntryID + "," : "";
			s += BilledCustomerFK == null ? "" : withParents ? "\"BilledCustomerBilledCustomerFK\"" + ":" + BilledCustomerBilledCustomerFK.ToStringUrlParameters(withParents) + "," : "\"BilledCustomerFK\"" + ":" + BilledCustomerFK + ",";
			s += BilledPropertyFK == null ? "" : withParents ? "\"BilledPropertyBilledPropertyFK\"" + ":" + BilledPropertyBilledPropertyFK.ToStringUrlParameters(withParents) + "," : "\"BilledPropertyFK\"" + ":" + BilledPropertyFK + ",";
			s += BilledVehicleFK == null ? "" : withParents ? "\"BilledVehicleBilledVehicleFK\"" + ":" + BilledVehicleBilledVehicleFK.ToStringUrlParameters(withParents) + "," : "\"BilledVehicleFK\"" + ":" + BilledVehicleFK + ",";
			s += BillComplaintTypeFK >= 1 ? withParents ? "\"BillComplaintTypeBillComplaintTypeFK\"" + ":" + BillComplaintTypeBillComplaintTypeFK.ToStringUrlParameters(withParents)  + "," : "\"BillComplaintTypeFK\"" + ":" + BillComplaintTypeFK + "," : "";
			s += "\"ComplaintDate\"" + ":" + "\"" + ComplaintDate.ToString() + "\","; 
 			s += string.IsNullOrEmpty(ComplaintTitle) ? "\"ComplaintTitle\"" + ":null," : "\"ComplaintTitle\"" + ":" + "\"" + ComplaintTitle + "\","; 
 			s += string.IsNullOrEmpty(ComplaintDetails) ? "\"ComplaintDetails\"" + ":null," : "\"ComplaintDetails\"" + ":" + "\"" + ComplaintDetails + "\","; 
			s += ComplainantFK >= 1 ? withParents ? "\"CustomerComplainantFK\"" + ":" + CustomerComplainantFK.ToStringUrlParameters(withParents)  + "," : "\"ComplainantFK\"" + ":" + ComplainantFK + "," : "";
			s += ResolvedDate == null ? "\"ResolvedDate\"" + ":null," : "\"ResolvedDate\"" + ":" + "\"" + ResolvedDate + "\","; 
			s += AssignedToStaffFK == null ? "" : withParents ? "\"EmployeeAssignedToStaffFK\"" + ":" + EmployeeAssignedToStaffFK.ToStringUrlParameters(withParents) + "," : "\"AssignedToStaffFK\"" + ":" + AssignedToStaffFK + ",";
			s += CreatedBy == null ? "\"CreatedBy\":null" : "\"CreatedBy\":" + CreatedBy + ""; 
			s += CreatedOn == null ? ",\"CreatedOn\":null" : ",\"CreatedOn\":" + "\"" + CreatedOn + "\""; 
			s += UpdatedBy == null ? ",\"UpdatedBy\":null" : ",\"UpdatedBy\":" + UpdatedBy + ""; 
			s += UpdatedOn == null ? ",\"UpdatedOn\":null" : ",\"UpdatedOn\":" + "\"" + UpdatedOn + "\""; 
			s += ",";
			s += "\"IsDeleted\"" + ":" + IsDeleted + ","; 
			s += "\"SysRowVersion\"" + ":" + "\"" + SysRowVersion + "\","; 
 			s += string.IsNullOrEmpty(SysRef) ? "\"SysRef\"" + ":null" : "\"SysRef\"" + ":" + "\"" + SysRef + "\""; 
			return s + "}";
		}

		public string ToStringUrl() {
			return ToStringUrlParameters(false).Replace("{","").Replace("}","").Replace("\"","");
		}

        public virtual async Task<ICollection<BillComplaintNotes>> BillComplaintNotesBillComplaintsFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (EntryID==null) return null;
			BillComplaintNotes[] o = (await DTO.BillComplaintNotes("SELECT * FROM [dbo].[tbBillComplaintNotes] WHERE " + sqlFilter + (sqlFilter == "" ? "" : " and ") + "([BillComplaintsFK]=" + EntryID + ")")).ToArray();
			return o;
		}

        public virtual async Task<ICollection<StaffReportIssues>> StaffReportIssuesBillComplaintsFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (EntryID==null) return null;
			StaffReportIssues[] o = (await DTO.StaffReportIssues("SELECT * FROM [dbo].[tbStaffReportIssues] WHERE " + sqlFilter + (sqlFilter == "" ? "" : " and ") + "([BillComplaintsFK]=" + EntryID + ")")).ToArray();
			return o;
		}

		BilledCustomer _BilledCustomerBilledCustomerFK;
		///<summary>
		/// There are no comments for BilledCustomerBilledCustomerFK in the schema.
		///</summary>
		[ForeignKey("BilledCustomerFK")]
		[InverseProperty("BillComplaintsBilledCustomerFKs")]
		public virtual BilledCustomer BilledCustomerBilledCustomerFK {
			get {
				return BilledCustomerFK == null ? 
				 null : _BilledCustomerBilledCustomerFK == null ? 
					_BilledCustomerBilledCustomerFK = DTO.BilledCustomer_X("SELECT * FROM tbBilledCustomer WHERE [EntryID]=" + BilledCustomerFK).FirstOrDefault() : _BilledCustomerBilledCustomerFK ;
			}
		}

		BilledProperty _BilledPropertyBilledPropertyFK;
		///<summary>
		/// There are no comments for BilledPropertyBilledPropertyFK in the schema.
		///</summary>
		[ForeignKey("BilledPropertyFK")]
		[InverseProperty("BillComplaintsBilledPropertyFKs")]
		public virtual BilledProperty BilledPropertyBilledPropertyFK {
			get {
				return BilledPropertyFK == null ? 
				 null : _BilledPropertyBilledPropertyFK == null ? 
					_BilledPropertyBilledPropertyFK = DTO.BilledProperty_X("SELECT * FROM tbBilledProperty WHERE [EntryID]=" + BilledPropertyFK).FirstOrDefault() : _BilledPropertyBilledPropertyFK ;
			}
		}

		BilledVehicle _BilledVehicleBilledVehicleFK;
		///<summary>
		/// There are no comments for BilledVehicleBilledVehicleFK in the schema.
		///</summary>
		[ForeignKey("BilledVehicleFK")]
		[InverseProperty("BillComplaintsBilledVehicleFKs")]
		public virtual BilledVehicle BilledVehicleBilledVehicleFK {
			get {
				return BilledVehicleFK == null ? 
				 null : _BilledVehicleBilledVehicleFK == null ? 
					_BilledVehicleBilledVehicleFK = DTO.BilledVehicle_X("SELECT * FROM tbBilledVehicle WHERE [EntryID]=" + BilledVehicleFK).FirstOrDefault() : _BilledVehicleBilledVehicleFK ;
			}
		}

		BillComplaintType _BillComplaintTypeBillComplaintTypeFK;
		///<summary>
		/// There are no comments for BillComplaintTypeBillComplaintTypeFK in the schema.
		///</summary>
		[ForeignKey("BillComplaintTypeFK")]
		[InverseProperty("BillComplaintsBillComplaintTypeFKs")]
		public virtual BillComplaintType BillComplaintTypeBillComplaintTypeFK {
			get {
				return BillComplaintTypeFK < 1 ? 
				 null : _BillComplaintTypeBillComplaintTypeFK == null ? 
					_BillComplaintTypeBillComplaintTypeFK = DTO.BillComplaintType_X("SELECT * FROM tbBillComplaintType WHERE [EntryID]=" + BillComplaintTypeFK).FirstOrDefault() : _BillComplaintTypeBillComplaintTypeFK ;
			}
		}

		Customer _CustomerComplainantFK;
		///<summary>
		/// There are no comments for CustomerComplainantFK in the schema.
		///</summary>
		[ForeignKey("ComplainantFK")]
		[InverseProperty("BillComplaintsComplainantFKs")]
		public virtual Customer CustomerComplainantFK {
			get {
				return ComplainantFK < 1 ? 
				 null : _CustomerComplainantFK == null ? 
					_CustomerComplainantFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE [EntryID]=" + ComplainantFK).FirstOrDefault() : _CustomerComplainantFK ;
			}
		}

		Employee _EmployeeAssignedToStaffFK;
		///<summary>
		/// There are no comments for EmployeeAssignedToStaffFK in the schema.
		///</summary>
		[ForeignKey("AssignedToStaffFK")]
		[InverseProperty("BillComplaintsAssignedToStaffFKs")]
		public virtual Employee EmployeeAssignedToStaffFK {
			get {
				return AssignedToStaffFK == null ? 
				 null : _EmployeeAssignedToStaffFK == null ? 
					_EmployeeAssignedToStaffFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE [EntryID]=" + AssignedToStaffFK).FirstOrDefault() : _EmployeeAssignedToStaffFK ;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BilledCustomerFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BilledPropertyFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BilledVehicleFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _BillComplaintTypeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime _ComplaintDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ComplaintTitle;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ComplaintDetails;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _ComplainantFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _ResolvedDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _AssignedToStaffFK;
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
		public static string ALL(
				string search = "",
				int pageNo = 1,
				int pageSize = 25) {
			return "EXEC " + SysDataSP + " " +
				" @token = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + 
				",@sessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" + 
				",@search = " + MyCode.Utils.valNull(search) + "" + 
				",@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				",@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				"";
		}
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP + " " +
				" @token = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + 
				",@sessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" + 
				",@search = " + MyCode.Utils.valNull(search) + "" + 
				",@firstRowOnPage = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				"";
		}
		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP + " " +
				" @token = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + 
				",@sessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" + 
				",@search = " + MyCode.Utils.valNull(search) + "" + 
				",@lastRowOnPage = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				"";
		}
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP + " " +
				" @token = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + 
				",@sessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" + 
				",@search = " + MyCode.Utils.valNull(search) + "" + 
				",@previousRowBeforeRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				"";
		}
		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP + " " +
				" @token = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + 
				",@sessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" + 
				",@search = " + MyCode.Utils.valNull(search) + "" + 
				",@nextRowAfterRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				"";
		}
		public int? AssignedToStaffFK { get { return _AssignedToStaffFK; } set { _AssignedToStaffFK = value; } }
		public int? BillBookingFK { get; set; }
		public int BillComplaintTypeFK { get { return _BillComplaintTypeFK; } set { _BillComplaintTypeFK = value; } }
		public int? BilledCustomerFK { get { return _BilledCustomerFK; } set { _BilledCustomerFK = value; } }
		public int? BilledPropertyFK { get { return _BilledPropertyFK; } set { _BilledPropertyFK = value; } }
		public int? BilledVehicleFK { get { return _BilledVehicleFK; } set { _BilledVehicleFK = value; } }
		public int ComplainantFK { get { return _ComplainantFK; } set { _ComplainantFK = value; } }
		public int? ComplaintCategoryFK { get; set; }
		public DateTime ComplaintDate { get { return _ComplaintDate; } set { _ComplaintDate = value; } }
		public string ComplaintDetails { get { return _ComplaintDetails; } set { _ComplaintDetails = value; } }
		public decimal? ComplaintLocationLongitude { get; set; }
		public string ComplaintTitle { get { return _ComplaintTitle; } set { _ComplaintTitle = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? EmployeesFK { get; set; }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public DateTime? ResolvedDate { get { return _ResolvedDate; } set { _ResolvedDate = value; } }
		public bool? ServiceItemSurveyFK { get; set; }
		public static string SysDataSP { get; set; }
		public int SysOriginalEntryID { get; set; }
		public bool SysIsCopy { get; set; }
		public bool SysIsDeleted { get; set; }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public string FromTalabat { get; set; }
		public string SystemIT { get; set; }
		// Columns BusinessLogic.BillBoardBooking-BillComplaints.cs reads on BillComplaints.
		public string ComplaintLocationLattitude { get; set; }
	} //BillComplaints

	///<summary>
	/// There are no comments for ErpWeb.Services.Models.BillComplaints in the schema.
	///</summary>
	public partial class BillComplaints_Search {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BilledCustomerFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BilledPropertyFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BilledVehicleFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BillComplaintTypeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _ComplaintDate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ComplaintTitle_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ComplaintDetails_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _ComplainantFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _ResolvedDate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _AssignedToStaffFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BilledCustomerFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BilledPropertyFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BilledVehicleFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BillComplaintTypeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _ComplaintDate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ComplaintTitle_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _ComplaintDetails_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _ComplainantFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _ResolvedDate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _AssignedToStaffFK_2;
		string _ModelName = "BillComplaints";
		public BillComplaints_Search() { //ctor
		}

		#if REPEAT // built in BillComplaints_Search.cs
		public string Search() {
			return "EXEC " + SysDataSP + " @token = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" +
				",@sessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
				(!EntryID_1.HasValue ? "" : ",@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : ",@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(!BilledCustomerFK_1.HasValue ? "" : ",@BilledCustomerFK_1 = " + MyCode.Utils.valNull(BilledCustomerFK_1.ToString(), true)) +
				(!BilledCustomerFK_2.HasValue ? "" : ",@BilledCustomerFK_2 = " + MyCode.Utils.valNull(BilledCustomerFK_2.ToString(), true)) +
				(!BilledPropertyFK_1.HasValue ? "" : ",@BilledPropertyFK_1 = " + MyCode.Utils.valNull(BilledPropertyFK_1.ToString(), true)) +
				(!BilledPropertyFK_2.HasValue ? "" : ",@BilledPropertyFK_2 = " + MyCode.Utils.valNull(BilledPropertyFK_2.ToString(), true)) +
				(!BilledVehicleFK_1.HasValue ? "" : ",@BilledVehicleFK_1 = " + MyCode.Utils.valNull(BilledVehicleFK_1.ToString(), true)) +
				(!BilledVehicleFK_2.HasValue ? "" : ",@BilledVehicleFK_2 = " + MyCode.Utils.valNull(BilledVehicleFK_2.ToString(), true)) +
				(!BillComplaintTypeFK_1.HasValue ? "" : ",@BillComplaintTypeFK_1 = " + MyCode.Utils.valNull(BillComplaintTypeFK_1.ToString(), true)) +
				(!BillComplaintTypeFK_2.HasValue ? "" : ",@BillComplaintTypeFK_2 = " + MyCode.Utils.valNull(BillComplaintTypeFK_2.ToString(), true)) +
				(!ComplaintDate_1.HasValue ? "" : ",@ComplaintDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ComplaintDate_1))) +
				(!ComplaintDate_2.HasValue ? "" : ",@ComplaintDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ComplaintDate_2))) +
				(ComplaintTitle_1==null ? "" : ",@ComplaintTitle_1 = " + MyCode.Utils.valNull(ComplaintTitle_1, false)) +
				(ComplaintDetails_1==null ? "" : ",@ComplaintDetails_1 = " + MyCode.Utils.valNull(ComplaintDetails_1, false)) +
				(!ComplainantFK_1.HasValue ? "" : ",@ComplainantFK_1 = " + MyCode.Utils.valNull(ComplainantFK_1.ToString(), true)) +
				(!ComplainantFK_2.HasValue ? "" : ",@ComplainantFK_2 = " + MyCode.Utils.valNull(ComplainantFK_2.ToString(), true)) +
				(!ResolvedDate_1.HasValue ? "" : ",@ResolvedDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ResolvedDate_1))) +
				(!ResolvedDate_2.HasValue ? "" : ",@ResolvedDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ResolvedDate_2))) +
				(!AssignedToStaffFK_1.HasValue ? "" : ",@AssignedToStaffFK_1 = " + MyCode.Utils.valNull(AssignedToStaffFK_1.ToString(), true)) +
				(!AssignedToStaffFK_2.HasValue ? "" : ",@AssignedToStaffFK_2 = " + MyCode.Utils.valNull(AssignedToStaffFK_2.ToString(), true));
		}
		#endif
	} //BillComplaints_Search
#pragma warning restore 1591
}
