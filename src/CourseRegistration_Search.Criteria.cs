/*
 * Builds the text of a stored-procedure call for searching course registrations from a form-bound
 * criteria object. MVC model binding fills five pairs of nullable integer bounds: a start value
 * (_1) and an end value (_2) for each field. Validation attributes on each bound check that it is
 * numeric and that each end value is not below its start value. Search then joins the procedure
 * name, the two session values and every bound that has a value into a single exec string.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.Odbc;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
 	 [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
 	 public partial class CourseRegistration_Search
   	 {
		 /// <summary>
		 /// The Bind attribute on the class excludes this property from model binding, so posted
		 /// form data does not change the procedure name. The private getter means only Search
		 /// reads it.
		 /// </summary>
		 public string SysDataSP { private get; set; } = @"p_CourseRegistration_Search";
        /// <summary>
        /// Keeps a public parameterless constructor, which the MVC default model binder uses to
        /// create the instance.
        /// </summary>
        public CourseRegistration_Search()
          {
          }

		 /// <summary>
		 /// A null start bound, from an empty form field, is left out of the exec string entirely
		 /// rather than sent as a value.
		 /// </summary>
		 [Display(Name = "EntryID")]
		 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? EntryID_1 { get; set; }
		 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]  
	 	 [Display(Name = "CourseSchedulingFK")]
		 public int? CourseSchedulingFK_1 { get; set; }
		 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	 	 [Display(Name = "NoncorporateFK")]
		 public int? NoncorporateFK_1 { get; set; }
		 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	 	 [Display(Name = "CorporateFK")]
		 public int? CorporateFK_1 { get; set; }
		 [Display(Name = "IcePaymentFK")]
		 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 public int? IcePaymentFK_1 { get; set; }
		 /// <summary>
		 /// Each end bound is paired with its start bound through GenericCompare using
		 /// GreaterThanOrEqual. For example, a start of 10 and an end of 4 fails because 4 &gt;= 10
		 /// is false.
		 /// </summary>
		 [Display(Name = "EntryID")]
		 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		 [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			
		 public int? EntryID_2 { get; set; }
		 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]  
		[GenericCompare(CompareToPropertyName = "CourseSchedulingFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	 	 [Display(Name = "CourseSchedulingFK")]
			public int? CourseSchedulingFK_2 { get; set; }
		 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	 	 [Display(Name = "NoncorporateFK")]
		 [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			public int? NoncorporateFK_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "CorporateFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	 	 [Display(Name = "CorporateFK")]
			public int? CorporateFK_2 { get; set; }
		[GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		 [Display(Name = "IcePaymentFK")]
		 [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? IcePaymentFK_2 { get; set; }
        public string Search()
        {
				 string strSearch = @"exec " + SysDataSP
                                  + @" @CustomerID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                                  + @",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))
								+(EntryID_1.HasValue ? @",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : @"") 
								+(EntryID_2.HasValue ? @",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : @"") 
                            	+(CourseSchedulingFK_1.HasValue ? @",@CourseSchedulingFK_1=" + MyCode.Utils.valNull(CourseSchedulingFK_1.ToString(), true) : @"") 
								+(CourseSchedulingFK_2.HasValue ? @",@CourseSchedulingFK_2=" + MyCode.Utils.valNull(CourseSchedulingFK_2.ToString(), true) : @"") 
								+(NoncorporateFK_1.HasValue ? @",@NoncorporateFK_1=" + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true) : @"") 
								+(NoncorporateFK_2.HasValue ? @",@NoncorporateFK_2=" + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true) : @"") 
								+(CorporateFK_1.HasValue ? @",@CorporateFK_1=" + MyCode.Utils.valNull(CorporateFK_1.ToString(), true) : @"") 
								+(CorporateFK_2.HasValue ? @",@CorporateFK_2=" + MyCode.Utils.valNull(CorporateFK_2.ToString(), true) : @"") 
								+(IcePaymentFK_1.HasValue ? @",@IcePaymentFK_1=" + MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true) : @"") 
								+(IcePaymentFK_2.HasValue ? @",@IcePaymentFK_2=" + MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true) : @"") 
 								;
				// The caller must run the returned text itself.
				return strSearch;
        } 
     } 
 } 
