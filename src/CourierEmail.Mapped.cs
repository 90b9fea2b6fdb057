using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbCourierEmail", Schema = "dbo")]
	public partial class CourierEmail
	{
		public CourierEmail()
		{
		}

		private static string _SP = "spSys_CourierEmail_List";
		public static string SysDataSP { set { _SP = value; } private get { return _SP; } }

		#if REPEAT // built in CourierEmail.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + (ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@PageIndex = " + pageNo.ToString("", System.Globalization.CultureInfo.InvariantCulture) + ", " + "@PageSize = " + pageSize.ToString("", System.Globalization.CultureInfo.InvariantCulture));
		}
		#endif

		#if REPEAT // built in CourierEmail.cs
		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + (ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RowFirst = " + id.ToString("", System.Globalization.CultureInfo.InvariantCulture));
		}
		#endif

		#if REPEAT // built in CourierEmail.cs
		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + (ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RowLast = " + id.ToString("", System.Globalization.CultureInfo.InvariantCulture));
		}
		#endif

		#if REPEAT // built in CourierEmail.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + (ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RowPrevious = " + id.ToString("", System.Globalization.CultureInfo.InvariantCulture));
		}
		#endif

		#if REPEAT // built in CourierEmail.cs
		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + (ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + "@RowNext = " + id.ToString("", System.Globalization.CultureInfo.InvariantCulture));
		}
		#endif

		#region Model Properties
		
		
		[Key]
		[DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		public int EntryID { get; set; }
		
		
		[EmailAddress(ErrorMessage = "Invalid Email Address")]
		[DataType(DataType.EmailAddress)]
		[MaxLength(250)]
		[Required]
		[Display(Name = "Email Address")]
		public string EmailAddress { get; set; }
		
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKeyAttribute("CustomerCustomerFK")]
		[Display(Name = "Customer")]
		public int? CustomerFK { get; set; }
		
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		
		
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }
		
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		
		
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		
		
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		
		
		[System.Web.Mvc.HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		
		
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }
		#endregion Model Properties

		#region Flattened Model Properties
		public string _ModelName
		{
			get
			{
				return "CourierEmail";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbCourierEmail";
			}
		}
		#if REPEAT // built in CourierEmail.cs
		public string _SelectSQL
		{
			get
			{
				return "Select * From tbCourierEmail With (nolock) Where IsDeleted = 0";
			}
		}
		#endif

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&amp;", "&").Replace("&#39;", "'").Replace("?&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&#39;", "'").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&640;", "@");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
			+ (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&amp;" : "")
			+ (string.IsNullOrEmpty(this.EmailAddress) ? "" : "EmailAddress=" + this.EmailAddress + "&amp;")
			+ (this.CustomerFK == null ? "" : withParents ? "CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&amp;" : "CustomerFK=" + this.CustomerFK.ToString() + "&amp;")
			+ (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&amp;")
			+ (this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&amp;")
			+ (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&amp;")
			+ (this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&amp;")
			+ "IsDeleted=" + this.IsDeleted.ToString()
			+ "&amp;" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&amp;"
			+ (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&amp;")+"";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&amp;", "");
		}
		#endregion Flattened Model Properties

		#region Child Collections
		public virtual async Task<ICollection<CourierCustomer>> CourierCustomerCourierEmailFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
				sqlFilter = "and " + sqlFilter;
			
			var result = await DTO.CourierCustomer("Select * From tbCourierCustomer Where IsDeleted = 0 And CourierCustomerFK = " + EntryID
			+ sqlFilter);
			return result;
		}
		#endregion Child Collections

		#region Parents
		[ForeignKeyAttribute("CustomerFK")]
		[InverseProperty("CourierEmailCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{
			get
			{
				return this.CustomerFK == null ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("Select top 1 * From tbCustomer Where EntryID=" + this.CustomerFK).FirstOrDefault());
			}
		} private Customer _CustomerCustomerFK;

		#endregion Parents
	}
}
