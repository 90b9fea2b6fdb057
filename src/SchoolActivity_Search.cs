/*
 * Holds the filter values for a search over school activity records and turns them into one
 * stored-procedure call string. Each searchable field comes as a pair: the _1 properties hold a
 * single value or range start, and the _2 properties hold a range end. For the int and date pairs,
 * GenericCompare checks that the end is greater than or equal to the start. Model binding fills
 * the properties from a request, and then Search reads them with the current session's user and
 * session values to build an EXEC statement. The statement names the procedure held in SysDataSP.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never writes SysDataSP from request values. It keeps its default unless code
    /// sets it directly. Every other public property is open to binding, and the RegularExpression,
    /// MaxLength and GenericCompare rules are checked then. Those checks only help if the caller
    /// looks at the validation result before calling Search.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SchoolActivity_Search
    {
		// ************** Search Part 1 Obj **************  	
		
        /// <summary>
        /// EntryID_1
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]  
        public int? EntryID_1 { get; set; } 
		
        /// <summary>
		/// SchoolFK_1
		/// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolFK")]  
        public int? SchoolFK_1 { get; set; } 
		
        /// <summary>
		/// ActivityFK_1
		/// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActivityFK")]  
        public int? ActivityFK_1 { get; set; } 

        /// <summary>
		/// Capacity_1
		/// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Capacity")]  
        public int? Capacity_1 { get; set; } 

        /// <summary>
		/// DateSupplied_1
		/// </summary>
        [DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateSupplied")]
        public DateTime? DateSupplied_1 { get; set; } 
		
        /// <summary>
		/// DateRemoved_1
		/// </summary>
        [DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Display(Name = "DateRemoved")]
        public DateTime? DateRemoved_1 { get; set; } 

        /// <summary>
		/// Notes_1
		/// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; } 

        /// <summary>
		/// SerialNo_1
		/// </summary>
        [MaxLength(150)]
        [Display(Name = "SerialNo")]
        public string SerialNo_1 { get; set; } 
		

		
		// ^^^^^^^^^^^^^^ Search Part 1 Obj ^^^^^^^^^^^^^^  
	
		// **************   Search Part 2 Obj **************  
		
        /// <summary>
		/// EntryID_2
		/// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]        
        [Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; } 
		
        /// <summary>
		/// SchoolFK_2
		/// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]        
        [Display(Name = "SchoolFK")]
		[GenericCompare(CompareToPropertyName = "SchoolFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SchoolFK_2 { get; set; } 
		
        /// <summary>
		/// ActivityFK_2
		/// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]        
        [Display(Name = "ActivityFK")]
		[GenericCompare(CompareToPropertyName = "ActivityFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActivityFK_2 { get; set; } 

        /// <summary>
		/// Capacity_2
		/// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]        
        [Display(Name = "Capacity")]
		[GenericCompare(CompareToPropertyName = "Capacity_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Capacity_2 { get; set; } 

        /// <summary>
		/// DateSupplied_2
		/// </summary>
        [DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]        
        [Display(Name = "DateSupplied")]
		[GenericCompare(CompareToPropertyName = "DateSupplied_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateSupplied_2 { get; set; } 
		
        /// <summary>
		/// DateRemoved_2
		/// </summary>
        [DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]        
        [Display(Name = "DateRemoved")]
		[GenericCompare(CompareToPropertyName = "DateRemoved_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRemoved_2 { get; set; } 

        /// <summary>
		/// Notes_2
		/// </summary>
        [MaxLength(250)]        
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; } 

        /// <summary>
		/// SerialNo_2
		/// </summary>
        [MaxLength(150)]        
        [Display(Name = "SerialNo")]
        public string SerialNo_2 { get; set; } 
		
		// ^^^^^^^^^^^^^^ Search Part 2 Obj ^^^^^^^^^^^^^^   

		// **************  Search Sys Values  **************  
		
		private string _SysDataSP = MySqlUtils.SQLconn.SchoolActivity_s; //default value
        /// <summary>
        /// The getter is private, so outside code can change which procedure Search runs but cannot
        /// read it back. Left unset, it is the default taken from
        /// MySqlUtils.SQLconn.SchoolActivity_s.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		
		// **************  Search Sys Values  **************  		
		
		
		// ========================================	

        public string Search()
        {
            // Builds the statement in a fixed order. It always starts with @DBG=0, then @EntryBy
            // from the session's user entry ID, then @SessionID, which is passed through
            // Utils.SingleQuotesExceptNull. After those come the filters, and a null property
            // leaves out both its value and its parameter name. For example, with Capacity_1 = 10
            // and everything else null, the only filter text appended is ", @Capacity_1=" followed
            // by Utils.valNull("10", true). Int filters go through ToString and then valNull with
            // true. Date filters are formatted by Utils.ToDateString before valNull. String
            // filters go to valNull as they are. Each property is checked for null on its own, so
            // a range can be open at either end.
            return "EXEC " + SysDataSP +
                       " @DBG=0, @EntryBy=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                       ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

                       "" + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                       "" + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +

                       "" + (SchoolFK_1 == null ? "" : ", @SchoolFK_1=" + Utils.valNull(SchoolFK_1.ToString(), true)) +
                       "" + (SchoolFK_2 == null ? "" : ", @SchoolFK_2=" + Utils.valNull(SchoolFK_2.ToString(), true)) +

                       "" + (ActivityFK_1 == null ? "" : ", @ActivityFK_1=" + Utils.valNull(ActivityFK_1.ToString(), true)) +
                       "" + (ActivityFK_2 == null ? "" : ", @ActivityFK_2=" + Utils.valNull(ActivityFK_2.ToString(), true)) +

                       "" + (Capacity_1 == null ? "" : ", @Capacity_1=" + Utils.valNull(Capacity_1.ToString(), true)) +
                       "" + (Capacity_2 == null ? "" : ", @Capacity_2=" + Utils.valNull(Capacity_2.ToString(), true)) +

                       "" + (DateSupplied_1 == null ? "" : ", @DateSupplied_1=" + Utils.valNull(Utils.ToDateString(DateSupplied_1))) +
                       "" + (DateSupplied_2 == null ? "" : ", @DateSupplied_2=" + Utils.valNull(Utils.ToDateString(DateSupplied_2))) +

                       "" + (DateRemoved_1 == null ? "" : ", @DateRemoved_1=" + Utils.valNull(Utils.ToDateString(DateRemoved_1))) +
                       "" + (DateRemoved_2 == null ? "" : ", @DateRemoved_2=" + Utils.valNull(Utils.ToDateString(DateRemoved_2))) +

                       "" + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1)) +

                       "" + (SerialNo_1 == null ? "" : ", @SerialNo_1=" + Utils.valNull(SerialNo_1)) +
                       "";
        }
    }
}
