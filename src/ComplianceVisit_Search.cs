/*
 * Holds the filter values of a compliance-visit search form and turns them into an XML parameter
 * document for a stored-procedure search. Most filters come in pairs: the _1 property is the first
 * value of a range, and the _2 property is the second. Attributes check that each _2 value is not
 * below its _1 partner. Search() reads the properties together with the current session's user and
 * session ID, and writes out only the filters that were filled in. SysDataSP names the procedure
 * and can only be set from code; Search uses its current value, or the default if it was never
 * set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security;
using System.Web;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SysDataSP is left out of model binding, so posted form fields never change the procedure
    /// name; only code that assigns the property can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ComplianceVisit_Search
    {



		
        /// <summary>
        /// The _1 properties hold the first value of each filter pair, and Search writes them under
        /// the bare element name, such as EntryID. Because the property is an int?, a blank field
        /// binds to null and that filter is left out of the XML.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }

		
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VisitorCorporateName")]
		public int? VisitorCorporateName_1 { get; set; }

		
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VisitorCorporateAddress")]
		public int? VisitorCorporateAddress_1 { get; set; }

		
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VisitedCompanyName")]
		public int? VisitedCompanyName_1 { get; set; }

		
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VisitedAddress")]
		public int? VisitedAddress_1 { get; set; }

		
        /// <summary>
        /// The edit format applies to inputs as well as display, so the date shows and edits as a
        /// two-digit day, an abbreviated month name and a four-digit year.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]

		[Display(Name = "VisitStartDate")]
		public DateTime? VisitStartDate_1 { get; set; }

		
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "VisitEndDate")]
		public DateTime? VisitEndDate_1 { get; set; }

		
        /// <summary>
        /// The purpose is free text of at most 250 characters; Search escapes it before placing it
        /// in the XML, unlike the numeric and date filters.
        /// </summary>
        [MaxLength(250)]
		[Display(Name = "VisitPurpose")]
		public string VisitPurpose_1 { get; set; }

		
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "NextFollowUpVisitDate")]
		public DateTime? NextFollowUpVisitDate_1 { get; set; }

		
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "LastComplianceVisit")]
		public int? LastComplianceVisit_1 { get; set; }


			

		
        /// <summary>
        /// The _2 properties hold the second value of each range and are written under the element
        /// name with a _2 suffix. GenericCompare rejects the model when the second value is below
        /// the first. For example, EntryID_1 = 10 with EntryID_2 = 7 fails with the message above,
        /// and 10 with 10 passes.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }

		
        [GenericCompare(CompareToPropertyName = "VisitorCorporateName_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VisitorCorporateName")]
		public int? VisitorCorporateName_2 { get; set; }

		
        [GenericCompare(CompareToPropertyName = "VisitorCorporateAddress_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VisitorCorporateAddress")]
		public int? VisitorCorporateAddress_2 { get; set; }

		
        [GenericCompare(CompareToPropertyName = "VisitedCompanyName_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VisitedCompanyName")]
		public int? VisitedCompanyName_2 { get; set; }

		
        [GenericCompare(CompareToPropertyName = "VisitedAddress_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "VisitedAddress")]
		public int? VisitedAddress_2 { get; set; }

		
        /// <summary>
        /// Date ranges follow the same rule as the numeric pairs. The second start date may equal
        /// the first, which lets a search cover a single day.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "VisitStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "VisitStartDate")]
		public DateTime? VisitStartDate_2 { get; set; }

		
        [GenericCompare(CompareToPropertyName = "VisitEndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "VisitEndDate")]
		public DateTime? VisitEndDate_2 { get; set; }

		
        [MaxLength(250)]
		[Display(Name = "VisitPurpose")]
		public string VisitPurpose_2 { get; set; }

		
        [GenericCompare(CompareToPropertyName = "NextFollowUpVisitDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "NextFollowUpVisitDate")]
		public DateTime? NextFollowUpVisitDate_2 { get; set; }

		
        [GenericCompare(CompareToPropertyName = "LastComplianceVisit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "LastComplianceVisit")]
		public int? LastComplianceVisit_2 { get; set; }


		/// <summary>
		/// This is the default procedure name, which Search uses unless a caller assigns SysDataSP
		/// first.
		/// </summary>
		string _SysDataSP = "sp_rg_ComplianceVisit_Select";
		/// <summary>
		/// The getter is private, so outside code can set the procedure name but only this class
		/// reads it.
		/// </summary>
		public string SysDataSP
        {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}


		
		/// <summary>
		/// Each filter is tested for null and either adds one element or adds nothing, so an
		/// unfilled filter is absent from the XML rather than present as an empty element. Elements
		/// always appear in the fixed order written below. For example, EntryID_1 = 5 with every
		/// other filter null gives only the header elements plus &lt;EntryID&gt;5&lt;/EntryID&gt;.
		/// The declaration says utf-16, which matches the encoding of a .NET string.
		/// </summary>
		public string Search()
        {
			// SysDataSP and VisitPurpose_1 go through XmlText, so characters such as < and &
			// become entity references. Numbers are converted with ToString, dates are formatted
			// by Utils.ToDateString, and all of them are passed to Utils.valNull before being
			// placed inline. The user and session values are read from the current session each
			// time Search runs.
			string _Parameter = 
				$@"<?xml version=""1.0"" encoding=""utf-16""?>
					<SearchView xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
				    <SysDataSP>{XmlText(SysDataSP)}</SysDataSP>
				    <CurrentUser>{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}</CurrentUser>
				    <SessionID>{MyCode.Utils.GetSessionValue(Sessions.SessionID)}</SessionID>" +  				     
					(EntryID_1 == null ? "" : $"<EntryID>{MyCode.Utils.valNull(EntryID_1.ToString(), true)}</EntryID>")+ 
					(EntryID_2 == null ? "" : $"<EntryID_2>{MyCode.Utils.valNull(EntryID_2.ToString(), true)}</EntryID_2>") +
					(VisitorCorporateName_1 == null ? "" : $"<VisitorCorporateName>{MyCode.Utils.valNull(VisitorCorporateName_1.ToString(), true)}</VisitorCorporateName>") +
					(VisitorCorporateName_2 == null ? "" : $"<VisitorCorporateName_2>{MyCode.Utils.valNull(VisitorCorporateName_2.ToString(), true)}</VisitorCorporateName_2>") +
					(VisitorCorporateAddress_1 == null ? "" : $"<VisitorCorporateAddress>{MyCode.Utils.valNull(VisitorCorporateAddress_1.ToString(), true)}</VisitorCorporateAddress>") +
					(VisitorCorporateAddress_2 == null ? "" : $"<VisitorCorporateAddress_2>{MyCode.Utils.valNull(VisitorCorporateAddress_2.ToString(), true)}</VisitorCorporateAddress_2>") +
					(VisitedCompanyName_1 == null ? "" : $"<VisitedCompanyName>{MyCode.Utils.valNull(VisitedCompanyName_1.ToString(), true)}</VisitedCompanyName>") +
					(VisitedCompanyName_2 == null ? "" : $"<VisitedCompanyName_2>{MyCode.Utils.valNull(VisitedCompanyName_2.ToString(), true)}</VisitedCompanyName_2>") +
					(VisitedAddress_1 == null ? "" : $"<VisitedAddress>{MyCode.Utils.valNull(VisitedAddress_1.ToString(), true)}</VisitedAddress>") +
					(VisitedAddress_2 == null ? "" : $"<VisitedAddress_2>{MyCode.Utils.valNull(VisitedAddress_2.ToString(), true)}</VisitedAddress_2>") +
					(VisitStartDate_1 == null ? "" : $"<VisitStartDate>{MyCode.Utils.valNull(MyCode.Utils.ToDateString(VisitStartDate_1))}</VisitStartDate>") +
					(VisitStartDate_2 == null ? "" : $"<VisitStartDate_2>{MyCode.Utils.valNull(MyCode.Utils.ToDateString(VisitStartDate_2))}</VisitStartDate_2>") +
					(VisitEndDate_1 == null ? "" : $"<VisitEndDate>{MyCode.Utils.valNull(MyCode.Utils.ToDateString(VisitEndDate_1))}</VisitEndDate>") +
					(VisitEndDate_2 == null ? "" : $"<VisitEndDate_2>{MyCode.Utils.valNull(MyCode.Utils.ToDateString(VisitEndDate_2))}</VisitEndDate_2>") +
					(VisitPurpose_1== null ? "" : $"<VisitPurpose>{XmlText(MyCode.Utils.valNull(VisitPurpose_1))}</VisitPurpose>") +
					(NextFollowUpVisitDate_1 == null ? "" : $"<NextFollowUpVisitDate>{MyCode.Utils.valNull(MyCode.Utils.ToDateString(NextFollowUpVisitDate_1))}</NextFollowUpVisitDate>") +
					(NextFollowUpVisitDate_2 == null ? "" : $"<NextFollowUpVisitDate_2>{MyCode.Utils.valNull(MyCode.Utils.ToDateString(NextFollowUpVisitDate_2))}</NextFollowUpVisitDate_2>") +
					(LastComplianceVisit_1 == null ? "" : $"<LastComplianceVisit>{MyCode.Utils.valNull(LastComplianceVisit_1.ToString(), true)}</LastComplianceVisit>") +
					(LastComplianceVisit_2 == null ? "" : $"<LastComplianceVisit_2>{MyCode.Utils.valNull(LastComplianceVisit_2.ToString(), true)}</LastComplianceVisit_2>") +
					"</SearchView>"; 
			// Only the XML text is returned here; running the procedure is left to whoever
			// receives the string.
			return _Parameter;
		}

		/// <summary>
		/// Convert.ToString turns a null value into an empty string, so a null input gives an empty
		/// element instead of an error. SecurityElement.Escape then replaces &lt;, &gt;, &amp;,
		/// double quote and apostrophe with XML entities. For example, "A &amp; B" becomes "A
		/// &amp;amp; B".
		/// </summary>
		private static string XmlText(object value)
		{
			return SecurityElement.Escape(Convert.ToString(value));
		}
	}
}
