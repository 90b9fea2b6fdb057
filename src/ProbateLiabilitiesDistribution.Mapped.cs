using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;
using ErpWeb.Services;
using System.Data.Common;

namespace ErpWeb.Services.Models
{
	[Table("tbProbateLiabilitiesDistribution", Schema = "dbo")]
	public partial class ProbateLiabilitiesDistribution
	{
		private int _EntryID;
		private int _ProbateLiabilitiesFK;
		private int _ProbateRelativesFK;
		private decimal _AmountDue;
		private Nullable<int> _CreatedBy;
		private Nullable<DateTime> _CreatedOn;
		private Nullable<int> _UpdatedBy;
		private Nullable<DateTime> _UpdatedOn;
		private bool _IsDeleted;
		private Int64 _SysRowVersion;
		private string _SysRef;

		private ProbateLiabilities _ProbateLiabilitiesProbateLiabilitiesFK;
		private ProbateRelatives _ProbateRelativesProbateRelativesFK;

		public ProbateLiabilitiesDistribution()
		{
		}

		[Key]
		[DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		public int EntryID { get { return this._EntryID; } set { this._EntryID = value; } }

		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Probate Liabilities")]
		[ForeignKey("ProbateLiabilitiesProbateLiabilitiesFK")]
		public int ProbateLiabilitiesFK { get { return this._ProbateLiabilitiesFK; } set { this._ProbateLiabilitiesFK = value; } }

		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Probate Relatives")]
		public int ProbateRelativesFK { get { return this._ProbateRelativesFK; } set { this._ProbateRelativesFK = value; } }

		[Required]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Amount Due")]
		public decimal AmountDue { get { return this._AmountDue; } set { this._AmountDue = value; } }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public Nullable<int> CreatedBy { get { return this._CreatedBy; } set { this._CreatedBy = value; } }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public Nullable<DateTime> CreatedOn { get { return this._CreatedOn; } set { this._CreatedOn = value; } }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public Nullable<int> UpdatedBy { get { return this._UpdatedBy; } set { this._UpdatedBy = value; } }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public Nullable<DateTime> UpdatedOn { get { return this._UpdatedOn; } set { this._UpdatedOn = value; } }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get { return this._IsDeleted; } set { this._IsDeleted = value; } }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public Int64 SysRowVersion { get { return this._SysRowVersion; } set { this._SysRowVersion = value; } }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get { return this._SysRef; } set { this._SysRef = value; } }

		#if REPEAT // built in ProbateLiabilitiesDistribution.cs
		public string _ModelName { get { return "ProbateLiabilitiesDistribution"; } }
		#endif

		#if REPEAT // built in ProbateLiabilitiesDistribution.cs
		public string _TableName { get { return "tbProbateLiabilitiesDistribution"; } }
		#endif

		#if REPEAT // built in ProbateLiabilitiesDistribution.cs
		public string _SelectSQL { get { return "Select * FROM tbProbateLiabilitiesDistribution"; } }
		#endif

		public override string ToString()
		{
			return ToStringUrlParameters().Replace(" ", "%20").Replace("#", "%23").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(" ", "%20").Replace("#", "%23").Replace("SyntaxError: JSON.parse: ", "").Replace("'", "").Replace("&null", "");
		}

		#if REPEAT // built in ProbateLiabilitiesDistribution.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return	"&EntryID=" + (this.EntryID < 1 ? "" : "" + this.EntryID + "") +
					(ProbateLiabilitiesFK < 1 ? "" : (withParents == true ? "&ProbateLiabilitiesProbateLiabilitiesFK=" + ProbateLiabilitiesProbateLiabilitiesFK.ToStringUrlParameters(withParents) + "&" : "&ProbateLiabilitiesFK=" + ProbateLiabilitiesFK.ToString() + "")) +
					(ProbateRelativesFK < 1 ? "" : (withParents == true ? "&ProbateRelativesProbateRelativesFK=" + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + "&" : "&ProbateRelativesFK=" + ProbateRelativesFK.ToString() + "")) +
					(AmountDue == 0 ? "&AmountDue=0.00" : "&AmountDue=" + AmountDue.ToString() + "") +
					(CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "") +
					(CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "") +
					(UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
					(UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
					"&IsDeleted=" + IsDeleted.ToString() +
					"&SysRowVersion=" + SysRowVersion.ToString() + "" +
					(string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "") +
					"&";
		}
		#endif

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", "");
		}

		[ForeignKey("ProbateLiabilitiesFK")]
		[InverseProperty("ProbateLiabilitiesDistributionProbateLiabilitiesFKs")]
		public virtual ProbateLiabilities ProbateLiabilitiesProbateLiabilitiesFK
		{
			get
			{
				if(this.ProbateLiabilitiesFK < 1) return null;
				if(this._ProbateLiabilitiesProbateLiabilitiesFK == null)
				{
					this._ProbateLiabilitiesProbateLiabilitiesFK = DTO.ProbateLiabilities_X("SELECT * FROM tbProbateLiabilities WHERE EntryID = " + this.ProbateLiabilitiesFK.ToString()).FirstOrDefault();
				}
				return this._ProbateLiabilitiesProbateLiabilitiesFK;
			}
		}

		[ForeignKey("ProbateRelativesFK")]
		[InverseProperty("ProbateLiabilitiesDistributionProbateRelativesFKs")]
		public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
		{
			get
			{
				if(this.ProbateRelativesFK < 1) return null;
				if(this._ProbateRelativesProbateRelativesFK == null)
				{
					this._ProbateRelativesProbateRelativesFK = DTO.ProbateRelatives_X("SELECT * FROM tbProbateRelatives WHERE EntryID = " + this.ProbateRelativesFK.ToString()).FirstOrDefault();
				}
				return this._ProbateRelativesProbateRelativesFK;
			}
		}

		#if REPEAT // built in ProbateLiabilitiesDistribution.cs
		private static string _SysDataSP = ErpWeb.Services.Models.DTOConnection.SysDataSP();
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return	"call " + SysDataSP + "ProbateLiabilitiesDistribution_All(" +
				"(select @out_var := `out_var`), " +
				"" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"" + Utils.GetSessionValue(Sessions.SessionID) + ", " +
				"" + Utils.valNull(search) + ", " +
				"" + pageNo + ", " +
				"" + pageSize + ")";
		}
		public static string RowFirst(int id, string search = "")
		{
			return	"call " + SysDataSP + "ProbateLiabilitiesDistribution_First(" +
				"(select @out_var := `out_var`), " +
				"" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"" + Utils.GetSessionValue(Sessions.SessionID) + ", " +
				"" + Utils.valNull(search) + ", " +
				"" + id + ")";
		}
		public static string RowLast(int id, string search = "")
		{
			return	"call " + SysDataSP + "ProbateLiabilitiesDistribution_Last(" +
				"(select @out_var := `out_var`), " +
				"" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"" + Utils.GetSessionValue(Sessions.SessionID) + ", " +
				"" + Utils.valNull(search) + ", " +
				"" + id + ")";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return	"call " + SysDataSP + "ProbateLiabilitiesDistribution_Previous(" +
				"(select @out_var := `out_var`), " +
				"" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"" + Utils.GetSessionValue(Sessions.SessionID) + ", " +
				"" + Utils.valNull(search) + ", " +
				"" + id + ")";
		}
		public static string RowNext(int id, string search = "")
		{
			return	"call " + SysDataSP + "ProbateLiabilitiesDistribution_Next(" +
				"(select @out_var := `out_var`), " +
				"" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				"" + Utils.GetSessionValue(Sessions.SessionID) + ", " +
				"" + Utils.valNull(search) + ", " +
				"" + id + ")";
		}
	}
}
