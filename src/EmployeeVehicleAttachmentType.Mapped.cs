using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
	[Table("tbEmployeeVehicleAttachmentType", Schema = "dbo")]
	public partial class EmployeeVehicleAttachmentType
	{
	
		#if REPEAT // built in EmployeeVehicleAttachmentType.cs
		public virtual async Task<ICollection<EmployeeVehicleAttachment>> EmployeeVehicleAttachmentAttachmentTypes(string sqlFilter = "")
		{
			var x = new List<EmployeeVehicleAttachment>();
			return await Task.FromResult(x);
		}
		#endif

		private static string _SysDataSP = "dbEmployeeVehicleAttachmentType_Load";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  @incomingSql = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  @incomingSql = " + Utils.valNull(search) + ", @ResultID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  @incomingSql = " + Utils.valNull(search) + ", @ResultRow = 999999999, @ResultID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  @incomingSql = " + Utils.valNull(search) + ", @ResultRow = -1, @ResultID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",  @incomingSql = " + Utils.valNull(search) + ", @ResultRow = 1, @ResultID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		[Key]
		[Display(Name = "Id"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
		#if REPEAT // built in EmployeeVehicleAttachmentType.cs
		[Display(Name = "Vehicle Attachment Type Name"), Required, MaxLength(150)]
		public string VehicleAttachmentTypeName { get; set; }
		#endif
		[Display(Name = "Required?"), Required]
		public bool IsRequired { get; set; }
		[Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
		[Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }
		[Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
		[Display(Name = "Updated On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }
		[Display(Name = "Deleted?"), Required]
		public bool IsDeleted { get; set; }
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }


		public string _ModelName {get{ return "EmployeeVehicleAttachmentType"; }}
		public string _TableName {get{ return "[dbo].[tbEmployeeVehicleAttachmentType]"; }}
		public string _SelectSQL { get {  return @"SELECT [EntryID], [VehicleAttachmentTypeName], [IsRequired], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [dbo].[tbEmployeeVehicleAttachmentType]"; } }

		#if REPEAT // built in EmployeeVehicleAttachmentType.cs
		public override string ToString() { return this.ToStringUrlParameters(false).Replace("?", "").Replace("|", "&").Replace("=null", ""); }
		public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("|", "&").Replace("=", ":").Replace("&", ", ").Replace(",","&#44"); }
		public string ToStringUrlParameters(bool withParents = false)
		{

			return "?EntryID=" + (this.EntryID < 1 ? @"" : this.EntryID.ToString()+"") + "|VehicleAttachmentTypeName=" + (!string.IsNullOrEmpty(VehicleAttachmentTypeName) ? VehicleAttachmentTypeName.ToString() + "" : "") + "|IsRequired=" + this.IsRequired + "|CreatedBy=" + (this.CreatedBy==null?@"" : this.CreatedBy.ToString()+"") + "|CreatedOn=" + (this.CreatedOn==null?@"" : this.CreatedOn.ToString()+"") + "|UpdatedBy=" + (this.UpdatedBy==null?@"" : this.UpdatedBy.ToString()+"") + "|UpdatedOn=" + (this.UpdatedOn==null?@"" : this.UpdatedOn.ToString()+"") + "|IsDeleted=" + this.IsDeleted + "|SysRowVersion=" + this.SysRowVersion + "";
		}
		public string ToStringUrl()
		{

			return this.ToStringUrlParameters(false).Replace("?", "").Replace("EntryID=", "").Replace("=null", "");
		}
		#endif





	
	}
}
