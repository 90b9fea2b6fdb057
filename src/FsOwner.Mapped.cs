using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;




namespace ErpWeb.Services.Models
{

    [Table(name: "tbFsOwner", Schema = "dbo")]
    public partial class FsOwner 
    {
		#region Properties

		/// <summary>
		/// Id
		/// </summary>

		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		[Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int EntryID { get; set; }
		/// <summary>
		/// FullName
		/// </summary>

		[Display(Name = "Full Name"), Required, MaxLength(150)] public string FullName { get; set; }
		/// <summary>
		/// EmailAddress
		/// </summary>

		[Display(Name = "Email Address"), EmailAddress(ErrorMessage = "Invalid Email Address"), DataType(DataType.EmailAddress), Required, MaxLength(150)] public string EmailAddress { get; set; }
		/// <summary>
		/// PhoneNumber
		/// </summary>

		[Display(Name = "Phone Number"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? PhoneNumber { get; set; }
		/// <summary>
		/// CustomerFK
		/// </summary>

		[ForeignKey("CustomerCustomerFK"), Display(Name = "Customer"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? CustomerFK { get; set; }
		/// <summary>
		/// CreatedBy
		/// </summary>

		[Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? CreatedBy { get; set; }
		/// <summary>
		/// CreatedOn
		/// </summary>

		[Display(Name = "Created On"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)] public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// UpdatedBy
		/// </summary>

		[Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? UpdatedBy { get; set; }
		/// <summary>
		/// UpdatedOn
		/// </summary>

		[Display(Name = "Updated On"), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}"), DataType(DataType.Date)] public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// IsDeleted
		/// </summary>

		[Display(Name = "Deleted?"),Required] public bool IsDeleted { get; set; }
		/// <summary>
		/// SysRowVersion
		/// </summary>

		[Display(Name = "Sys Row Version"), HiddenInput] public long SysRowVersion { get; set; }
		/// <summary>
		/// SysRef
		/// </summary>

		[Display(Name = "Sys Ref"), MaxLength(150)] public string SysRef { get; set; }

		#endregion

		#region Foreign Keys

		/// <summary>
		/// CustomerFK is a "has value" foreign key, because of CustomerFK (nullable int => int?).
		/// </summary>
		[ForeignKey("CustomerFK"), InverseProperty("FsOwnerCustomerFKs")]
		public virtual Customer CustomerCustomerFK { get { return CustomerFK == null ? null : _customer = _customer ?? DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK).FirstOrDefault(); } }

		Customer _customer;
		#endregion

		#region MVC GENERATED functions
		public static string SysDataSP { private get; set; } = "SysData";
		#if REPEAT // built in FsOwner.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + @" 'getFsOwner', " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", 
		@filter = " + Utils.valNull(search) + @", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);

		}
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + @" 'getFsOwner', " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", 
		@filter = " + Utils.valNull(search) + @", @rowFirst = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + @" 'getFsOwner', " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", 
		@filter = " + Utils.valNull(search) + @", @rowLast = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + @" 'getFsOwner', " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", 
		@filter = " + Utils.valNull(search) + @", @rowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + @" 'getFsOwner', " + Utils.GetSessionValue(Sessions.UserEntryID) + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", 
		@filter = " + Utils.valNull(search) + @", @rowNext = " + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		public string _ModelName { get { return GetType().FullName; } }

		public string _TableName { get { return "[dbo].[tbFsOwner]"; } }

		#if REPEAT // built in FsOwner.cs
		public string _SelectSQL { get { return @"SELECT TX.*, TX.[EntryID] _FK, Par_0.[Name] CustomerCustomerFK__Name FROM  [dbo].[vFsOwner] TX 
LEFT OUTER JOIN [dbo].[vCustomer] Par_0 ON Par_0.[EntryID] = TX.[CustomerFK]  "; } }
		#endif

		#if REPEAT // built in FsOwner.cs
		public override string ToString()
		{ return ToStringUrlParameters().Replace("?", "").Replace("fsOwner.", "").Replace("&", ""); }
		public string ToStringJson(bool withParents = true)
		{ return ToStringUrlParameters(withParents).Replace("?", "").Replace("fsOwner.", "").Replace("&", ",").Replace("=", ":").Replace("_Time", ""); }
		public string ToStringUrlParameters(bool withParents = false)
		{return 
				"?fsOwner.EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" +
				"fsOwner.FullName=" + (string.IsNullOrEmpty(FullName) ? "" : FullName) + "&" +
				"fsOwner.EmailAddress=" + (string.IsNullOrEmpty(EmailAddress) ? "" : EmailAddress) + "&" +
				"fsOwner.PhoneNumber=" + (PhoneNumber != null ? PhoneNumber.ToString() : "") + "&" +
				(CustomerFK == null ? "" : withParents ? "fsOwner.CustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "fsOwner.CustomerFK=" + CustomerFK.ToString() + "&") +
				"fsOwner.CreatedBy=" + (CreatedBy != null ? CreatedBy.ToString() : "") + "&" +
				"fsOwner.CreatedOn=" + (CreatedOn != null ? CreatedOn.ToString() : "") + "&" +
				"fsOwner.UpdatedBy=" + (UpdatedBy != null ? UpdatedBy.ToString() : "") + "&" +
				"fsOwner.UpdatedOn=" + (UpdatedOn != null ? UpdatedOn.ToString() : "") + "&" +
				"fsOwner.IsDeleted=" + IsDeleted.ToString() + "&" +
				"fsOwner.SysRowVersion=" + SysRowVersion.ToString() + "&" +
				"fsOwner.SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&") +
				"";}
		#endif

		#if REPEAT // built in FsOwner.cs
		public string ToStringUrl()
		{ return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
		#endif
		#endregion

		#region LINQ Foreign-Key functions

		 /// <summary>
		 /// FsOwnerFK:FsCard.FsOwnerFK
		 /// </summary>
		#if REPEAT // built in FsOwner.cs
		public virtual async Task<ICollection<FsCard>>FsCardFsOwnerFKs(string sqlFilter = "") { if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and " )){sqlFilter = " AND " + sqlFilter;} return await DTO.FsCard(" TX.FsOwnerFK = " + EntryID + sqlFilter + " "); }
		#endif

		 /// <summary>
		 /// FsOwnerFK:FsVehicle.FsOwnerFK
		 /// </summary>
		#if REPEAT // built in FsOwner.cs
		public virtual async Task<ICollection<FsVehicle>>FsVehicleFsOwnerFKs(string sqlFilter = "") { if(sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and " )){sqlFilter = " AND " + sqlFilter;} return await DTO.FsVehicle(" TX.FsOwnerFK = " + EntryID + sqlFilter + " "); }
		#endif


		#endregion

	}//Cls
}//Ns
