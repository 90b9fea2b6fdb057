using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search model for data change requests: each filter field has a start bound (_1) and an end
    /// bound (_2), and Search turns whichever bounds are set into a call to the stored procedure.
    /// </summary>
    public partial class DataChangeRequestInsert_Search
    {
        public DataChangeRequestInsert_Search()
        {
        }

        #region "Properties"

        /// <summary>
        /// Start bounds are nullable, so a blank box leaves that side of the range open instead of
        /// binding to zero.
        /// </summary>
        private int? _EntryID_1, _ObjectsFK_1, _Eid_1, _ReviewedBy_1;
        /// <summary>
        /// The pattern admits only digits, so a negative value fails validation; an empty value
        /// passes and leaves the bound unset.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        { get { return this._EntryID_1; } set { this._EntryID_1 = value; } }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ObjectsFK")]
        public int? ObjectsFK_1
        { get { return this._ObjectsFK_1; } set { this._ObjectsFK_1 = value; } }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Eid")]
        public int? Eid_1
        { get { return this._Eid_1; } set { this._Eid_1 = value; } }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReviewedBy")]
        public int? ReviewedBy_1
        { get { return this._ReviewedBy_1; } set { this._ReviewedBy_1 = value; } }

        private DateTime? _ReviewedOn_1;
        /// <summary>
        /// Date only, shown as dd-MMM-yyyy in both display and edit mode, so the edit box
        /// round-trips the same text.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "ReviewedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReviewedOn_1
        { get { return this._ReviewedOn_1; } set { this._ReviewedOn_1 = value; } }


        private int? _ApprovedBy_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApprovedBy")]
        public int? ApprovedBy_1
        { get { return this._ApprovedBy_1; } set { this._ApprovedBy_1 = value; } }

        private DateTime? _ApprovedOn_1;
        [DataType(DataType.Date)]
        [Display(Name = "ApprovedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ApprovedOn_1
        { get { return this._ApprovedOn_1; } set { this._ApprovedOn_1 = value; } }


        private int? _EntryID_2, _ObjectsFK_2, _Eid_2, _ReviewedBy_2;
        /// <summary>
        /// The comparison finds its start bound by the name in CompareToPropertyName, so renaming a
        /// _1 property means changing this string too.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        { get { return this._EntryID_2; } set { this._EntryID_2 = value; } }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ObjectsFK")]
        [GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ObjectsFK_2
        { get { return this._ObjectsFK_2; } set { this._ObjectsFK_2 = value; } }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Eid")]
        [GenericCompare(CompareToPropertyName = "Eid_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Eid_2
        { get { return this._Eid_2; } set { this._Eid_2 = value; } }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReviewedBy")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ReviewedBy_2
        { get { return this._ReviewedBy_2; } set { this._ReviewedBy_2 = value; } }

        private DateTime? _ReviewedOn_2;
        /// <summary>
        /// Date ranges use the same rule as the numeric ones: the end may equal the start but not
        /// precede it.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "ReviewedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ReviewedOn_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ReviewedOn_2
        { get { return this._ReviewedOn_2; } set { this._ReviewedOn_2 = value; } }


        private int? _ApprovedBy_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApprovedBy")]
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ApprovedBy_2
        { get { return this._ApprovedBy_2; } set { this._ApprovedBy_2 = value; } }

        private DateTime? _ApprovedOn_2;
        [DataType(DataType.Date)]
        [Display(Name = "ApprovedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApprovedOn_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ApprovedOn_2
        { get { return this._ApprovedOn_2; } set { this._ApprovedOn_2 = value; } }


        #endregion

        #region "SQL"
        /// <summary>
        /// Sent as the first, unnamed argument to the procedure.
        /// </summary>
        private string _SysDataSP = "amConfigurationGET";
        /// <summary>
        /// Callers may replace the value, but only Search reads it.
        /// </summary>
        #if REPEAT // built in DataChangeRequestInsert.cs
        public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }
        #endif

        /// <summary>
        /// Builds the text of the procedure call for the current filter.
        /// </summary>
        public string Search()
        {
            // Doubling single quotes keeps the whole name inside one N'' literal. A null name
            // drops the argument entirely. Each bound is appended only when it has a value; if
            // only EntryID_2 is 9, only @EntryID_max is added for that field. Number bounds go
            // through valNull with true. Date bounds pass through ToDateString before valNull.
            return "Exec amConfigurationGET "
            + (SysDataSP == null ? "" : "N'" + SysDataSP.Replace("'", "''") + "',")
            + " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
            + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
            + (EntryID_1.HasValue ? ",@EntryID_min=" + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? ",@EntryID_max=" + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (ObjectsFK_1.HasValue ? ",@ObjectsFK_min=" + Utils.valNull(ObjectsFK_1.ToString(), true) : "")
            + (ObjectsFK_2.HasValue ? ",@ObjectsFK_max=" + Utils.valNull(ObjectsFK_2.ToString(), true) : "")
            + (Eid_1.HasValue ? ",@Eid_min=" + Utils.valNull(Eid_1.ToString(), true) : "")
            + (Eid_2.HasValue ? ",@Eid_max=" + Utils.valNull(Eid_2.ToString(), true) : "")
            + (ReviewedBy_1.HasValue ? ",@ReviewedBy_min=" + Utils.valNull(ReviewedBy_1.ToString(), true) : "")
            + (ReviewedBy_2.HasValue ? ",@ReviewedBy_max=" + Utils.valNull(ReviewedBy_2.ToString(), true) : "")
            + (ReviewedOn_1.HasValue ? ",@ReviewedOn_min=" + Utils.valNull(Utils.ToDateString(ReviewedOn_1)) : "")
            + (ReviewedOn_2.HasValue ? ",@ReviewedOn_max=" + Utils.valNull(Utils.ToDateString(ReviewedOn_2)) : "")
            + (ApprovedBy_1.HasValue ? ",@ApprovedBy_min=" + Utils.valNull(ApprovedBy_1.ToString(), true) : "")
            + (ApprovedBy_2.HasValue ? ",@ApprovedBy_max=" + Utils.valNull(ApprovedBy_2.ToString(), true) : "")
            + (ApprovedOn_1.HasValue ? ",@ApprovedOn_min=" + Utils.valNull(Utils.ToDateString(ApprovedOn_1)) : "")
            + (ApprovedOn_2.HasValue ? ",@ApprovedOn_max=" + Utils.valNull(Utils.ToDateString(ApprovedOn_2)) : "");
        }
        #endregion

    }
}
