/*
 * Holds the range filters of a case-witness search form and turns them into the text of a
 * stored-procedure call. Each filter column has a start-of-range property ending in _1 and an
 * end-of-range property ending in _2. The numeric and date end properties carry a GenericCompare
 * rule that checks them against their start partner. Search() puts the database prefix from
 * SysDataSP in front of the procedure name. It then adds the session user and session ID, plus one
 * named parameter for each bound that is set, and returns the result as one "exec" string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
 using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{   
    /// <summary>
    /// Excluding SysDataSP from MVC model binding means request data cannot set the database
    /// prefix. It keeps its default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseWitness_Search
    {        

        #region "Properties"
/// <summary>
/// The setter is public but the getter is private, so only Search reads this value. It is joined
/// directly to the procedure name, so it must end with the schema separator. For example,
/// "MyDataBase.dbo." yields "exec MyDataBase.dbo.CaseWitness_Spk_Search".
/// </summary>
public string SysDataSP
{
    private get
    {
        return m_SysDataSP;
    }
    set
    {
        m_SysDataSP = value;
    }
}
/// <summary>
/// Default prefix, used whenever no code assigns SysDataSP.
/// </summary>
private string m_SysDataSP = "MyDataBase.dbo.";
 

    //------ EntryID For - StartOfRange
    [Display(Name="EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Int32? EntryID_1
    {
        get
        {
            return m_EntryID_1;
        }
        set
        {
            m_EntryID_1 = value;
        }
    }
    private Int32? m_EntryID_1;
    //------ JudicialCaseFK For - StartOfRange
    [Display(Name="JudicialCaseFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Int32? JudicialCaseFK_1
    {
        get
        {
            return m_JudicialCaseFK_1;
        }
        set
        {
            m_JudicialCaseFK_1 = value;
        }
    }
    private Int32? m_JudicialCaseFK_1;
    //------ WitnessFK For - StartOfRange
    [Display(Name="WitnessFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Int32? WitnessFK_1
    {
        get
        {
            return m_WitnessFK_1;
        }
        set
        {
            m_WitnessFK_1 = value;
        }
    }
    private Int32? m_WitnessFK_1;
    //------ DateStarted For - StartOfRange
    [Display(Name="DateStarted")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    public DateTime? DateStarted_1
    {
        get
        {
            return m_DateStarted_1;
        }
        set
        {
            m_DateStarted_1 = value;
        }
    }
    /// <summary>
    /// Unlike the numeric bounds, date bounds go through Utils.ToDateString before Utils.valNull,
    /// and valNull is called without the second argument.
    /// </summary>
    private DateTime? m_DateStarted_1;
    //------ DateStopped For - StartOfRange
    [Display(Name="DateStopped")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    public DateTime? DateStopped_1
    {
        get
        {
            return m_DateStopped_1;
        }
        set
        {
            m_DateStopped_1 = value;
        }
    }
    private DateTime? m_DateStopped_1;
    //------ Notes For - StartOfRange
    [Display(Name="Notes")]
    [MaxLength(2000)]
    public String Notes_1
    {
        get
        {
            return m_Notes_1;
        }
        set
        {
            m_Notes_1 = value;
        }
    }
    /// <summary>
    /// MaxLength(2000) limits this bound to 2000 characters during validation.
    /// </summary>
    private String m_Notes_1;

    //------ EntryID For - EndOfRange
    [GenericCompare(
         CompareToPropertyName = "EntryID_1"
         , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
         , ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name="EntryID")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Int32? EntryID_2
    {
        get
        {
            return m_EntryID_2;
        }
        set
        {
            m_EntryID_2 = value;
        }
    }
    private Int32? m_EntryID_2;
    //------ JudicialCaseFK For - EndOfRange
    [GenericCompare(
         CompareToPropertyName = "JudicialCaseFK_1"
         , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
         , ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name="JudicialCaseFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Int32? JudicialCaseFK_2
    {
        get
        {
            return m_JudicialCaseFK_2;
        }
        set
        {
            m_JudicialCaseFK_2 = value;
        }
    }
    private Int32? m_JudicialCaseFK_2;
    //------ WitnessFK For - EndOfRange
    [GenericCompare(
         CompareToPropertyName = "WitnessFK_1"
         , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
         , ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name="WitnessFK")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public Int32? WitnessFK_2
    {
        get
        {
            return m_WitnessFK_2;
        }
        set
        {
            m_WitnessFK_2 = value;
        }
    }
    private Int32? m_WitnessFK_2;
    //------ DateStarted For - EndOfRange
    [GenericCompare(
         CompareToPropertyName = "DateStarted_1"
         , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
         , ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name="DateStarted")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    public DateTime? DateStarted_2
    {
        get
        {
            return m_DateStarted_2;
        }
        set
        {
            m_DateStarted_2 = value;
        }
    }
    private DateTime? m_DateStarted_2;
    //------ DateStopped For - EndOfRange
    [GenericCompare(
         CompareToPropertyName = "DateStopped_1"
         , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
         , ErrorMessage = "End value must be greater than or equal to start value")]
    [Display(Name="DateStopped")]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    public DateTime? DateStopped_2
    {
        get
        {
            return m_DateStopped_2;
        }
        set
        {
            m_DateStopped_2 = value;
        }
    }
    private DateTime? m_DateStopped_2;
    //------ Notes For - EndOfRange
    [Display(Name="Notes")]
    [MaxLength(2000)]
    public String Notes_2
    {
        get
        {
            return m_Notes_2;
        }
        set
        {
            m_Notes_2 = value;
        }
    }
    /// <summary>
    /// Like Notes_1, this is limited to 2000 characters by MaxLength.
    /// </summary>
    private String m_Notes_2;
        #endregion


        #region "Methods"
        /// <summary>
        /// Builds the call text from the current property values and session state each time it is
        /// called. Nothing is cached, so changing a filter after one call changes the next result.
        /// </summary>
        public String Search()
        {
            // The two session parameters always come first with no leading comma. Each optional
            // clause starts with its own comma, so any mix of null and set bounds still gives a
            // well-formed list. For example, with only EntryID_1 = 5 set, the text ends
            // "...,@EntryPass=" + session ID + ",@EntryID_1_ge=" + Utils.valNull("5", true).
            return "exec " + SysDataSP + "CaseWitness_Spk_Search" +
                          " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ValType.String) +
                          ",@EntryPass=" + Utils.GetSessionValue(Sessions.SessionID, Utils.ValType.String)+
                            (EntryID_1 == null ? "" : ",@EntryID_1_ge=" + Utils.valNull(EntryID_1.ToString(), true))
                             + (EntryID_2 == null ? "" : ",@EntryID_2_le=" + Utils.valNull(EntryID_2.ToString(), true)) 
                             + (JudicialCaseFK_1 == null ? "" : ",@JudicialCaseFK_1_ge=" + Utils.valNull(JudicialCaseFK_1.ToString(), true)) 
                             + (JudicialCaseFK_2 == null ? "" : ",@JudicialCaseFK_2_le=" + Utils.valNull(JudicialCaseFK_2.ToString(), true)) 
                             + (WitnessFK_1 == null ? "" : ",@WitnessFK_1_ge=" + Utils.valNull(WitnessFK_1.ToString(), true)) 
                             + (WitnessFK_2 == null ? "" : ",@WitnessFK_2_le=" + Utils.valNull(WitnessFK_2.ToString(), true)) 
                             + (DateStarted_1 == null ? "" : ",@DateStarted_1_ge=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
                             + (DateStarted_2 == null ? "" : ",@DateStarted_2_le=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) 
                             + (DateStopped_1 == null ? "" : ",@DateStopped_1_ge=" + Utils.valNull(Utils.ToDateString(DateStopped_1)))
                             + (DateStopped_2 == null ? "" : ",@DateStopped_2_le=" + Utils.valNull(Utils.ToDateString(DateStopped_2)));
        }
        #endregion
    }
}
