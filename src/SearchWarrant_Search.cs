/*
 * Holds the filter values of a search form for warrant entries and turns them into a single SQL
 * EXEC command text. Each filter comes as a pair: the property ending in _1 is the start of a
 * range, and the matching _2 property is its end, which GenericCompare checks is greater than or
 * equal to the start. Search reads every pair, the procedure name in SysDataSP and two session
 * values, and joins them into one command, leaving out any parameter whose property is null.
 * Inside Search, QuoteProcName brackets the procedure name before it goes into the text.
 */
using System;

using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SearchWarrant_Search
    {
       //<1>
       [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
         public int? EntryID_1 { get; set; }
    
       //<2>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
       [Display(Name = "CaseSuspectFK")]
         public int? CaseSuspectFK_1 { get; set; }
    
       //<3>
       [Display(Name = "SearchLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
         public int? SearchLocationFK_1 { get; set; }
    
       //<4>
       [Display(Name = "ExpectedSearchDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
          [DataType(DataType.Date)]
         public DateTime? ExpectedSearchDate_1 { get; set; }
    
       //<5>
       [Display(Name = "ActualSearchDate")]
           [DataType(DataType.Date)]
         [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
         public DateTime? ActualSearchDate_1 { get; set; }
    
       //<6>
       [Display(Name = "RequestedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
         public int? RequestedBy_1 { get; set; }
    
       //<7>
       [Display(Name = "DateRequested")]
         [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
         [DataType(DataType.Date)]
         public DateTime? DateRequested_1 { get; set; }
    
       //<8>
         [DataType(DataType.Date)]
         [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
         [Display(Name = "DateGranted")]
         public DateTime? DateGranted_1 { get; set; }
    
       //<9>
       [Display(Name = "GrantedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
         public int? GrantedBy_1 { get; set; }
    
       //<10>
       [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
         [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         public int? EntryID_2 { get; set; }
    
       //<11>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
       [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "CaseSuspectFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
       [Display(Name = "CaseSuspectFK")]
         public int? CaseSuspectFK_2 { get; set; }
    
       //<12>
       [Display(Name = "SearchLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
         [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "SearchLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         public int? SearchLocationFK_2 { get; set; }
    
       //<13>
       [Display(Name = "ExpectedSearchDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
          [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ExpectedSearchDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
          [DataType(DataType.Date)]
         public DateTime? ExpectedSearchDate_2 { get; set; }
    
       //<14>
       [Display(Name = "ActualSearchDate")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
           [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ActualSearchDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
          [DataType(DataType.Date)]
         public DateTime? ActualSearchDate_2 { get; set; }
    
       //<15>
       [Display(Name = "RequestedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
         [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "RequestedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         public int? RequestedBy_2 { get; set; }
    
       //<16>
       [Display(Name = "DateRequested")]
         [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
          [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateRequested_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
          [DataType(DataType.Date)]
         public DateTime? DateRequested_2 { get; set; }
    
       //<17>
       [Display(Name = "DateGranted")]
         [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
          [DataType(DataType.Date)]
           [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateGranted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         public DateTime? DateGranted_2 { get; set; }
    
       //<18>
       [Display(Name = "GrantedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] 
         [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "GrantedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
         public int? GrantedBy_2 { get; set; }

        /// <summary>
        /// Default procedure name that Search uses when nothing assigns SysDataSP.
        /// </summary>
        string _SysDataSP = "SearchWarrant_GetListForSearch";
        /// <summary>
        /// The getter is private, so outside code can set the name but only this class reads it. If
        /// null is assigned here, QuoteProcName throws when Search runs, because Split is then
        /// called on null.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Wraps each dot-separated part of a procedure name in square brackets, trimming spaces
        /// and doubling any closing bracket inside a part. For example,
        /// 'dbo.SearchWarrant_GetListForSearch' becomes '[dbo].[SearchWarrant_GetListForSearch]',
        /// and a part 'a]b' becomes '[a]]b]'.
        /// </summary>
        private static string QuoteProcName(string name)
        {
            // Splitting on every dot means 'srv.db.dbo.proc' yields four parts, each bracketed
            // separately. An empty name yields one empty part and so the result '[]'.
            string[] parts = name.Split('.');
            // Each quoted part replaces the original in the same array, so the join below sees
            // only bracketed parts.
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Trim().Replace("]", "]]") + "]";
            // Dots are put back between the bracketed parts, keeping the server, database, schema
            // and procedure order of the input.
            return string.Join(".", parts);
        }
        
        /// <summary>
        /// Returns the command as a string and runs nothing itself, so calling it has no effect on
        /// the database.
        /// </summary>
        public string Search()
        {
            // The two session parameters always come first, so every filter that has a value can
            // add ',@Name = value' and the list stays comma-separated whatever subset is filled. A
            // _1 property maps to the plain parameter name and its _2 partner to that name plus
            // _End. Integers pass through ToString and then Utils.valNull with true, while dates
            // pass through Utils.ToDateString and then Utils.valNull without the flag. With only
            // EntryID_1 = 5 and EntryID_2 = 9 set, the session part is followed by ',@EntryID = '
            // and ',@EntryID_End = ' with the valNull results for '5' and '9'.
            return
                "EXEC " + QuoteProcName(SysDataSP) +
                    " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") +
                    ",@SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") +
                    (!EntryID_1.HasValue ? "" : ",@EntryID = " + Utils.valNull(EntryID_1.ToString(), true)) +
                    (!EntryID_2.HasValue ? "" : ",@EntryID_End = " + Utils.valNull(EntryID_2.ToString(), true)) +
                    (!CaseSuspectFK_1.HasValue ? "" : ",@CaseSuspectFK = " + Utils.valNull(CaseSuspectFK_1.ToString(), true)) +
                    (!CaseSuspectFK_2.HasValue ? "" : ",@CaseSuspectFK_End = " + Utils.valNull(CaseSuspectFK_2.ToString(), true)) +
                    (!SearchLocationFK_1.HasValue ? "" : ",@SearchLocationFK = " + Utils.valNull(SearchLocationFK_1.ToString(), true)) +
                    (!SearchLocationFK_2.HasValue ? "" : ",@SearchLocationFK_End = " + Utils.valNull(SearchLocationFK_2.ToString(), true)) +
                    (!ExpectedSearchDate_1.HasValue ? "" : ",@ExpectedSearchDate = " + Utils.valNull(Utils.ToDateString(ExpectedSearchDate_1))) +
                    (!ExpectedSearchDate_2.HasValue ? "" : ",@ExpectedSearchDate_End = " + Utils.valNull(Utils.ToDateString(ExpectedSearchDate_2))) +
                    (!ActualSearchDate_1.HasValue ? "" : ",@ActualSearchDate = " + Utils.valNull(Utils.ToDateString(ActualSearchDate_1))) +
                    (!ActualSearchDate_2.HasValue ? "" : ",@ActualSearchDate_End = " + Utils.valNull(Utils.ToDateString(ActualSearchDate_2))) +
                    (!RequestedBy_1.HasValue ? "" : ",@RequestedBy = " + Utils.valNull(RequestedBy_1.ToString(), true)) +
                    (!RequestedBy_2.HasValue ? "" : ",@RequestedBy_End = " + Utils.valNull(RequestedBy_2.ToString(), true)) +
                    (!DateRequested_1.HasValue ? "" : ",@DateRequested = " + Utils.valNull(Utils.ToDateString(DateRequested_1))) +
                    (!DateRequested_2.HasValue ? "" : ",@DateRequested_End = " + Utils.valNull(Utils.ToDateString(DateRequested_2))) +
                    (!DateGranted_1.HasValue ? "" : ",@DateGranted = " + Utils.valNull(Utils.ToDateString(DateGranted_1))) +
                    (!DateGranted_2.HasValue ? "" : ",@DateGranted_End = " + Utils.valNull(Utils.ToDateString(DateGranted_2))) +
                    (!GrantedBy_1.HasValue ? "" : ",@GrantedBy = " + Utils.valNull(GrantedBy_1.ToString(), true)) +
                    (!GrantedBy_2.HasValue ? "" : ",@GrantedBy_End = " + Utils.valNull(GrantedBy_2.ToString(), true))
                    ;
        }
    }
}
