/*
 * Holds the bounds of a search form as pairs of nullable properties, where each _1 is a start
 * value and each _2 is the matching end value, and turns them into the text of a stored procedure
 * call. The model binder fills the bounds from request data, and the data annotations validate
 * them before a search runs. SysDataSP is excluded from binding, so code must set it before Search
 * is called. Search then writes "EXEC", the procedure name, two session-derived parameters, and
 * one named parameter for each bound that is not null, and returns the whole command as one
 * string.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Correspondence_Search
    {
        /// <summary>
        /// Backing field for SysDataSP. It is kept private so that only Search can read the
        /// procedure name.
        /// </summary>
        private string _sysDataSP;

        public Correspondence_Search() { }

/// <summary>
/// The start bound of each field holds only attributes for validation and display. Its end partner,
/// further down, adds the range check against it.
/// </summary>
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]

        public int? EntryID_1 {     get;       set;  }

        [Display(Name = "SentBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        public int? SentBy_1 {     get;       set;  }

        [Display(Name = "SentTo")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        public int? SentTo_1 {     get;       set;  }

        [Display(Name = "CorrespondenceModeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        public int? CorrespondenceModeFK_1 {     get;       set;  }

        /// <summary>
        /// Dates show as a two-digit day, a three-letter month and a four-digit year.
        /// ApplyFormatInEditMode makes edit fields use the same pattern.
        /// </summary>
        [Display(Name = "CorrespondenceDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? CorrespondenceDate_1 {     get;       set;  }

        [Display(Name = "DateReceived")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? DateReceived_1 {     get;       set;  }

        /// <summary>
        /// The length limits on the text bounds are 250 for Subject and Reference and 1500 for
        /// Content.
        /// </summary>
        [MaxLength(250)]
           [Display(Name = "Subject")]

        public String Subject_1 {     get;       set;  }

        [MaxLength(1500)]
           [Display(Name = "Content")]

        public String Content_1 {     get;       set;  }

        [MaxLength(250)]
           [Display(Name = "Reference")]

        public String Reference_1 {     get;       set;  }

        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        public int? ParentFK_1 {     get;       set;  }

        [Display(Name = "ProjectFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        
        public int? ProjectFK_1 {     get;       set;  }

        [Display(Name = "IsResponseRequired")]

        public bool? IsResponseRequired_1 {     get;       set;  }

        /// <summary>
        /// GenericCompare points each end bound at its start bound by property name, with
        /// GreaterThanOrEqual. For example, EntryID_1 = 10 with EntryID_2 = 3 gets the message "End
        /// value must be greater than or equal to start value". The property name is a string, so
        /// renaming a start bound means updating it here as well.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? EntryID_2 {     get;       set;  }

        [Display(Name = "SentBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       [GenericCompare(CompareToPropertyName = "SentBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? SentBy_2 {     get;       set;  }

        [Display(Name = "SentTo")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SentTo_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? SentTo_2 {     get;       set;  }

        [Display(Name = "CorrespondenceModeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CorrespondenceModeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? CorrespondenceModeFK_2 {     get;       set;  }

        /// <summary>
        /// Date ranges use the same end-versus-start comparison as the numeric ones.
        /// </summary>
        [Display(Name = "CorrespondenceDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "CorrespondenceDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public DateTime? CorrespondenceDate_2 {     get;       set;  }

        [Display(Name = "DateReceived")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateReceived_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public DateTime? DateReceived_2 {     get;       set;  }

        [MaxLength(250)]
           [Display(Name = "Subject")]

        public String Subject_2 {     get;       set;  }

        [MaxLength(1500)]
           [Display(Name = "Content")]

        public String Content_2 {     get;       set;  }

        [MaxLength(250)]
           [Display(Name = "Reference")]

        public String Reference_2 {     get;       set;  }

        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? ParentFK_2 {     get;       set;  }

        [Display(Name = "ProjectFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProjectFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? ProjectFK_2 {     get;       set;  }

        /// <summary>
        /// IsResponseRequired_2 is the end partner of a boolean, so it carries no range comparison.
        /// </summary>
        [Display(Name = "IsResponseRequired")]

        public bool? IsResponseRequired_2 {     get;       set;  }

        /// <summary>
        /// The Bind(Exclude) on the class keeps the model binder from setting this from request
        /// data. Only code can assign the name of the procedure that Search executes.
        /// </summary>
        public string SysDataSP
        {
            // The private getter means the value can be set from outside but read only inside this
            // class.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            String xAND ="";

            String whereClause = "";

            // If SysDataSP was never set, concatenating null adds nothing, and the text starts
            // "EXEC  " with no procedure name.
            whereClause += "EXEC " + SysDataSP + " ";

            // @CreatedBy is always the first parameter and is written with the empty prefix. It
            // reads Sessions.UserEntryID through Utils.GetSessionValue, passing "0" as the second
            // argument.
            whereClause +=xAND+ "@CreatedBy="+Utils.GetSessionValue(Sessions.UserEntryID, "0");
            // xAND switches to the separator here, after the first parameter, so every later
            // parameter is preceded by ", ".
            xAND = ", ";
            // @ModifiedBy is filled from Sessions.SessionID, not from the user entry id.
            whereClause +=xAND+ "@ModifiedBy="+Utils.GetSessionValue(Sessions.SessionID, "0");

            // Each bound that is null adds an empty string, so the procedure only receives
            // parameters for filters the user supplied. Numeric bounds are turned into text and
            // passed to Utils.valNull with true.
            whereClause += EntryID_1==null ? "" : xAND + "@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true);
            whereClause += EntryID_2==null ? "" : xAND + "@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true);
            whereClause += SentBy_1==null ? "" : xAND + "@SentBy_1=" + Utils.valNull(SentBy_1.ToString(), true);
            whereClause += SentBy_2==null ? "" : xAND + "@SentBy_2=" + Utils.valNull(SentBy_2.ToString(), true);
            whereClause += SentTo_1==null ? "" : xAND + "@SentTo_1=" + Utils.valNull(SentTo_1.ToString(), true);
            whereClause += SentTo_2==null ? "" : xAND + "@SentTo_2=" + Utils.valNull(SentTo_2.ToString(), true);
            whereClause += CorrespondenceModeFK_1==null ? "" : xAND + "@CorrespondenceModeFK_1=" + Utils.valNull(CorrespondenceModeFK_1.ToString(), true);
            whereClause += CorrespondenceModeFK_2==null ? "" : xAND + "@CorrespondenceModeFK_2=" + Utils.valNull(CorrespondenceModeFK_2.ToString(), true);
            // Date bounds go through Utils.ToDateString first, then through the one-argument form
            // of Utils.valNull.
            whereClause += CorrespondenceDate_1==null ? "" : xAND + "@CorrespondenceDate_1=" + Utils.valNull(Utils.ToDateString(CorrespondenceDate_1));
            whereClause += CorrespondenceDate_2==null ? "" : xAND + "@CorrespondenceDate_2=" + Utils.valNull(Utils.ToDateString(CorrespondenceDate_2));
            whereClause += DateReceived_1==null ? "" : xAND + "@DateReceived_1=" + Utils.valNull(Utils.ToDateString(DateReceived_1));
            whereClause += DateReceived_2==null ? "" : xAND + "@DateReceived_2=" + Utils.valNull(Utils.ToDateString(DateReceived_2));
            // Text bounds are passed as-is to Utils.valNull with false, unlike the numeric bounds.
            // An empty string is not null, so it still adds a parameter.
            whereClause += Subject_1 == null ? "" : xAND + "@Subject_1=" + Utils.valNull(Subject_1, false);
            whereClause += Reference_1 == null ? "" : xAND + "@Reference_1=" + Utils.valNull(Reference_1, false);
            whereClause += ParentFK_1==null ? "" : xAND + "@ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true);
            whereClause += ParentFK_2==null ? "" : xAND + "@ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true);
            whereClause += ProjectFK_1==null ? "" : xAND + "@ProjectFK_1=" + Utils.valNull(ProjectFK_1.ToString(), true);
            whereClause += ProjectFK_2==null ? "" : xAND + "@ProjectFK_2=" + Utils.valNull(ProjectFK_2.ToString(), true);
            // A bool's ToString gives "True" or "False", and that text is what goes to
            // Utils.valNull.
            whereClause += IsResponseRequired_1==null ? "" : xAND + "@IsResponseRequired_1=" + Utils.valNull(IsResponseRequired_1.ToString(), true);


            // Only the command text is returned; the caller is responsible for running it.
            return whereClause;
        }

    }
}
