using System.Linq;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Xml.Serialization;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[Table("tbEmployeePaypoint", Schema = "dbo")]
	public partial class EmployeePaypoint
	{

		public EmployeePaypoint() { }

		#region //--==--==--==-- Properties --==--==--==--

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Id")]
		public Int32 EntryID { get; set; } //EntryID (Primary key)
		[Display(Name = "Employee"), ForeignKey("EmployeeEmployeeFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Required]
		public Int32 EmployeeFK { get; set; } //EmployeeFK (Foreign key)
		[Display(Name = "Paypoint"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Required]
		public Int32 PaypointFK { get; set; } //PaypointFK (Foreign key)
		[Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CreatedBy { get; set; } //CreatedBy
		[Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; } //CreatedOn
		[Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? UpdatedBy { get; set; } //UpdatedBy
		[Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; } //UpdatedOn
		[Display(Name = "Deleted?"), Required]
		public Boolean IsDeleted { get; set; } //IsDeleted
		[Display(Name = "Sys Row Version"), HiddenInput]
		public Int64 SysRowVersion { get; set; } //SysRowVersion
		[Display(Name = "Sys Ref"), MaxLength(150)]
		public String SysRef { get; set; } //SysRef


		#endregion //--==--==--==-- Properties --==--==--==--

		#region //--==--==--==-- Methods -==--==--==--
		#if REPEAT // built in EmployeePaypoint.cs
		public String _ModelName { get { return "EmployeePaypoint"; } }
		public String _TableName { get { return "tbEmployeePaypoint"; } }
		public String _SelectSQL { get { return "SELECT * FROM dbo.tbEmployeePaypoint"; } }
		#endif

		public override String ToString()
		{
			return ToStringUrlParameters().Replace("[And]", "&").Replace("[Equal]", "=").Replace("?", "");
		}
		#if REPEAT // built in EmployeePaypoint.cs
		public String ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("[And]", "&").Replace("[Equal]", "=").Replace("\"", "[__quote]").Replace("'", "[__squote]").Replace("\r", "[__return]");
		}
		public String ToStringUrlParameters(bool withParents = false)
		{
			string strOut = $@"?{(EntryID >= 1 ? "EntryID=" + EntryID + "&" : "")}" +
					$"{(EmployeeFK >= 1 ? withParents ? "" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&" : "EmployeeFK=" + EmployeeFK + "&" : "")}" +
					$"{(PaypointFK >= 1 ? withParents ? "" + PaypointPaypointFK.ToStringUrlParameters(withParents) + "&" : "PaypointFK=" + PaypointFK + "&" : "")}" +
					$"{(!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy}&")}" +
					$"{(!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn}&")}" +
					$"{(!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy}&")}" +
					$"{(!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn}&")}" +
					$"IsDeleted={IsDeleted}" +
					$"&SysRowVersion={SysRowVersion}" +
					$"&{(string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}&")}" +
					$"";
			return strOut;
		}
		#endif
		public String ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}

		#endregion //--==--==--==-- Methods -==--==--==--

		#region //--==--==--==-- Navigation properties --==--==--==--

		private Employee _EmployeeEmployeeFK;
		[ForeignKey("EmployeeFK"), InverseProperty("EmployeePaypointEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK
		{
			get
			{
				if (EmployeeFK >= 1)
					return _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X($"SELECT * FROM tbEmployee WHERE EntryID = {EmployeeFK}").FirstOrDefault());
				else
					return null;
			}
		}
		private Paypoint _PaypointPaypointFK;
		[ForeignKey("PaypointFK"), InverseProperty("EmployeePaypointPaypointFKs")]
		public virtual Paypoint PaypointPaypointFK
		{
			get
			{
				if (PaypointFK >= 1)
					return _PaypointPaypointFK ?? (_PaypointPaypointFK = DTO.Paypoint_X($"SELECT * FROM tbPaypoint WHERE EntryID = {PaypointFK}").FirstOrDefault());
				else
					return null;
			}
		}
		#endregion //--==--==--==-- Navigation properties --==--==--==--

		#region //--==--==--==-- SQL (lists) methods -==--==--==--
		public static String SysDataSP { private get; set; } = "UI_EmployeePaypoint";
		#if REPEAT // built in EmployeePaypoint.cs
		public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
		{
			return $@"EXECUTE {SysDataSP}   
              @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},
              @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, 
			@_Search = {MyCode.Utils.valNull(search)}, 
			@_PageNo = {pageNo.ToString(CultureInfo.InvariantCulture)},
            @_PageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		public static String RowFirst(int id, String search = "")
		{
			return $@"EXECUTE {SysDataSP}   
              @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},
              @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, 
			@_Search = {MyCode.Utils.valNull(search)}, 
			@_FirstRowOnPage = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static String RowLast(int id, String search = "")
		{
			return $@"EXECUTE {SysDataSP}   
              @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},
              @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, 
			@_Search = {MyCode.Utils.valNull(search)}, 
			@_LastRowOnPage = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static String RowPrevious(int id, String search = "")
		{
			return $@"EXECUTE {SysDataSP}   
              @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},
              @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, 
			@_Search = {MyCode.Utils.valNull(search)}, 
			@_PreviousRowFromId = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static String RowNext(int id, String search = "")
		{
			return $@"EXECUTE {SysDataSP}   
              @UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")},
              @SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, 
			@_Search = {MyCode.Utils.valNull(search)}, 
			@_NextRowFromId = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif
		#endregion //--==--==--==-- SQL (lists) methods -==--==--==--
	}
}
