/*
 * Holds an optional start and end filter value for each treatment column, checked by data
 * annotations when MVC binds it from a request. Search turns the filled-in values into one T-SQL
 * EXEC statement. It starts with the session user and session ID and calls the procedure named by
 * SysDataSP. Callers set the filters, and optionally the procedure, before calling Search, which
 * rebuilds the text on each call from the current property values.
 */
using ErpWeb.Services.MyCode;
using System.Web;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from binding means a posted field with that name never replaces the
	/// procedure name, so only code can change it.
	/// </summary>
	[Bind(Exclude = "SysDataSP")]
	public class PatientTreatment_Search
	{		
		/// <summary>
		/// The _1 properties hold start values and the _2 properties hold end values, and a null
		/// leaves that side out of the statement. RegularExpression tests the value's string form,
		/// so 12 passes and -12 fails because the minus sign is not a digit.
		/// </summary>
		[Display(Name="EntryID")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		public int? EntryID_1 {get;set;}

		[Display(Name="PatientFK")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		public int? PatientFK_1 {get;set;}

		[Display(Name="DiagnosisTreatmentFK")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		public int? DiagnosisTreatmentFK_1 {get;set;}

		[Display(Name="AdministeredBy")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		public int? AdministeredBy_1 {get;set;}

		[Display(Name="DrugFK")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		public int? DrugFK_1 {get;set;}

		/// <summary>
		/// The digits-only pattern also rejects negative quantities, so -3 fails even though int?
		/// can hold it.
		/// </summary>
		[Display(Name="Quantity")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		public int? Quantity_1 {get;set;}

		[Display(Name="UnitsOfMeasureFK")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		public int? UnitsOfMeasureFK_1 {get;set;}

		/// <summary>
		/// Text filters have no pattern check, only a length limit, here 800 characters; a longer
		/// value fails validation.
		/// </summary>
		[Display(Name="DosageInstruction")]
		[MaxLength(800)]
		public string DosageInstruction_1 {get;set;}

		[Display(Name="Frequency")]
		[MaxLength(400)]
		public string Frequency_1 {get;set;}

		[Display(Name="Duration")]
		[MaxLength(400)]
		public string Duration_1 {get;set;}

		[Display(Name="BillingServiceItemFK")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		public int? BillingServiceItemFK_1 {get;set;}


		/// <summary>
		/// GenericCompare is set to compare each _2 value with its _1 partner using
		/// GreaterThanOrEqual, so EntryID_1 = 10 with EntryID_2 = 7 is meant to get the
		/// end-before-start message.
		/// </summary>
		[Display(Name="EntryID")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		[GenericCompare( CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public int? EntryID_2 {get;set;}

		[Display(Name="PatientFK")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		[GenericCompare( CompareToPropertyName = "PatientFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public int? PatientFK_2 {get;set;}

		[Display(Name="DiagnosisTreatmentFK")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		[GenericCompare( CompareToPropertyName = "DiagnosisTreatmentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public int? DiagnosisTreatmentFK_2 {get;set;}

		[Display(Name="AdministeredBy")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		[GenericCompare( CompareToPropertyName = "AdministeredBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public int? AdministeredBy_2 {get;set;}

		[Display(Name="DrugFK")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		[GenericCompare( CompareToPropertyName = "DrugFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
 		public int? DrugFK_2 {get;set;}

		[Display(Name="Quantity")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		[GenericCompare( CompareToPropertyName = "Quantity_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public int? Quantity_2 {get;set;}

		[Display(Name="UnitsOfMeasureFK")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		[GenericCompare( CompareToPropertyName = "UnitsOfMeasureFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public int? UnitsOfMeasureFK_2 {get;set;}

		[Display(Name="DosageInstruction")]
		[MaxLength(800)]
		public string DosageInstruction_2 {get;set;}

		[Display(Name="Frequency")]
		[MaxLength(400)]
		public string Frequency_2 {get;set;}

		[Display(Name="Duration")]
		[MaxLength(400)]
		public string Duration_2 {get;set;}

		/// <summary>
		/// This pairing follows the same start/end rule as the numeric pairs above.
		/// </summary>
		[Display(Name="BillingServiceItemFK")]
		[RegularExpression( "^\\d+$", ErrorMessage="Please enter only numbers" )]
		[GenericCompare( CompareToPropertyName = "BillingServiceItemFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value" )]
		public int? BillingServiceItemFK_2 {get;set;}

		/// <summary>
		/// This is the default procedure the statement executes, and setting SysDataSP replaces it
		/// for this instance only.
		/// </summary>
		private string _SysSP = "erp_Patient_TreatmentListByPatientFK";
		public string SysDataSP
		{
			// A private getter lets Search read the name while outside code can only assign it.
			private get { return _SysSP; }
			set { _SysSP = value; }
		}

		public string Search()
		{
			// Numeric filters go through ToString and valNull with true, while text filters go
			// through valNull with false. For PatientFK_1 = 5 alone, the tail is ",@PatientFK_1 =
			// " plus what valNull("5", true) returns. Every argument is passed by name, so order
			// does not matter to T-SQL, but any parameter left out must have a default in the
			// procedure.
			string sRet = "EXEC " + this.SysDataSP + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))
				 + (EntryID_1 != null ? ",@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
				 + (EntryID_2 != null ? ",@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
				 + (PatientFK_1 != null ? ",@PatientFK_1 = " + MyCode.Utils.valNull(PatientFK_1.ToString(), true) : "")
				 + (PatientFK_2 != null ? ",@PatientFK_2 = " + MyCode.Utils.valNull(PatientFK_2.ToString(), true) : "")
				 + (DiagnosisTreatmentFK_1 != null ? ",@DiagnosisTreatmentFK_1 = " + MyCode.Utils.valNull(DiagnosisTreatmentFK_1.ToString(), true) : "")
				 + (DiagnosisTreatmentFK_2 != null ? ",@DiagnosisTreatmentFK_2 = " + MyCode.Utils.valNull(DiagnosisTreatmentFK_2.ToString(), true) : "")
				 + (AdministeredBy_1 != null ? ",@AdministeredBy_1 = " + MyCode.Utils.valNull(AdministeredBy_1.ToString(), true) : "")
				 + (AdministeredBy_2 != null ? ",@AdministeredBy_2 = " + MyCode.Utils.valNull(AdministeredBy_2.ToString(), true) : "")
				 + (DrugFK_1 != null ? ",@DrugFK_1 = " + MyCode.Utils.valNull(DrugFK_1.ToString(), true) : "")
				 + (DrugFK_2 != null ? ",@DrugFK_2 = " + MyCode.Utils.valNull(DrugFK_2.ToString(), true) : "")
				 + (Quantity_1 != null ? ",@Quantity_1 = " + MyCode.Utils.valNull(Quantity_1.ToString(), true) : "")
				 + (Quantity_2 != null ? ",@Quantity_2 = " + MyCode.Utils.valNull(Quantity_2.ToString(), true) : "")
				 + (UnitsOfMeasureFK_1 != null ? ",@UnitsOfMeasureFK_1 = " + MyCode.Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) : "")
				 + (UnitsOfMeasureFK_2 != null ? ",@UnitsOfMeasureFK_2 = " + MyCode.Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) : "")
				 + (DosageInstruction_1 != null ? ",@DosageInstruction_1 = " + MyCode.Utils.valNull(DosageInstruction_1, false) : "")
				 + (Frequency_1 != null ? ",@Frequency_1 = " + MyCode.Utils.valNull(Frequency_1, false) : "")
				 + (Duration_1 != null ? ",@Duration_1 = " + MyCode.Utils.valNull(Duration_1, false) : "")
				 + (BillingServiceItemFK_1 != null ? ",@BillingServiceItemFK_1 = " + MyCode.Utils.valNull(BillingServiceItemFK_1.ToString(), true) : "")
				 + (BillingServiceItemFK_2 != null ? ",@BillingServiceItemFK_2 = " + MyCode.Utils.valNull(BillingServiceItemFK_2.ToString(), true) : "")
				;
			// The text is only returned here; running it is left to the caller.
			return sRet;
		}
	}
}
