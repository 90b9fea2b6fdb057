/*
 * Maps one hospital bed row of dbo.tbHospitalBeds, with validation and display attributes for MVC
 * forms, and turns its values into several text forms. The parent ward is loaded lazily through
 * DTO and cached on the instance, and child accommodations are queried through DTO on each call.
 * Static builders return "exec" command text for a stored procedure whose name sits in a static
 * field shared by every HospitalBeds caller. HospitalBeds_Search holds optional start and end
 * filter values and builds its own exec text from them.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    #region Table: HospitalBeds

	[Table("tbHospitalBeds", Schema = "dbo")]
	public class HospitalBeds
	{
		public HospitalBeds() {} 
	
		/// <summary>
		/// Identity key set by the database; the serializers treat any value below 1 as not yet
		/// saved.
		/// </summary>
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
	
		[MaxLength(10)]
		[Required]
		[Display(Name= "Bed Id")]
		public string BedId { get; set; }
	
		/// <summary>
		/// Links to the HospitalWardsBedLocationFK navigation; values below 1 mean no ward, and the
		/// navigation getter then returns null without a query.
		/// </summary>
		[Required]
		[Display(Name= "Bed Location")]
		[ForeignKey("HospitalWardsBedLocationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int BedLocationFK { get; set; }
	
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
	
		[Display(Name = "Created On")]
		[ DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
	
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
	
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[ DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }
	
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
	
		/// <summary>
		/// Hidden in edit forms, yet always written by ToStringUrlParameters, even when 0.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
	
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }
	
		
		/// <summary>
		/// Fixed names of this model, its table and its select procedure.
		/// </summary>
		public string _ModelName { get {return "HospitalBeds";    }    } 
		public string _TableName { get {return "tbHospitalBeds";    }    } 
		public string _SelectSQL { get {return "usp_HospitalBeds";    }    } 

		#region ToString methods

		/// <summary>
		/// Swaps each "&amp;" separator for a line break, so set fields print one per line, e.g.
		/// "EntryID=5&amp;BedId=A1&amp;" gives "EntryID=5" and "BedId=A1" on separate lines.
		/// </summary>
		public override string ToString()
        {
			return ToStringUrlParameters().Replace("&", Environment.NewLine).Replace(";# && ", "").Replace("&", "");
		}
		
		/// <summary>
		/// Nests the parent ward by default, then turns "=" into ":", backslashes into "//" and
		/// double quotes into single quotes, e.g. "BedId=A1&amp;" becomes the line "BedId:A1".
		/// </summary>
		public string ToStringJson(Boolean withParents = true)
        {
			return ToStringUrlParameters(withParents).Replace("&", Environment.NewLine).Replace(";# && ", "").Replace("=", ":").Replace(@"\", "//").Replace(@"""", "'");
		}
		
		/// <summary>
		/// A field is written as name=value&amp; only when set: ints at 1 or above, nullables when
		/// not null, strings when not empty. IsDeleted and SysRowVersion are always written. With
		/// withParents true the ward is written as HospitalWardsBedLocationFK={...} by recursing
		/// into its own serializer, which reads the navigation and can trigger a DTO query.
		/// </summary>
		public string ToStringUrlParameters(Boolean withParents = false)
        {
            return	"".ToString() +
					"EntryID" + (EntryID < 1 ? "" : "=" + EntryID.ToString() + "&") + 
					"BedId" + (string.IsNullOrEmpty(BedId) ? "" : "=" + BedId + "&") + 
					(BedLocationFK < 1 ? "" : (withParents ? "HospitalWardsBedLocationFK={" + HospitalWardsBedLocationFK.ToStringUrlParameters(withParents) + "}&" : "BedLocationFK=" + BedLocationFK.ToString() + "&")) + 
					"CreatedBy" + (CreatedBy == null ? "" : "=" + CreatedBy.ToString() + "&") + 
					"CreatedOn" + (CreatedOn == null ? "" : "=" + CreatedOn.ToString() + "&") + 
					"UpdatedBy" + (UpdatedBy == null ? "" : "=" + UpdatedBy.ToString() + "&") + 
					"UpdatedOn" + (UpdatedOn == null ? "" : "=" + UpdatedOn.ToString() + "&") + 
					"IsDeleted" + "=" + IsDeleted.ToString() + "&" + 
					"SysRowVersion" + "=" + SysRowVersion.ToString() + "&" + 
					"SysRef" + (string.IsNullOrEmpty(SysRef) ? "" : "=" + SysRef + "&") +
					"".ToString();
		}
		
		/// <summary>
		/// Drops every "&amp;", so the name=value pairs run together in one string without parent
		/// nesting.
		/// </summary>
		public string ToStringUrl()
        {
			return ToStringUrlParameters(false).Replace(";# && ", "").Replace("&", "");
		}

		#endregion
		
		#region Parent Objects
		
		
		[ForeignKey("BedLocationFK")]
		[InverseProperty("HospitalBedsBedLocationFKs")]
		public virtual HospitalWards HospitalWardsBedLocationFK {  
			get {
				// Skips the lookup when no ward key is set.
				if (BedLocationFK < 1) {
					return null;
				} 
				// Caches the first ward returned for the filter "ID/" plus the key, e.g. "ID/12".
				// A missed lookup leaves the cache null, so the next read queries again. Changing
				// BedLocationFK after a successful read keeps returning the cached ward.
				return _HospitalWardsBedLocationFK ?? (_HospitalWardsBedLocationFK = DTO.HospitalWards_X("ID/" + BedLocationFK.ToString()).FirstOrDefault());
			} 
		}
			
		private HospitalWards _HospitalWardsBedLocationFK;
					
		#endregion
		
		#region Child Objects
		
		
	
		/// <summary>
		/// Has no await, so the query runs before the task is returned. For EntryID 7 and sqlFilter
		/// "X" the filter is "HospitalBedsFK/=7 &amp;&amp; X". With EntryID 0 only the " &amp;&amp;
		/// " part is sent, or an empty filter when sqlFilter is empty.
		/// </summary>
		public virtual async Task<ICollection<PatientAccommodation>> PatientAccommodationHospitalBedsFKs(string sqlFilter = "") {
			return DTO.PatientAccommodation_X(((this.EntryID > 0) ? "HospitalBedsFK/=" + this.EntryID.ToString() : "") + ((sqlFilter == "") ? "" :  " && " + sqlFilter));
		}
	
	
		#endregion
		
		#region DataSP Access
		/// <summary>
		/// Static, so a value set here changes the procedure name used by every HospitalBeds
		/// command built afterwards; only this class can read it.
		/// </summary>
		private static string _DataSPAccess = "sp_SysData"; public static string SysDataSP { private get { return _DataSPAccess; } set { _DataSPAccess = value; } }
		
		
		
		public static string ALL(string search = "",  int pageNo = 1, int pageSize = 25) {
			return $"exec {SysDataSP} @procName = 'GetHospitalBeds' , @UserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")} , @SessionId = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")}' , @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @pageNum = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " , @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		
		public static string RowFirst(int id, string search = "") {
			return $"exec {SysDataSP} @procName = 'GetHospitalBeds' , @UserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")} , @SessionId = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")}' , @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @rowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return $"exec {SysDataSP} @procName = 'GetHospitalBeds' , @UserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")} , @SessionId = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")}' , @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @rowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return $"exec {SysDataSP} @procName = 'GetHospitalBeds' , @UserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")} , @SessionId = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")}' , @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @rowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return $"exec {SysDataSP} @procName = 'GetHospitalBeds' , @UserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")} , @SessionId = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")}' , @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @rowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
	}
	
	/// <summary>
	/// Keeps MVC model binding from setting the procedure name from request data.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class HospitalBeds_Search
	{
		/// <summary>
		/// Unlike HospitalBeds, each search instance holds its own procedure name.
		/// </summary>
		private string _DataSPAccess = "sp_SysData"; public string SysDataSP { private get { return _DataSPAccess; } set { _DataSPAccess = value; } }
		public HospitalBeds_Search(){} 
	
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
	
		[MaxLength(10)]
		[Display(Name = "BedId")]
		public string BedId_1 { get; set; }
	
		[Display(Name = "BedLocationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BedLocationFK_1 { get; set; }
	
		/// <summary>
		/// Validation fails when the end id is below the start id.
		/// </summary>
		[GenericCompare(CompareToPropertyName="EntryID_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }
	
		[Display(Name = "BedId")]
		[MaxLength(10)]
		public string BedId_2 { get; set; }
	
		/// <summary>
		/// Validation fails when the end ward key is below the start ward key.
		/// </summary>
		[GenericCompare(CompareToPropertyName="BedLocationFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BedLocationFK")]
		public int? BedLocationFK_2 { get; set; }
	
		public string Search() {
			return $"exec {SysDataSP} @procName = 'GetHospitalBeds' , @UserEntryId={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")} , @SessionId = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1")}'" +  (EntryID_1 == null ? "": " , @EntryID_1 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
						(EntryID_2 == null ? "": " , @EntryID_2 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
						(BedId_1 == null ? "": " , @BedId_1="  + ErpWeb.Services.MyCode.Utils.valNull(BedId_1, false)) +
						(BedLocationFK_1 == null ? "": " , @BedLocationFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(BedLocationFK_1.ToString(), true)) +
						(BedLocationFK_2 == null ? "": " , @BedLocationFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(BedLocationFK_2.ToString(), true)) +
						"";
		}
		
	}
	
	#endregion
}
