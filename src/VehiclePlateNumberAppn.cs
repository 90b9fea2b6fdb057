using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbVehiclePlateNumberAppn", Schema = "dbo")]
	public class VehiclePlateNumberAppn
	{
		public VehiclePlateNumberAppn()
		{
		
		}
		//properties models
		public string _ModelName { get { return "VehiclePlateNumberAppn"; } }
		public string _TableName {get { return "tbVehiclePlateNumberAppn";}}
		public string _SelectSQL {get { return "SELECT *, ID EntryID, VehicleFK Vehicle_ID, ApplicantFK Customer_ID, BillDetailsFK BillDetails_ID FROM tbVehiclePlateNumberAppn";}}
		public static string SysDataSP {private get; set;} = "spReturnrecords";

		public int EntryID { get; set; }
		public int VehicleFK { get; set; }
		public int ApplicantFK { get; set; }
		public string FancyNumber { get; set; }
		public DateTime DateSubmitted { get; set; }
		public DateTime? DateCompleted { get; set; }
		public int? BillDetailsFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		//default or user-defined text values 
		public override string ToString() { return ToStringUrlParameters().Replace(",", ", ").Replace("=", ":").Replace("&", ""); }
		//default or user-defined text values 
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(",", ", ").Replace("=", ":").Replace("&", ", ").Replace("VehicleFK", "VehicleID").Replace("ApplicantFK", "CustomerID").Replace("BillDetailsFK", "BillDetailsID"); }
		public string ToStringUrlParameters(bool withParents = false) 
		{ 
			//return url parameters
			string r =  "&EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString())
				+ (VehicleFK < 1 ? "" : (withParents ? "&Vehicle=" + VehicleVehicleFK.ToStringUrlParameters(withParents) : "&VehicleFK=" + VehicleFK.ToString()))
				+ (ApplicantFK < 1 ? "" : (withParents ? "&Customer=" + CustomerApplicantFK.ToStringUrlParameters(withParents) : "&ApplicantFK=" + ApplicantFK.ToString()))
				+ (string.IsNullOrEmpty(FancyNumber) ? "&FancyNumber=null" : "&FancyNumber=" + FancyNumber)
				+ "&DateSubmitted='" + DateSubmitted.ToString() + "'"
				+ (DateCompleted == null ? "&DateCompleted=null" : "&DateCompleted='" + DateCompleted.ToString() + "'")
				+ (BillDetailsFK == null ? "" : (withParents ? "&BillDetails=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) : "&BillDetailsFK=" + BillDetailsFK.ToString()))
				+ (CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString())
				+ (CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn='" + CreatedOn.ToString() + "'")
				+ (UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString())
				+ (UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn='" + UpdatedOn.ToString() + "'")
				+ "&IsDeleted=" + IsDeleted.ToString()
				+ "&SysRowVersion=" + SysRowVersion.ToString()
				+ (string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef  + "")
;
			return r;
		}
		public string ToStringUrl() { return ToStringUrlParameters().Replace("&", ""); }

		//properties relationships
		
		private Vehicle O;
		[ForeignKey("VehicleFK"),InverseProperty("VehiclePlateNumberAppnVehicleFKs")]
		public virtual Vehicle VehicleVehicleFK
		{
			get
			{
				if (VehicleFK >= 1)
					return O = O ?? DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID=" + VehicleFK.ToString()).FirstOrDefault();
				return null;
			}
		}
		
		public virtual async Task<ICollection<VehiclePlateAssigned>> VehiclePlateAssignedVehiclePlateNumberAppnFKs(string sqlFilter = "")
		{
			return await DTO.VehiclePlateAssigned("SELECT * FROM tbVehiclePlateAssigned WHERE VehiclePlateNumberAppnFK = " + EntryID + sqlFilter);
		}
		
		public virtual async Task<ICollection<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachmentVehiclePlateNumberAppnFKs(string sqlFilter = "")
		{
			return await DTO.VehiclePlateNumberAppnAttachment("SELECT * FROM tbVehiclePlateNumberAppnAttachment WHERE VehiclePlateNumberAppnFK = " + EntryID + sqlFilter);
		}
		
		public virtual async Task<ICollection<VehiclePlateNumberAppnProcessing>> VehiclePlateNumberAppnProcessingVehiclePlateNumberAppnFKs(string sqlFilter = "")
		{
			return await VehiclePlateNumberAppnProcessing.SearchAsync(sqlFilter, "VehiclePlateNumberAppnFK = " + EntryID);
		}
		
		public virtual async Task<ICollection<VehiclePlateNumberAppnProcessingException>> VehiclePlateNumberAppnProcessingExceptionVehiclePlateNumberAppnFKs(string sqlFilter = "")
		{
			return await VehiclePlateNumberAppnProcessingException.SearchAsync(sqlFilter, "VehiclePlateNumberAppnFK = " + EntryID);
		}
		 
		private Customer P;
		[ForeignKey("ApplicantFK"),InverseProperty("VehiclePlateNumberAppnApplicantFKs")]
		public virtual Customer CustomerApplicantFK
		{
			get
			{
				if (ApplicantFK >= 1)
					return P = P ?? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + ApplicantFK.ToString()).FirstOrDefault();
				return null;
			}
		}
		 
		private BillDetails Q;
		[ForeignKey("BillDetailsFK"),InverseProperty("VehiclePlateNumberAppnBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK
		{
			get
			{
				if (BillDetailsFK != null)
					return Q = Q ?? DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK.ToString()).FirstOrDefault();
				return null;
			}
		}
		public static string ALL(string search="", int pageNo = 1, int pageSize = 25) 
		{
			return "execute " + SysDataSP + " @SP='VehiclePlateNumberAppn_ALL', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @strSQL=" + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search="") 
		{
			return  "execute " + SysDataSP + " @SP='VehiclePlateNumberAppn_ALL_FIRST', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @strSQL=" + Utils.valNull(search) + ", @ID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search="") 
		{
			return  "execute " + SysDataSP + " @SP='VehiclePlateNumberAppn_ALL_LAST', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @strSQL=" + Utils.valNull(search) + ", @ID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search="") 
		{
			return  "execute " + SysDataSP + " @SP='VehiclePlateNumberAppn_ALL_PREVIOUS', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @strSQL=" + Utils.valNull(search) + ", @ID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search="") 
		{
			return  "execute " + SysDataSP + " @SP='VehiclePlateNumberAppn_ALL_NEXT', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @strSQL=" + Utils.valNull(search) + ", @ID="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
	
	public partial class VehiclePlateNumberAppn_Search
	{
		public VehiclePlateNumberAppn_Search()
		{
		
		}

		#if REPEAT // built in VehiclePlateNumberAppn_Search.cs
		public int? EntryID_1 { get; set; }
		public int? VehicleFK_1 { get; set; }
		public int? ApplicantFK_1 { get; set; }
		public string FancyNumber_1 { get; set; }
		public DateTime? DateSubmitted_1 { get; set; }
		public DateTime? DateCompleted_1 { get; set; }
		public int? BillDetailsFK_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? VehicleFK_2 { get; set; }
		public int? ApplicantFK_2 { get; set; }
		public string FancyNumber_2 { get; set; }
		public DateTime? DateSubmitted_2 { get; set; }
		public DateTime? DateCompleted_2 { get; set; }
		public int? BillDetailsFK_2 { get; set; }
		#endif

		#if REPEAT // built in VehiclePlateNumberAppn_Search.cs
		public string SysDataSP {private get; set;} = "spReturnrecords";
		public string Search() 
		{
			return "execute " + SysDataSP + " @SP='VehiclePlateNumberAppn_SEARCH', @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
			+ (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "")
			+ (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "")
			+ (VehicleFK_1 == null ? "" : ", @VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true) + "")
			+ (VehicleFK_2 == null ? "" : ", @VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true) + "")
			+ (ApplicantFK_1 == null ? "" : ", @ApplicantFK_1=" + Utils.valNull(ApplicantFK_1.ToString(), true) + "")
			+ (ApplicantFK_2 == null ? "" : ", @ApplicantFK_2=" + Utils.valNull(ApplicantFK_2.ToString(), true) + "")
			+ (FancyNumber_1 == null ? "" : ", @FancyNumber_1=" + Utils.valNull(FancyNumber_1, false) + "")
			+ (DateSubmitted_1 == null ? "" : ", @DateSubmitted_1=" + Utils.valNull(Utils.ToDateString(DateSubmitted_1)))
			+ (DateSubmitted_2 == null ? "" : ", @DateSubmitted_2=" + Utils.valNull(Utils.ToDateString(DateSubmitted_2)))
			+ (DateCompleted_1 == null ? "" : ", @DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
			+ (DateCompleted_2 == null ? "" : ", @DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
			+ (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true) + "")
			+ (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true) + "")
;
		}
		#endif
	}
}
