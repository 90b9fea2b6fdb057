using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models 
{
    /// <summary>
    /// Range search form: each _1 property is a lower bound, each _2 property the matching upper
    /// bound, and every bound is optional.
    /// </summary>
    public  partial class CacRegistrationAppn_Search 
     { 

     [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		public int? EntryID_1 { get; set; } 
		[Display(Name = "CacNameReservationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		public int? CacNameReservationFK_1 { get; set; } 
		[Display(Name = "ApplicantFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		public int? ApplicantFK_1 { get; set; } 
		/// <summary>
		/// Edit mode shows the same day-month-year text, so posted values come back in that form.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateSubmitted")]
		public DateTime? DateSubmitted_1 { get; set; } 
		[Display(Name = "IncorporationTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		public int? IncorporationTypeFK_1 { get; set; } 
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateCompleted")]
      [DataType(DataType.Date)]
		public DateTime? DateCompleted_1 { get; set; } 
		[Display(Name = "BillDetailsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		public int? BillDetailsFK_1 { get; set; } 
     /// <summary>
     /// Upper bounds carry GenericCompare against their lower bound so an end before its start
     /// fails model validation.
     /// </summary>
     [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual
	    , ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; } 
		[Display(Name = "CacNameReservationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		[GenericCompare(CompareToPropertyName = "CacNameReservationFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual
	    , ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CacNameReservationFK_2 { get; set; } 
		[Display(Name = "ApplicantFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		[GenericCompare(CompareToPropertyName = "ApplicantFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual
	    , ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ApplicantFK_2 { get; set; } 
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateSubmitted")]
		[GenericCompare(CompareToPropertyName = "DateSubmitted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual
	    , ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateSubmitted_2 { get; set; } 
		[Display(Name = "IncorporationTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		[GenericCompare(CompareToPropertyName = "IncorporationTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual
	    , ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IncorporationTypeFK_2 { get; set; } 
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "DateCompleted")]
		[GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual
	    , ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateCompleted_2 { get; set; } 
		[Display(Name = "BillDetailsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]				
		[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual
	    , ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BillDetailsFK_2 { get; set; } 

      string mSysDataSP = "SystemData.dbo.[usp_CacRegistrationAppn_Search]";
		/// <summary>
		/// Callers may swap the procedure, but only Search reads it back.
		/// </summary>
		#if REPEAT // built in CacRegistrationAppn.cs
		public string SysDataSP { private get => mSysDataSP; set => mSysDataSP = value; }
		#endif

      /// <summary>
      /// Accepts one to four dot-separated parts, each bracketed or made of word characters and
      /// @#$. The default has three parts: database, schema, procedure.
      /// </summary>
      private static readonly Regex ProcedureNamePattern = new Regex(
            @"^(\[[^\]]+\]|[\w@#$]+)(\.(\[[^\]]+\]|[\w@#$]+)){0,3}$", RegexOptions.Compiled);

      public string Search()
        {
            // The name is joined into the command text, so anything outside the name pattern is
            // refused before any SQL is built.
            if (SysDataSP == null || !ProcedureNamePattern.IsMatch(SysDataSP))
                throw new InvalidOperationException("Invalid stored procedure name.");
            // Positional session arguments come first because T-SQL allows no positional argument
            // after a named one. Each start property maps to @Name and each end property to
            // @Name_1, so EntryID_2 feeds @EntryID_1. A null bound leaves its parameter out and
            // the procedure uses its own default.
            return $@"exec " + SysDataSP + @" 
				  " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
		," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
		" + (EntryID_1 == null ? "" : ", @EntryID=" + EntryID_1.ToString().valNull(true)) + @"
		" + (EntryID_2 == null ? "" : ", @EntryID_1=" + EntryID_2.ToString().valNull(true)) + @"
		" + (CacNameReservationFK_1 == null ? "" : ", @CacNameReservationFK=" + CacNameReservationFK_1.ToString().valNull(true)) + @"
		" + (CacNameReservationFK_2 == null ? "" : ", @CacNameReservationFK_1=" + CacNameReservationFK_2.ToString().valNull(true)) + @"
		" + (ApplicantFK_1 == null ? "" : ", @ApplicantFK=" + ApplicantFK_1.ToString().valNull(true)) + @"
		" + (ApplicantFK_2 == null ? "" : ", @ApplicantFK_1=" + ApplicantFK_2.ToString().valNull(true)) + @"
		" + (DateSubmitted_1 == null ? "" : ", @DateSubmitted=" + Utils.ToDateString(DateSubmitted_1).valNull()) + @"
		" + (DateSubmitted_2 == null ? "" : ", @DateSubmitted_1=" + Utils.ToDateString(DateSubmitted_2).valNull()) + @"
		" + (IncorporationTypeFK_1 == null ? "" : ", @IncorporationTypeFK=" + IncorporationTypeFK_1.ToString().valNull(true)) + @"
		" + (IncorporationTypeFK_2 == null ? "" : ", @IncorporationTypeFK_1=" + IncorporationTypeFK_2.ToString().valNull(true)) + @"
		" + (DateCompleted_1 == null ? "" : ", @DateCompleted=" + Utils.ToDateString(DateCompleted_1).valNull()) + @"
		" + (DateCompleted_2 == null ? "" : ", @DateCompleted_1=" + Utils.ToDateString(DateCompleted_2).valNull()) + @"
		" + (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK=" + BillDetailsFK_1.ToString().valNull(true)) + @"
		" + (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_1=" + BillDetailsFK_2.ToString().valNull(true)) + @"
	";
        }

    }
}
