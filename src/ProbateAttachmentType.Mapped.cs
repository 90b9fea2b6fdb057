using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using static ErpWeb.Services.Models.Common;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbProbateAttachmentType", Schema = "dbo")]
	public partial class ProbateAttachmentType
	{

		int entryID;
		[Key]
		[Display(Name = @"Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID
		{
			get
			{
				return this.entryID;
			}
			set
			{
				this.entryID = value;
			}
		}

		string probateAttachmentTypeName;
		[MaxLength(150)]
		[Display(Name = @"Probate Attachment Type Name")]
		[Required]
		public string ProbateAttachmentTypeName
		{
			get
			{
				return this.probateAttachmentTypeName;
			}
			set
			{
				this.probateAttachmentTypeName = value;
			}
		}

		bool isRequired;
		[Required]
		[Display(Name = @"Required?")]
		public bool IsRequired
		{
			get
			{
				return this.isRequired;
			}
			set
			{
				this.isRequired = value;
			}
		}

		int? createdBy;
		[Display(Name = @"Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy
		{
			get
			{
				return this.createdBy;
			}
			set
			{
				this.createdBy = value;
			}
		}

		DateTime? createdOn;
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
		[Display(Name = @"Created On")]
		public DateTime? CreatedOn
		{
			get
			{
				return this.createdOn;
			}
			set
			{
				this.createdOn = value;
			}
		}

		int? updatedBy;
		[Display(Name = @"Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
		{
			get
			{
				return this.updatedBy;
			}
			set
			{
				this.updatedBy = value;
			}
		}

		DateTime? updatedOn;
		[DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = @"Updated On")]
		public DateTime? UpdatedOn
		{
			get
			{
				return this.updatedOn;
			}
			set
			{
				this.updatedOn = value;
			}
		}

		bool isDeleted;
		[Required]
		[Display(Name = @"Deleted?")]
		public bool IsDeleted
		{
			get
			{
				return this.isDeleted;
			}
			set
			{
				this.isDeleted = value;
			}
		}

		long sysRowVersion;
		[HiddenInput]
		[Display(Name = @"Sys Row Version")]
		public long SysRowVersion
		{
			get
			{
				return this.sysRowVersion;
			}
			set
			{
				this.sysRowVersion = value;
			}
		}
		public string _ModelName { get { return "ProbateAttachmentType"; } }
		public string _TableName { get { return "dbo.tbProbateAttachmentType"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbProbateAttachmentType WITH (NOLOCK) "; } }




		#region Metodos

		#if REPEAT // built in ProbateAttachmentType.cs
		public override string ToString() { return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", "/").Replace("=", ""); }
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "/").Replace("=", "/").Replace("\"", "\\\"").Replace(Environment.NewLine, " "); }
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" + (EntryID < 1 ? "EntryID=" : "EntryID=" + EntryID.ToString()) +
				(!string.IsNullOrEmpty(ProbateAttachmentTypeName) ? "&ProbateAttachmentTypeName=" + ProbateAttachmentTypeName : "&ProbateAttachmentTypeName=") +
				"&IsRequired=" + IsRequired.ToString() +
				(!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString()) +
				(!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString()) +
				(!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString()) +
				(!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString()) +
				"&IsDeleted=" + IsDeleted.ToString() +
				"&SysRowVersion=" + SysRowVersion.ToString();
		}
		public string ToStringUrl() { return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&CreatedBy=", "").Replace("&", ""); }
		#endif

		public async virtual Task<ICollection<ProbateAttachment>> ProbateAttachmentAttachmentTypes(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and ")) { sqlFilter = "and " + sqlFilter; }
			List<ProbateAttachment> listProbateAttachment = await DTO.ProbateAttachment("SELECT * FROM dbo.tbProbateAttachment WITH (NOLOCK) where AttachmentType = " + EntryID.ToString() + sqlFilter + ";");
			return listProbateAttachment;
		}


		#endregion

		#region singleton

		private static string sysDataSP = "SP_GenericSys1";

		public static string SysDataSP
		{
			private get
			{
				return sysDataSP;
			}
			set
			{
				sysDataSP = value;
			}
		}
		#if REPEAT // built in ProbateAttachmentType.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @DtoString = " + "'SELECT * FROM dbo.tbProbateAttachmentType WITH (NOLOCK)'" + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in ProbateAttachmentType.cs
		public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @DtoString = " + "'SELECT * FROM dbo.tbProbateAttachmentType WITH (NOLOCK)'" + ", @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @DtoString = " + "'SELECT * FROM dbo.tbProbateAttachmentType WITH (NOLOCK)'" + ", @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @DtoString = " + "'SELECT * FROM dbo.tbProbateAttachmentType WITH (NOLOCK)'" + ", @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @DtoString = " + "'SELECT * FROM dbo.tbProbateAttachmentType WITH (NOLOCK)'" + ", @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endif


		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public DateTime? Created { get; set; }
		public DateTime? Modified { get; set; }
		public string Creator { get; set; }
		public int Flag { get; set; }
		public int ID { get; set; }
		public string Modifier { get; set; }
		public string Note { get; set; }
		public string TypeName { get; set; }
	}
}
