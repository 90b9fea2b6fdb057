/*
 * Holds the criteria of a search form and turns them into the text of a stored procedure call.
 * Each searchable column appears as a pair of properties, a _1 value and a _2 value, and for
 * numeric columns the pair acts as a range whose end is checked against its start. Search reads
 * the properties, whether set by the caller or by MVC model binding, and appends a named parameter
 * for each non-null one it covers, after the session user and session parameters. The procedure
 * name comes from SysDataSP, which starts with a default and can be replaced before Search is
 * called.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form field with that name cannot change which
    /// procedure Search names; only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TalviniaApplicationProcessingAction_Search
    {
       /// <summary>
       /// The _1 properties hold the start of each range, or the single value for text and flag
       /// columns, and map to parameters without a suffix in Search.
       /// </summary>
       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
       public int? EntryID_1 { get; set; }

       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Display(Name = "ProcessingActionFK")]
       public int? ProcessingActionFK_1 { get; set; }

       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
       public int? ParentFK_1 { get; set; }

       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
       public int? ActionBy_1 { get; set; }

       /// <summary>
       /// Text criteria are limited by MaxLength at validation; Search passes them to valNull with
       /// false as the second argument, while numeric and boolean values pass true.
       /// </summary>
       [System.ComponentModel.DataAnnotations.MaxLength(500)]
       [System.ComponentModel.DataAnnotations.Display(Name = "ActionRequired")]
       public string ActionRequired_1 { get; set; }

       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDuration")]
       public int? ExpectedDuration_1 { get; set; }

       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Display(Name = "DurationUnit")]
       public int? DurationUnit_1 { get; set; }

       [System.ComponentModel.DataAnnotations.MaxLength(10)]
       [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
       public string SortOrder_1 { get; set; }

       /// <summary>
       /// Nullable, so an empty field means no filter: a null value adds no parameter to the call.
       /// </summary>
       [System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]
       public bool? IsRequired_1 { get; set; }


       /// <summary>
       /// The _2 properties hold the end of each range and map to parameters suffixed _2.
       /// GenericCompare is given the matching _1 property and the GreaterThanOrEqual operator, so
       /// for example EntryID_1 = 10 with EntryID_2 = 5 fails validation with the shown message.
       /// </summary>
       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
       [GenericCompare(CompareToPropertyName="EntryID_1" , ErrorMessage = "End value must be greater than or equal to start value",OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual)] 
       public int? EntryID_2 { get; set; }

       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Display(Name = "ProcessingActionFK")]
       [GenericCompare(CompareToPropertyName="ProcessingActionFK_1" , ErrorMessage = "End value must be greater than or equal to start value",OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual)] 
       public int? ProcessingActionFK_2 { get; set; }

       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
       [GenericCompare(CompareToPropertyName="ParentFK_1" , ErrorMessage = "End value must be greater than or equal to start value",OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual)] 
       public int? ParentFK_2 { get; set; }

       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
       [GenericCompare(CompareToPropertyName="ActionBy_1" , ErrorMessage = "End value must be greater than or equal to start value",OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual)] 
       public int? ActionBy_2 { get; set; }

       /// <summary>
       /// Carries no GenericCompare, unlike the numeric _2 properties.
       /// </summary>
       [System.ComponentModel.DataAnnotations.MaxLength(500)]
       [System.ComponentModel.DataAnnotations.Display(Name = "ActionRequired")]
       public string ActionRequired_2 { get; set; }

       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [GenericCompare(CompareToPropertyName="ExpectedDuration_1" , ErrorMessage = "End value must be greater than or equal to start value",OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual)] 
       [System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDuration")]
       public int? ExpectedDuration_2 { get; set; }

       [GenericCompare(CompareToPropertyName="DurationUnit_1" , ErrorMessage = "End value must be greater than or equal to start value",OperatorName =Common.GenericCompareOperator.GreaterThanOrEqual)] 
       [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$",ErrorMessage = "Please enter only numbers")]
       [System.ComponentModel.DataAnnotations.Display(Name = "DurationUnit")]
       public int? DurationUnit_2 { get; set; }

       [System.ComponentModel.DataAnnotations.MaxLength(10)]
       [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
       public string SortOrder_2 { get; set; }

       [System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]
       public bool? IsRequired_2 { get; set; }

        /// <summary>
        /// Default procedure name, used by Search whenever SysDataSP is never assigned.
        /// </summary>
        private string _sysDataSP = "TalviniaApplicationProcessingAction_SysData";
        
        public string SysDataSP {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back; only Search reads it.
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }
        
        /// <summary>
        /// Returns the call as text and does not run it; executing the string is left to whoever
        /// calls Search.
        /// </summary>
        public string Search()
        {
            // Parts are joined in a fixed order: the exec keyword and procedure name, @UserEntryID
            // from the session, @SessionID passed through SingleQuotesExceptNull, then one
            // "\r\n\t,@Name=value" line per non-null criterion. The leading comma on each optional
            // line lets any subset of criteria follow @SessionID without breaking the parameter
            // list. With EntryID_1 = 3 and EntryID_2 = 8 and all else null, the text ends with an
            // @EntryID line holding valNull of "3" and an @EntryID_2 line holding valNull of "8".
            // A new criterion needs both a property and a matching line here to reach the
            // procedure.
            return (" exec " + SysDataSP 
                    + " \r\n	@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
                    + "\r\n	,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                    + (EntryID_1!=null ? ("\r\n	,@EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)):"")
                    + (EntryID_2!=null ? ("\r\n	,@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)):"")
                    + (ProcessingActionFK_1!=null ? ("\r\n	,@ProcessingActionFK=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true)):"")
                    + (ProcessingActionFK_2!=null ? ("\r\n	,@ProcessingActionFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true)):"")
                    + (ParentFK_1!=null ? ("\r\n	,@ParentFK=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)):"")
                    + (ParentFK_2!=null ? ("\r\n	,@ParentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)):"")
                    + (ActionBy_1!=null ? ("\r\n	,@ActionBy=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true)):"")
                    + (ActionBy_2!=null ? ("\r\n	,@ActionBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true)):"")
                    + (ActionRequired_1!=null ? ("\r\n	,@ActionRequired=" + ErpWeb.Services.MyCode.Utils.valNull(ActionRequired_1, false)):"")
                    + (ExpectedDuration_1!=null ? ("\r\n	,@ExpectedDuration=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true)):"")
                    + (ExpectedDuration_2!=null ? ("\r\n	,@ExpectedDuration_2=" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true)):"")
                    + (DurationUnit_1!=null ? ("\r\n	,@DurationUnit=" + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(), true)):"")
                    + (DurationUnit_2!=null ? ("\r\n	,@DurationUnit_2=" + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(), true)):"")
                    + (SortOrder_1!=null ? ("\r\n	,@SortOrder=" + ErpWeb.Services.MyCode.Utils.valNull(SortOrder_1, false)):"")
                    + (IsRequired_1!=null ? ("\r\n	,@IsRequired=" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)):"")
                   );
        }

    }
}
