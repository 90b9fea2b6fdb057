using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
	[Table("tbProbateAssetsDebtorsDistribution", Schema = "dbo")]
	#endif
	public partial class ProbateAssetsDebtorsDistribution
	{
		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		private static string _SysDataSP = ">>systing";
		#endif

		private ProbateAssetsDebtors probateAssetsDebtorsProbateAssetsDebtorsFK;
		private ProbateRelatives probateRelativesProbateRelativesFK;

		#region --- Properties ---

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		public int EntryID { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		[Display(Name = "Probate Assets Debtors")]
		[ForeignKey("ProbateAssetsDebtorsProbateAssetsDebtorsFK")]
		public int ProbateAssetsDebtorsFK { get; set; }

		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Probate Relatives")]
		public int ProbateRelativesFK { get; set; }

		[Required]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Amount Due")]
		public decimal AmountDue { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		#endregion

		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		public string _ModelName
		{
			get { return "ProbateAssetsDebtorsDistribution"; }
		}
		#endif

		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		public string _TableName
		{
			get { return "tbProbateAssetsDebtorsDistribution"; }
		}
		#endif

		public string _SelectSQL
		{
			get
			{
				return "SELECT EntryID, ProbateAssetsDebtorsFK, ProbateRelativesFK, AmountDue, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef "
					+ "FROM dbo.tbProbateAssetsDebtorsDistribution ";
			}
		}

		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "");
		}
		#endif

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("?", "")
				.Replace("&", "/")
				.Replace("\"", "\\\"")
				.Replace("\n", "\\n")
				.Replace("\r", "");
		}

		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
				+ (EntryID < 1 ? "" : "&" + "EntryID=" + EntryID.ToString() + "")
				+ (ProbateAssetsDebtorsFK < 1 ? "" : withParents ? "&" + "ProbateAssetsDebtorsProbateAssetsDebtorsFK=" + ProbateAssetsDebtorsProbateAssetsDebtorsFK.ToStringUrlParameters(withParents) : "&" + "ProbateAssetsDebtorsFK=" + ProbateAssetsDebtorsFK.ToString() + "")
				+ (ProbateRelativesFK < 1 ? "" : withParents ? "&" + "ProbateRelativesProbateRelativesFK=" + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) : "&" + "ProbateRelativesFK=" + ProbateRelativesFK.ToString() + "")
				+ (AmountDue >= 1M ? "&" + "AmountDue=" + AmountDue.ToString() + "" : "")
				+ (CreatedBy.HasValue == false ? "" : "&" + "CreatedBy=" + CreatedBy.ToString() + "")
				+ (CreatedOn.HasValue == false ? "" : "&" + "CreatedOn=" + CreatedOn.ToString() + "")
				+ (UpdatedBy.HasValue == false ? "" : "&" + "UpdatedBy=" + UpdatedBy.ToString() + "")
				+ (UpdatedOn.HasValue == false ? "" : "&" + "UpdatedOn=" + UpdatedOn.ToString() + "")
				+ "&" + "IsDeleted=" + IsDeleted.ToString()
				+ "&" + "SysRowVersion=" + SysRowVersion.ToString()
				+ (String.IsNullOrEmpty(SysRef) ? "" : "&" + "SysRef=" + SysRef + "")
				+ "";
		}
		#endif

		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "");
		}
		#endif

		#region --- Model Relationships ---

		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		[ForeignKey("ProbateAssetsDebtorsFK")]
		[InverseProperty("ProbateAssetsDebtorsDistributionProbateAssetsDebtorsFKs")]
		public virtual ProbateAssetsDebtors ProbateAssetsDebtorsProbateAssetsDebtorsFK
		{
			get { return this.ProbateAssetsDebtorsFK >= 1 ? probateAssetsDebtorsProbateAssetsDebtorsFK ?? (probateAssetsDebtorsProbateAssetsDebtorsFK = DTO.ProbateAssetsDebtors_X("SELECT * FROM tbProbateAssetsDebtors WHERE EntryID=" + this.ProbateAssetsDebtorsFK.ToString()).FirstOrDefault()) : null; }
		}
		#endif

		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		[ForeignKey("ProbateRelativesFK")]
		[InverseProperty("ProbateAssetsDebtorsDistributionProbateRelativesFKs")]
		public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
		{
			get { return this.ProbateRelativesFK >= 1 ? probateRelativesProbateRelativesFK ?? (probateRelativesProbateRelativesFK = DTO.ProbateRelatives_X("SELECT * FROM tbProbateRelatives WHERE EntryID=" + this.ProbateRelativesFK.ToString()).FirstOrDefault()) : null; }
		}
		#endif

		#endregion

		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return string.Format("{0} '{1}', '{2}', '{3}',{4},'{5}','{6}'", SysDataSP,
				Utils.GetSessionValue(Sessions.UserEntryID),
				Utils.GetSessionValue(Sessions.SessionID),
				"",
				Utils.valNull(search),
				pageNo.ToString(CultureInfo.InvariantCulture),
				pageSize.ToString(CultureInfo.InvariantCulture));
		}

		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		public static string RowFirst(int id, string search = "")
		{
			return $"{SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}', '', {Utils.valNull(search)}, '{id.ToString(CultureInfo.InvariantCulture)}'";
		}
		#endif

		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		public static string RowLast(int id, string search = "")
		{
			return $"{SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','', {Utils.valNull(search)},'{id.ToString(CultureInfo.InvariantCulture)}'";
		}
		#endif

		#if REPEAT // built in Models.ProbateAssetsDebtorsDistribution.cs
		public static string RowPrevious(int id, string search = "")
		{
			return $"{SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', '', {Utils.valNull(search)}, '{id.ToString(CultureInfo.InvariantCulture)}'";
		}
		#endif

		public static string RowNext(int id, string search = "")
		{
			return string.Format("{0} '{1}', '{2}', '{3}', {4}, '{5}'", SysDataSP,
				Utils.GetSessionValue(Sessions.UserEntryID),
				Utils.GetSessionValue(Sessions.SessionID),
				"",
				Utils.valNull(search),
				id.ToString(CultureInfo.InvariantCulture));
		}
	}
}
