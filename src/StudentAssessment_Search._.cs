using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;

#pragma warning disable 1591
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class StudentAssessment_Search
	{
		#region Variable Declarations
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _StudentFK_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _StudentFK_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ClassTeacherFK_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ClassTeacherFK_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PeriodFK_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PeriodFK_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CriteriaFK_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CriteriaFK_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NumericScore_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NumericScore_2; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _AlphabeticScore_1; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _AlphabeticScore_2; 
		#endregion


        /// <summary>
        /// You can perform search on any public variable in the model <see cref="StudentAssessment_Search"/> . 
        /// You chose <see cref="SysDataSP"/> Stored Procedure. 
        /// That means your search will be passed as a sql filter to this Stored Procure. 
        /// </summary>
        #if REPEAT // built in StudentAssessment_Search.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " "
						+ Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
						+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
						+ (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + (StudentFK_1.HasValue ? ", @StudentFK_1 = " + Utils.valNull(StudentFK_1.ToString(), true) : "") + (StudentFK_2.HasValue ? ", @StudentFK_2 = " + Utils.valNull(StudentFK_2.ToString(), true) : "") + (ClassTeacherFK_1.HasValue ? ", @ClassTeacherFK_1 = " + Utils.valNull(ClassTeacherFK_1.ToString(), true) : "") + (ClassTeacherFK_2.HasValue ? ", @ClassTeacherFK_2 = " + Utils.valNull(ClassTeacherFK_2.ToString(), true) : "") + (PeriodFK_1.HasValue ? ", @PeriodFK_1 = " + Utils.valNull(PeriodFK_1.ToString(), true) : "") + (PeriodFK_2.HasValue ? ", @PeriodFK_2 = " + Utils.valNull(PeriodFK_2.ToString(), true) : "") + (CriteriaFK_1.HasValue ? ", @CriteriaFK_1 = " + Utils.valNull(CriteriaFK_1.ToString(), true) : "") + (CriteriaFK_2.HasValue ? ", @CriteriaFK_2 = " + Utils.valNull(CriteriaFK_2.ToString(), true) : "") + (NumericScore_1.HasValue ? ", @NumericScore_1 = " + Utils.valNull(NumericScore_1.ToString(), true) : "") + (NumericScore_2.HasValue ? ", @NumericScore_2 = " + Utils.valNull(NumericScore_2.ToString(), true) : "") + (AlphabeticScore_1 != null ? ", @AlphabeticScore_1 = " + Utils.valNull(AlphabeticScore_1, false) : "");
        }
        #endif
        public string SysDataSP { private get; set; } = "dbo.spStudentAssessment_Select";
	}
    #pragma warning restore 1591
}
