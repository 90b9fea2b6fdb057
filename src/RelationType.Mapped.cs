using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;



namespace ErpWeb.Services.Models
{
	///=====================================================================
	/// Class RelationType
	[Table("tbRelationType", Schema = "dbo")]

	public partial class RelationType
	{
		private static string _SysDataSP = "RelationType";

		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		public int EntryID { get; set; }

		[MaxLength(50)]
		[Required]
		[Display(Name = "Relationship")]
		public String Relationship { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		public string _ModelName
		{
			get { return "RelationType"; }
		}

		public string _TableName
		{
			get { return "tbRelationType"; }
		}

		public string _SelectSQL
		{
			get { return "select * from dbo.tbRelationType"; }
		}

		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("&", ", ").Replace("[", "RelationType [").Replace("'", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("&", ", \"").Replace("[", "{\"").Replace("=", "\": ").Replace("'", "\"").Replace("]", "}");
		}

		#if REPEAT // built in RelationType.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "[" +
				(EntryID >= 1 ? "EntryID='" + EntryID.ToString() + "'" : "EntryID=null") +
				(string.IsNullOrEmpty(Relationship) ? "&Relationship=null" : "&Relationship='" + Relationship + "'") +
				(CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy='" + CreatedBy.ToString() + "'") +
				(CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn='" + CreatedOn.ToString() + "'") +
				(UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy='" + UpdatedBy.ToString() + "'") +
				(UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn='" + UpdatedOn.ToString() + "'") +
				"&IsDeleted='" + IsDeleted.ToString() +
				"'&SysRowVersion='" + SysRowVersion.ToString() + "']";
		}
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("[", "").Replace("]", "").Replace("'", "");
		}

		public virtual async Task<ICollection<NoncorporateRelatives>> NoncorporateRelativesRelationTypeFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
				sqlFilter = " and " + sqlFilter;
			return await DTO.NoncorporateRelatives("select * from dbo.tbNoncorporateRelatives where RelationTypeFK=" + EntryID.ToString() + sqlFilter + " order by EntryID");
		}

		public virtual async Task<ICollection<ProbateParty>> ProbatePartyRelationshipToDeceaseds(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
				sqlFilter = " and " + sqlFilter;
			return await DTO.ProbateParty("select * from dbo.tbProbateParty where RelationshipToDeceased=" + EntryID.ToString() + sqlFilter + " order by EntryID");
		}

		public static string SysDataSP
		{
			get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		private static string SpHeader(string search)
		{
			return $"exec {SysDataSP} @AppSessionFk={Utils.GetSessionValue(Sessions.UserEntryID, "1")}" +
				$", @SessionFk={Utils.GetSessionValue(Sessions.SessionID, "1")}" +
				$", @Search=N{Utils.valNull(search)}";
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return SpHeader(search) +
				$", @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}" +
				$", @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowFirst(int id, string search = "")
		{
			return SpHeader(search) + $", @RowFirst={id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowLast(int id, string search = "")
		{
			return SpHeader(search) + $", @RowLast={id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return SpHeader(search) + $", @RowPrevious={id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowNext(int id, string search = "")
		{
			return SpHeader(search) + $", @RowNext={id.ToString(CultureInfo.InvariantCulture)}";
		}
	}
}
