/*
 * Holds the criteria of a search form as pairs of bounds. Each field ending in _1 is a lower
 * bound, and the matching _2 field must compare greater than or equal to it under the
 * GenericCompare attribute. Integer fields must also match a digits-only pattern, and dates are
 * formatted as day, abbreviated month and year, in edit mode as well. Search turns the filled-in
 * criteria into one text command that executes the stored procedure named in SysDataSP, adding the
 * current user and session from the session store. The command is only returned, not run, so
 * whatever calls Search decides how it is executed.
 */
using System;
using System.ComponentModel.DataAnnotations;  
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
   {
      [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
      public partial class AddressLocationUsage_Search
         {
            /// <summary>
            /// EntryID
            //
            // [DB Type=int]
            /// </summary> 
            [Display(Name = "EntryID")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? EntryID_1 { get; set; } 
            /// <summary>
            /// AddressLocationFK
            //
            // [DB Type=int]
            /// </summary> 
            [Display(Name = "AddressLocationFK")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? AddressLocationFK_1 { get; set; } 
            /// <summary>
            /// PropertyUsageFK
            //
            // [DB Type=int]
            /// </summary> 
            [Display(Name = "PropertyUsageFK")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? PropertyUsageFK_1 { get; set; } 
            /// <summary>
            /// UsageBy
            //
            // [DB Type=int]
            /// </summary> 
            [Display(Name = "UsageBy")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? UsageBy_1 { get; set; } 
            /// <summary>
            /// DateStarted
            //
            // [DB Type=smalldatetime]
            /// </summary> 
            [DataType(DataType.Date), Display(Name = "DateStarted")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? DateStarted_1 { get; set; } 
            /// <summary>
            /// DateStopped
            //
            // [DB Type=smalldatetime]
            /// </summary> 
            [DataType(DataType.Date), Display(Name = "DateStopped")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? DateStopped_1 { get; set; } 
            /// <summary>
            /// BillDetailsFK
            //
            // [DB Type=int]
            /// </summary> 
            [Display(Name = "BillDetailsFK")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? BillDetailsFK_1 { get; set; } 
            /// <summary>
            /// Notes
            //
            // [DB Type=nvarchar(MAX)]
            /// </summary> 
            [Display(Name = "Notes"), MaxLength(500)]
            public string Notes_1 { get; set; } 
            /// <summary>
            /// EntryID
            //
            // [DB Type=int]
            /// </summary> 
            [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
            [Display(Name = "EntryID")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? EntryID_2 { get; set; } 
            /// <summary>
            /// AddressLocationFK
            //
            // [DB Type=int]
            /// </summary> 
            [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
            [Display(Name = "AddressLocationFK")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? AddressLocationFK_2 { get; set; } 
            /// <summary>
            /// PropertyUsageFK
            //
            // [DB Type=int]
            /// </summary> 
            [GenericCompare(CompareToPropertyName = "PropertyUsageFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
            [Display(Name = "PropertyUsageFK")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? PropertyUsageFK_2 { get; set; } 
            /// <summary>
            /// UsageBy
            //
            // [DB Type=int]
            /// </summary> 
            [GenericCompare(CompareToPropertyName = "UsageBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
            [Display(Name = "UsageBy")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? UsageBy_2 { get; set; } 
            /// <summary>
            /// DateStarted
            //
            // [DB Type=smalldatetime]
            /// </summary> 
            [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
            [DataType(DataType.Date), Display(Name = "DateStarted")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? DateStarted_2 { get; set; } 
            /// <summary>
            /// DateStopped
            //
            // [DB Type=smalldatetime]
            /// </summary> 
            [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
            [DataType(DataType.Date), Display(Name = "DateStopped")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            public DateTime? DateStopped_2 { get; set; } 
            /// <summary>
            /// BillDetailsFK
            //
            // [DB Type=int]
            /// </summary> 
            [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] 
            [Display(Name = "BillDetailsFK")]
            [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
            public int? BillDetailsFK_2 { get; set; } 
            /// <summary>
            /// Notes
            //
            // [DB Type=nvarchar(MAX)]
            /// </summary> 
            [Display(Name = "Notes"), MaxLength(500)]
            public string Notes_2 { get; set; } 
            /// <summary>
            /// The procedure name is placed straight after "exec" in the command text. Its getter
            /// is private, so only this class reads it. The Bind attribute on the class excludes it
            /// from model binding, so a bound request cannot change it, and it keeps this default
            /// unless code assigns the public setter.
            /// </summary>
            public string SysDataSP { private get; set; } = "dbo.AddressLocationUsage_Search";
            /// <summary>
            /// Builds and returns the command text. It reads the properties as they are and does
            /// not re-check the range or digit rules, so those rules only hold if model validation
            /// ran before the call.
            /// </summary>
            public string Search()
               {
                  string sql;
                  // The three fixed parameters come first, and every optional one starts with ",
                  // ", so the argument list stays well formed whether no criteria are set or all
                  // of them are. A null property adds nothing, which leaves that parameter out of
                  // the call. Both session reads pass "-1" as their fallback argument, and only
                  // the session ID is wrapped by SingleQuotesExceptNull. Integers go through
                  // ToString and then valNull with true, dates through ToDateString and then
                  // valNull, and Notes_1 through valNull with false. Each range is written as its
                  // _1 and then its _2 parameter, which differs from the declaration order.
                  // Because every optional parameter is passed by name, that order does not matter
                  // to the procedure.
                  sql ="exec " + SysDataSP + " @ActionType=0, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
                     + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                     + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                     + (AddressLocationFK_1 == null ? "" : ", @AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true))
                     + (AddressLocationFK_2 == null ? "" : ", @AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true))
                     + (PropertyUsageFK_1 == null ? "" : ", @PropertyUsageFK_1 = " + Utils.valNull(PropertyUsageFK_1.ToString(), true))
                     + (PropertyUsageFK_2 == null ? "" : ", @PropertyUsageFK_2 = " + Utils.valNull(PropertyUsageFK_2.ToString(), true))
                     + (UsageBy_1 == null ? "" : ", @UsageBy_1 = " + Utils.valNull(UsageBy_1.ToString(), true))
                     + (UsageBy_2 == null ? "" : ", @UsageBy_2 = " + Utils.valNull(UsageBy_2.ToString(), true))
                     + (DateStarted_1 == null ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)) )
                     + (DateStarted_2 == null ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)) )
                     + (DateStopped_1 == null ? "" : ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1)) )
                     + (DateStopped_2 == null ? "" : ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2)) )
                     + (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true))
                     + (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true))
                     + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false) )
                  ;
                  // Example: with only EntryID_1 = 5 and DateStarted_2 set, the result is "exec
                  // dbo.AddressLocationUsage_Search @ActionType=0, @UserEntryID = " plus the
                  // session user value, ", @SessionID = " plus the wrapped session ID, ",
                  // @EntryID_1 = " plus valNull's form of "5", then ", @DateStarted_2 = " plus the
                  // formatted date. All other parameters are absent.
                  return sql;
               }
         }
   }
