using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	//^^ Base model search start ^^
	/// <summary>
	/// Search properties, nullable, range and like values
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Approvals_Search
	{
		#region ===============  Properties
		/* NB Ranges are the colum name with "_1" and "_2" added
		 * eg CaseNumber_1, CaseNumber_2
		 */

		#region ===============  Auto created search fields

		[RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
		[Display(Name = "EntryID")]
		        public int? EntryID_1 { get; set; }

		[Display(Name = "BaseTable")]
		[MaxLength(50)]
		public string BaseTable_1 { get; set; } 

		[Display(Name = "RequestNotes")]
		[MaxLength(100)]
		public string RequestNotes_1 { get; set; } 

		[Display(Name = "RequestSQL")]
		[MaxLength(500)]
		public string RequestSQL_1 { get; set; } 

		[RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
		[Display(Name = "RequestedBy")]
		        public int? RequestedBy_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
		[Display(Name = "ApprovedBy")]
		        public int? ApprovedBy_1 { get; set; }

		[Display(Name = "ApprovedOn")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ApprovedOn_1 { get; set; }


		[RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		        public int? EntryID_2 { get; set; }

		[Display(Name = "BaseTable")]
		[MaxLength(50)]
		public string BaseTable_2 { get; set; } 

		[Display(Name = "RequestNotes")]
		[MaxLength(100)]
		public string RequestNotes_2 { get; set; } 

		[Display(Name = "RequestSQL")]
		[MaxLength(500)]
		public string RequestSQL_2 { get; set; } 

		[RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "RequestedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "RequestedBy")]
		        public int? RequestedBy_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
		[Display(Name = "ApprovedBy")]
		[GenericCompare(CompareToPropertyName = "ApprovedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		        public int? ApprovedBy_2 { get; set; }

		[Display(Name = "ApprovedOn")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "ApprovedOn_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ApprovedOn_2 { get; set; }



		#endregion ===============  Auto created search fields


		/// <summary>
		/// Used by SP to determine which SP to use for search results usually SysData. Can be overwritten as required
		/// </summary> 
		private string Sp_SysData = "[dbo].[SysData]";

        public string SysDataSP
        {
            private get { return Sp_SysData; }
            set { Sp_SysData = value; }
        }
		#if REPEAT // built in MISC_Models.cs
		public string Search()
		{
			return "exec " + SysDataSP +
			" 'Approvals', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
			(EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
			(EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
			(BaseTable_1 == null ? "" : ", @BaseTable_1=" + MyCode.Utils.valNull(BaseTable_1, false)) +
			(RequestNotes_1 == null ? "" : ", @RequestNotes_1=" + MyCode.Utils.valNull(RequestNotes_1, false)) +
			(RequestSQL_1 == null ? "" : ", @RequestSQL_1=" + MyCode.Utils.valNull(RequestSQL_1, false)) +
			(RequestedBy_1 == null ? "" : ", @RequestedBy_1=" + MyCode.Utils.valNull(RequestedBy_1.ToString(), true)) +
			(RequestedBy_2 == null ? "" : ", @RequestedBy_2=" + MyCode.Utils.valNull(RequestedBy_2.ToString(), true)) +
			(ApprovedBy_1 == null ? "" : ", @ApprovedBy_1=" + MyCode.Utils.valNull(ApprovedBy_1.ToString(), true)) +
			(ApprovedBy_2 == null ? "" : ", @ApprovedBy_2=" + MyCode.Utils.valNull(ApprovedBy_2.ToString(), true)) +
			(ApprovedOn_1 == null ? "" : ", @ApprovedOn_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ApprovedOn_1))) +
			(ApprovedOn_2 == null ? "" : ", @ApprovedOn_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ApprovedOn_2))) +
				"";
		}
		#endif
		#endregion

	}
}
