using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Collections.Generic; 


namespace ErpWeb.Services.Models
{ 
	[Table("tbCacNameReservation", Schema = "dbo")]
	public partial class CacNameReservation
	{
		private CacNameReservationAppn _cacNameReservationAppn;
		private CacCompany _cacCompany;

		public CacNameReservation()
		{
		}
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		public int EntryID { get; set; } = 0;
		
		[ForeignKey("CacNameReservationAppnCacNameReservationAppnFK")]	
		[Display(Name = "Cac Name Reservation Appn")]
		[Required()]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int CacNameReservationAppnFK { get; set; } = 0;
		
		[DataType(DataType.MultilineText)]
		[Required()]
		[MaxLength(850)]
		[Display(Name = "Company Name")]
		public string CompanyName { get; set; }

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Name Count")]
		public byte? NameCount { get; set; }
		
		[Display(Name = "Cac Company")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CacCompanyFK { get; set; }
		
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }
		
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		
		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }
		
		[Required()]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		[Display(Name = "Sys Row Version")]
		[HiddenInput()]
		public  long SysRowVersion { get; set; } 
		
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
		public string _ModelName
		{ 
			get { return  "CacNameReservation"; }
		}
		public string _TableName
		{ 
			get { return  "[dbo].[tbCacNameReservation]"; }
		}
		public string _SelectSQL
		{ 
			get { return  "SELECT *  FROM [dbo].[tbCacNameReservation]"; }
		}
		#if REPEAT // built in CacNameReservation.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("$", "%24").Replace("+", "%2B").Replace("=With_", "");
		}
		public string ToStringJson(bool withParents=true) 
		{
			return ToStringUrlParameters(withParents).Replace("$", "%24").Replace("+", "%2B").Replace("{", "%7B").Replace("}", "%7D").Replace("\n", " ");
		}
		public string ToStringUrlParameters(bool withParents=false)
		{
			return "$EntryID=" + (EntryID >0 ? EntryID.ToString() : "") + (CacNameReservationAppnFK >0 ? "+CacNameReservationAppnFK=" + (withParents? "With_CacNameReservationAppnCacNameReservationAppnFK_" + CacNameReservationAppnCacNameReservationAppnFK.ToStringUrlParameters(withParents) + "_WithEnd" :"CacNameReservationAppnCacNameReservationAppnFK=" +  CacNameReservationAppnFK.ToString() ): "") + "+CompanyName=" + (string.IsNullOrEmpty(CompanyName) ? "null" : "" + CompanyName + "") + "+NameCount=" + (!NameCount.HasValue ? "null" : "" + NameCount.ToString() + "") + (!CacCompanyFK.HasValue ? "" : "+CacCompanyFK=" + (withParents? "With_CacCompanyCacCompanyFK_" + CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) + "_WithEnd" :"CacCompanyCacCompanyFK=" +  CacCompanyFK.ToString()) + "") + "+CreatedBy=" + (!CreatedBy.HasValue ? "null" : "" + CreatedBy.ToString() + "") + "+CreatedOn=" + (!CreatedOn.HasValue ? "null" : "" + CreatedOn.ToString() + "") + "+UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : "" + UpdatedBy.ToString() + "") + "+UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : "" + UpdatedOn.ToString() + "") + "+IsDeleted=" + IsDeleted + "+SysRowVersion=" + SysRowVersion + "+SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "" + SysRef + "") + "+u";
		}
		#endif
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("$", "").Replace("+u", "").Replace("+", "");
		}

		// parent tables ('belongs to' relatioships)
		
		#if REPEAT // built in CacNameReservation.cs
		[InverseProperty("CacNameReservationCacNameReservationAppnFKs")]
		[ForeignKey("CacNameReservationAppnFK")]
		public virtual CacNameReservationAppn CacNameReservationAppnCacNameReservationAppnFK
		{
			get
			{
				return CacNameReservationAppnFK < 1 ? null : (_cacNameReservationAppn = _cacNameReservationAppn ?? DTO.CacNameReservationAppn_X("SELECT * FROM tbCacNameReservationAppn WHERE EntryID=" + CacNameReservationAppnFK).FirstOrDefault());
			}
		}
		[ForeignKey("CacCompanyFK")]
		[InverseProperty("CacNameReservationCacCompanyFKs")]
		public virtual CacCompany CacCompanyCacCompanyFK
		{
			get
			{
				return !CacCompanyFK.HasValue ? null : (_cacCompany = _cacCompany ?? DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE EntryID = " + CacCompanyFK).FirstOrDefault());
			}
		}
		#endif

		
		// child tables ('has many' relatioships)
		
		public virtual async System.Threading.Tasks.Task<ICollection<CacRegistrationAppn>> CacRegistrationAppnCacNameReservationFKs(string sqlFilter = "")
		{	
			if (sqlFilter.Trim() != "")
			{	
				sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
			return await DTO.CacRegistrationAppn("SELECT * FROM tbCacRegistrationAppn r WHERE r.CacNameReservationFK = " + EntryID + sqlFilter + " ORDER BY r.EntryID ");
		}

		private static string _SysDataSP = "mvc_EF_GetRowsForSearch";
		public static string SysDataSP 
		{
			private get 
			{
				return _SysDataSP;
			}
			set 
			{
				_SysDataSP = value;
			}
		}

		#if REPEAT // built in CacNameReservation.cs
		public static string ALL( string search = "", int pageNo = 1, int pageSize=25)
		{
			return "EXEC " + SysDataSP + " @paramUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @paramPassedSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @paramPassedSearch=" + Utils.valNull(search) + ", @paramPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " , @paramPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @paramUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @paramPassedSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @paramPassedSearch=" + Utils.valNull(search) + ", @paramMoveToId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @paramUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @paramPassedSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @paramPassedSearch=" + Utils.valNull(search) + ", @paramMoveToId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @paramUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @paramPassedSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @paramPassedSearch=" + Utils.valNull(search) + ", @paramMoveToId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @paramUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @paramPassedSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @paramPassedSearch=" + Utils.valNull(search) + ", @paramMoveToId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	}// class
} // namespace 
