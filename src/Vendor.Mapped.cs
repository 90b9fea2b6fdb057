#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Data.Entity;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;
    using System.Collections;

	// Vendor
	[Table("tbVendor", Schema="dbo")]
	public partial class Vendor
	{
		public Vendor()
		{
		}

		[Key, System.ComponentModel.DataAnnotations.Display(Name="Id"), System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int EntryID { get; set; } // EntryID

		[System.ComponentModel.DataAnnotations.Display(Name="Customer"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers"), System.ComponentModel.DataAnnotations.Required, System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerCustomerFK")]
		public int CustomerFK { get; set; } // CustomerFK

		[System.ComponentModel.DataAnnotations.DataType(DataType.Date), System.ComponentModel.DataAnnotations.Display(Name="Date Approved"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString=@"{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), System.ComponentModel.DataAnnotations.Required]
		public DateTime DateApproved { get; set; } // DateApproved

		[System.ComponentModel.DataAnnotations.DataType(DataType.Date), System.ComponentModel.DataAnnotations.Display(Name="Date Suspended"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString=@"{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateSuspended { get; set; } // DateSuspended

		[System.ComponentModel.DataAnnotations.Display(Name="Created By"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? CreatedBy { get; set; } // CreatedBy

		[System.ComponentModel.DataAnnotations.DataType(DataType.Date), System.ComponentModel.DataAnnotations.Display(Name="Created On"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString=@"{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? CreatedOn { get; set; } // CreatedOn

		[System.ComponentModel.DataAnnotations.Display(Name="Updated By"), System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy { get; set; } // UpdatedBy

		[System.ComponentModel.DataAnnotations.DataType(DataType.Date), System.ComponentModel.DataAnnotations.Display(Name="Updated On"), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString=@"{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? UpdatedOn { get; set; } // UpdatedOn

		[System.ComponentModel.DataAnnotations.Display(Name="Deleted?"), System.ComponentModel.DataAnnotations.Required]
		public bool IsDeleted { get; set; } // IsDeleted

		[System.ComponentModel.DataAnnotations.Display(Name="Sys Row Version"), System.Web.Mvc.HiddenInput]
		public long SysRowVersion { get; set; } // SysRowVersion

		[System.ComponentModel.DataAnnotations.Display(Name="Sys Ref"), System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string SysRef { get; set; } // SysRef

		#if REPEAT // built in Vendor.cs
		public string _ModelName { get { return "Vendor"; } }
		#endif

		#if REPEAT // built in Vendor.cs
		public string _TableName { get { return "tbVendor"; } }
		#endif

		#if REPEAT // built in Vendor.cs
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbVendor"; } }
		#endif


		public override string ToString()
		{
			return ToStringUrlParameters().Replace("Vendor?", "").Replace("Vendor/", "").Replace("&", "");
		}

		public string ToStringJson(bool withParents=true)
		{
			return ToStringUrlParameters(withParents).Replace("Vendor?", "").Replace("Vendor/", "").Replace("&", "\", ").Replace("=","\"").Replace("{","{\"");
		}

		public string ToStringUrlParameters(bool withParents=false)
		{
			return (
			"Vendor?" +
				((EntryID >= 1) ? ("EntryID=" + EntryID.ToString() + "&") : "") +
				((CustomerFK < 1) ? "" :
						(withParents ? ("customerCustomerFK/" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "/&") : ("CustomerFK=" + CustomerFK.ToString() + "&"))) +
				"DateApproved=" + DateApproved.ToString() + "&" +
				(DateSuspended == null ? "": ("DateSuspended=" + DateSuspended.ToString() + "&")) +
				(CreatedBy == null ? "": ("CreatedBy=" + CreatedBy.ToString() + "&")) +
				(CreatedOn == null ? "": ("CreatedOn=" + CreatedOn.ToString() + "&")) +
				(UpdatedBy == null ? "": ("UpdatedBy=" + UpdatedBy.ToString() + "&")) +
				(UpdatedOn == null ? "": ("UpdatedOn=" + UpdatedOn.ToString() + "&")) +
				"IsDeleted=" + IsDeleted.ToString() + "&" +
				"SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "" : ("SysRef=" + SysRef + "&")) +
				""
			);
		}

		public string ToStringUrl()
		{
			return (
			ToStringUrlParameters()
				.Replace("Vendor?", "")
				.Replace("&", "")
			);
		}

		public virtual async Task<ICollection<VendorCard>> VendorCardVendorFKs(string sqlFilter = "")
		{
				if (sqlFilter.Trim() != "")
				{
					sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
				}
				List<VendorCard> listRows = await DTO.VendorCard("SELECT * FROM dbo.tbVendorCard DataRow WHERE VendorFK=" + EntryID.ToString() + sqlFilter + " ");
				return listRows;
		}

		private Customer _CustomerCustomerFK;

		[ForeignKey("CustomerFK"), InverseProperty("VendorCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{
			get { return CustomerFK < 1 ? null : (_CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * from dbo._Customer where entryId=" + CustomerFK.ToString()).FirstOrDefault())); } 
		}

		#region SysDataSP
		private static string _SysDataSP = "PR_Vendor";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		#if REPEAT // built in Vendor.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " 'ALL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		#endif

		#if REPEAT // built in Vendor.cs
		public static string RowFirst(int id,string search = "")
		{
			return "exec " + SysDataSP + " 'First', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in Vendor.cs
		public static string RowLast(int id,string search = "")
		{
			return "exec " + SysDataSP + " 'Last', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in Vendor.cs
		public static string RowPrevious(int id,string search = "")
		{
			return "exec " + SysDataSP + " 'Previous', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in Vendor.cs
		public static string RowNext(int id,string search = "")
		{
			return "exec " + SysDataSP + " 'Next', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#endregion
	}
}
#pragma warning restore 1591
