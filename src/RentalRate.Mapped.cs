using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbRentalRate", Schema = "dbo")]
    public partial class RentalRate
    {
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		public int EntryID { get; set; }

		[Required]
		[MaxLength(150)]
		[Display(Name = "Rental Rate Name")]
		public string RentalRateName { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }




		public string _ModelName
		{
			get
			{
				return "RentalRate";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbRentalRate";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "" +
					"SELECT EntryID, RentalRateName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted " + MyCode.Settings.SysRowVersionQuery + ", Checksum(EntryID, RentalRateName) CheckSum FROM tbRentalRate WITH (NOLOCK)" +
					"";
			}
		}



		public override string ToString()
		{
			return ToStringUrlParameters().Replace(", ", " ").Replace("&&", ", ").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(", ", " ").Replace("&&", ", ").Replace("&", "").Replace("\"", "\\\"").Replace(": ", "\":\"").Replace("'", "\"");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return
						 "&" + ((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + "&" : "")
				 /**/  + ((string.IsNullOrEmpty(RentalRateName)) ? "" : "RentalRateName=" + RentalRateName + "&")
				 /**/  + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
				 /**/  + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
				 /**/  + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
				 /**/  + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
				 /**/  + "IsDeleted=" + IsDeleted.ToString() + "&"
				 /**/  + "SysRowVersion=" + SysRowVersion.ToString() + "&"
			;			
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("&", "");
		}




		public virtual async Task<ICollection<PlotOwnershipChange>> PlotOwnershipChangeRentalRateFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
				sqlFilter = " and " + sqlFilter;

			var result = await DTO.PlotOwnershipChange("SELECT * FROM tbPlotOwnershipChange WHERE RentalRateFK = " + EntryID + sqlFilter + " ORDER BY EntryID Desc");
			return result;
		}



		private static string sysDataSP = "spSelect_RentalRate";

		public static string SysDataSP
		{
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}

		#if REPEAT // built in RentalRate.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return " EXEC " + SysDataSP + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @QSearch = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture); }
		public static string RowFirst(int id, string search = "")																	{ return " EXEC " + SysDataSP + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @QSearch = " + MyCode.Utils.valNull(search) + ", @First = " + id.ToString(CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = "")																	{ return " EXEC " + SysDataSP + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @QSearch = " + MyCode.Utils.valNull(search) + ", @Last = " + id.ToString(CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search = "")																{ return " EXEC " + SysDataSP + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @QSearch = " + MyCode.Utils.valNull(search) + ", @Previous = " + id.ToString(CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "")																	{ return " EXEC " + SysDataSP + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @QSearch = " + MyCode.Utils.valNull(search) + ", @Next = " + id.ToString(CultureInfo.InvariantCulture); }
		#endif


	}
}
