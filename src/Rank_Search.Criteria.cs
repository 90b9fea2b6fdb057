/*
 * Holds optional search criteria for ranks, with paired _1 and _2 fields filled from a search
 * form, and turns the values that are set into one exec statement for a search procedure. Model
 * binding fills the fields and the validation attributes check them. Search then reads the fields
 * and the session values to build the command text. It returns that text for the caller to run.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Rank_Search
	{
		/// <summary>
		/// Each criterion starts as null, so a field the form does not post stays null and Search
		/// leaves its parameter out of the command.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; } = null;

		[MaxLength(50)]
		[Display(Name = "RankName")]
		public String RankName_1 { get; set; } = null;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CadreFK")]
		public int? CadreFK_1 { get; set; } = null;

		[Display(Name = "Abbrev")]
		[MaxLength(25)]
		public String Abbrev_1 { get; set; } = null;

		[Display(Name = "Seniority")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? Seniority_1 { get; set; } = null;

		/// <summary>
		/// The _2 fields serve as range ends for the numeric criteria. GenericCompare rejects an
		/// end below its start, so EntryID_1 = 5 with EntryID_2 = 3 fails validation.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; } = null;

		[MaxLength(50)]
		[Display(Name = "RankName")]
		public String RankName_2 { get; set; } = null;

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CadreFK")]
		[GenericCompare(CompareToPropertyName = "CadreFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CadreFK_2 { get; set; } = null;

		[MaxLength(25)]
		[Display(Name = "Abbrev")]
		public String Abbrev_2 { get; set; } = null;

		[Display(Name = "Seniority")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Seniority_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? Seniority_2 { get; set; } = null;
		/// <summary>
		/// Names the procedure that Search executes. The Bind attribute on the class keeps model
		/// binding from setting it, so only code can change it.
		/// </summary>
		private string _SysDataSP = "Rank_Search";

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		public string Search()
		{
			// A parameter is appended only when its field is set. With EntryID_1 = 5 and every
			// other criterion null, the result is the two session parameters followed by ",
			// @EntryID_1=" and the valNull output for "5". Text criteria get an N prefix before
			// the valNull result, and numeric criteria are passed to valNull with true.
			return
				$"exec {SysDataSP} @AppSessionFk={Utils.GetSessionValue(Sessions.UserEntryID, "1")}" +
				$", @SessionFk={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}" +
				(EntryID_1 == null ?
					"" :
					$", @EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}") +
				(EntryID_2 == null ?
					"" :
					$", @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}") +
				(RankName_1 == null ?
					"" :
					$", @RankName_1=N{Utils.valNull(RankName_1, false)}") +
				(CadreFK_1 == null ?
					"" :
					$", @CadreFK_1={Utils.valNull(CadreFK_1.ToString(), true)}") +
				(CadreFK_2 == null ?
					"" :
					$", @CadreFK_2={Utils.valNull(CadreFK_2.ToString(), true)}") +
				(Abbrev_1 == null ?
					"" :
					$", @Abbrev_1=N{Utils.valNull(Abbrev_1, false)}") +
				(Seniority_1 == null ?
					"" :
					$", @Seniority_1={Utils.valNull(Seniority_1.ToString(), true)}") +
				(Seniority_2 == null ?
					"" :
					$", @Seniority_2={Utils.valNull(Seniority_2.ToString(), true)}");

		}
	}
}
