/*
 * Holds the criteria of a data-change-request search form and turns them into the text of one
 * stored-procedure call. Each criterion has a _1 start value and a _2 end value, kept in private
 * backing fields behind plain properties whose attributes drive MVC validation and display. Search
 * reads the session user and session id, then appends one named argument for each criterion that
 * has a value, so unset criteria are left out of the call. The procedure name sits in SysDataSP,
 * which model binding never fills from a request.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DataChangeRequestUpdate_Search
    {

        /// <summary>
        /// Start (_1) values of each range or filter; all begin null, and a null value means Search
        /// leaves that argument out.
        /// </summary>
        private int? _EntryID_1;
        private int? _ObjectsFK_1;
        private int? _Eid_1;
        private string _ColumnName_1;
        private string _OldValue_1;
        private int? _ReviewedBy_1;
        private DateTime? _ReviewedOn_1;
        private int? _ApprovedBy_1;
        private DateTime? _ApprovedOn_1;
        private string _NewValue_1;

        /// <summary>
        /// End (_2) values; the numeric and date ones carry a GenericCompare attribute tying them
        /// to the matching _1 property.
        /// </summary>
        private int? _EntryID_2;
        private int? _ObjectsFK_2;
        private int? _Eid_2;
        private string _ColumnName_2;
        private string _OldValue_2;
        private int? _ReviewedBy_2;
        private DateTime? _ReviewedOn_2;
        private int? _ApprovedBy_2;
        private DateTime? _ApprovedOn_2;
        private string _NewValue_2;

        /// <summary>
        /// Procedure name that Search uses unless code assigns SysDataSP.
        /// </summary>
        private string _sysDataSP = "spDataChangeRequestSearch";
        /// <summary>
        /// Leaves every criterion null, so calling Search on a fresh instance sends only the user
        /// and session arguments.
        /// </summary>
        public DataChangeRequestUpdate_Search()
        {
        }


        /// <summary>
        /// RegularExpression checks the value's text against digits only, so an id of -5 fails
        /// validation while 0 passes.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        [Display(Name = "ObjectsFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ObjectsFK_1
        {
            get { return _ObjectsFK_1; }
            set { _ObjectsFK_1 = value; }
        }

        [Display(Name = "Eid"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Eid_1
        {
            get { return _Eid_1; }
            set { _Eid_1 = value; }
        }

        /// <summary>
        /// MaxLength bounds the typed text: 250 characters here, 800 for OldValue and NewValue.
        /// </summary>
        [Display(Name = "ColumnName"), MaxLength(250)]
        public string ColumnName_1
        {
            get { return _ColumnName_1; }
            set { _ColumnName_1 = value; }
        }

        [Display(Name = "OldValue"), MaxLength(800)]
        public string OldValue_1
        {
            get { return _OldValue_1; }
            set { _OldValue_1 = value; }
        }

        [Display(Name = "ReviewedBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_1
        {
            get { return _ReviewedBy_1; }
            set { _ReviewedBy_1 = value; }
        }

        /// <summary>
        /// Shown and edited as dd-MMM-yyyy; Search sends it through Utils.ToDateString, not its own
        /// ToString.
        /// </summary>
        [Display(Name = "ReviewedOn"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReviewedOn_1
        {
            get { return _ReviewedOn_1; }
            set { _ReviewedOn_1 = value; }
        }

        [Display(Name = "ApprovedBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApprovedBy_1
        {
            get { return _ApprovedBy_1; }
            set { _ApprovedBy_1 = value; }
        }

        [Display(Name = "ApprovedOn"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ApprovedOn_1
        {
            get { return _ApprovedOn_1; }
            set { _ApprovedOn_1 = value; }
        }

        [Display(Name = "NewValue"), MaxLength(800)]
        public string NewValue_1
        {
            get { return _NewValue_1; }
            set { _NewValue_1 = value; }
        }


        /// <summary>
        /// GenericCompare is set to compare this with EntryID_1 using GreaterThanOrEqual, so 3 to 9
        /// passes while 9 to 3 reports the end-before-start message; an end value given alone is
        /// still sent by Search.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [Display(Name = "ObjectsFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ObjectsFK_2
        {
            get { return _ObjectsFK_2; }
            set { _ObjectsFK_2 = value; }
        }

        [Display(Name = "Eid"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "Eid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Eid_2
        {
            get { return _Eid_2; }
            set { _Eid_2 = value; }
        }

        [Display(Name = "ColumnName"), MaxLength(250)]
        public string ColumnName_2
        {
            get { return _ColumnName_2; }
            set { _ColumnName_2 = value; }
        }

        [Display(Name = "OldValue"), MaxLength(800)]
        public string OldValue_2
        {
            get { return _OldValue_2; }
            set { _OldValue_2 = value; }
        }

        [Display(Name = "ReviewedBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "ReviewedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ReviewedBy_2
        {
            get { return _ReviewedBy_2; }
            set { _ReviewedBy_2 = value; }
        }

        [Display(Name = "ReviewedOn"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "ReviewedOn_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ReviewedOn_2
        {
            get { return _ReviewedOn_2; }
            set { _ReviewedOn_2 = value; }
        }

        [Display(Name = "ApprovedBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "ApprovedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ApprovedBy_2
        {
            get { return _ApprovedBy_2; }
            set { _ApprovedBy_2 = value; }
        }

        [Display(Name = "ApprovedOn"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "ApprovedOn_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ApprovedOn_2
        {
            get { return _ApprovedOn_2; }
            set { _ApprovedOn_2 = value; }
        }

        [Display(Name = "NewValue"), MaxLength(800)]
        public string NewValue_2
        {
            get { return _NewValue_2; }
            set { _NewValue_2 = value; }
        }
        /// <summary>
        /// The private getter lets only this class read the name, and the Bind exclusion on the
        /// class keeps posted form fields from setting it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            return "exec " + SysDataSP + " " +
                " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                " @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1.HasValue ? ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (ObjectsFK_1.HasValue ? ",@ObjectsFK_1 = " + Utils.valNull(ObjectsFK_1.ToString(), true) : "") +
                (ObjectsFK_2.HasValue ? ",@ObjectsFK_2 = " + Utils.valNull(ObjectsFK_2.ToString(), true) : "") +
                (Eid_1.HasValue ? ",@Eid_1 = " + Utils.valNull(Eid_1.ToString(), true) : "") +
                (Eid_2.HasValue ? ",@Eid_2 = " + Utils.valNull(Eid_2.ToString(), true) : "") +
                (ColumnName_1 != null ? ",@ColumnName_1 = " + Utils.valNull(ColumnName_1, false) : "") +
                (OldValue_1 != null ? ",@OldValue_1 = " + Utils.valNull(OldValue_1, false) : "") +
                (ReviewedBy_1.HasValue ? ",@ReviewedBy_1 = " + Utils.valNull(ReviewedBy_1.ToString(), true) : "") +
                (ReviewedBy_2.HasValue ? ",@ReviewedBy_2 = " + Utils.valNull(ReviewedBy_2.ToString(), true) : "") +
                (ReviewedOn_1.HasValue ? ",@ReviewedOn_1 = " + Utils.valNull(Utils.ToDateString(ReviewedOn_1)) : "") +
                (ReviewedOn_2.HasValue ? ",@ReviewedOn_2 = " + Utils.valNull(Utils.ToDateString(ReviewedOn_2)) : "") +
                (ApprovedBy_1.HasValue ? ",@ApprovedBy_1 = " + Utils.valNull(ApprovedBy_1.ToString(), true) : "") +
                (ApprovedBy_2.HasValue ? ",@ApprovedBy_2 = " + Utils.valNull(ApprovedBy_2.ToString(), true) : "") +
                (ApprovedOn_1.HasValue ? ",@ApprovedOn_1 = " + Utils.valNull(Utils.ToDateString(ApprovedOn_1)) : "") +
                (ApprovedOn_2.HasValue ? ",@ApprovedOn_2 = " + Utils.valNull(Utils.ToDateString(ApprovedOn_2)) : "") +
                (NewValue_1 != null ? ",@NewValue_1 = " + Utils.valNull(NewValue_1, false) : "") 
;
        }

    }
}
