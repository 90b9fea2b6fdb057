/*
 * Holds the filter values of a search form over data change requests and turns them into one
 * command string. MVC binds the form fields to paired _1 and _2 properties: _1 is a range start,
 * and an integer or date _2 is the end, set up by GenericCompare to be checked against its start.
 * Data annotations check lengths, digits and date display. Search begins the string with a value
 * from A.OTWB.B, the SysDataSP text and the session user and session IDs, then appends a named
 * parameter for each non-null filter. The caller receives the string; nothing in the class runs
 * it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DataChangeRequest_Search
    {
        /// <summary>
        /// The model binder creates instances through this parameterless constructor before it sets
        /// properties from the request.
        /// </summary>
        public DataChangeRequest_Search() { }

        /// <summary>
        /// Starts as the value of A.OTWB.B(1037078) and is written right after the A.OTWB.B(5722)
        /// prefix in Search. The class-level Bind attribute excludes SysDataSP from model binding,
        /// so request fields never set it and only code can replace it.
        /// </summary>
        private string _SysDataSP = A.OTWB.B(1037078);
        public string SysDataSP
        {
            // Only members of this class can read the value back; outside code may set it but not
            // get it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
           // Integer filters pass true as valNull's second argument and text filters pass false.
           // Date filters are first turned to text by Utils.ToDateString and then go to the
           // one-argument valNull. A new filter should follow the pattern for its type so it is
           // written the same way.
           var searchString = A.OTWB.B(5722) + SysDataSP + " @LogUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                                            ",@LogSessionID=" + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                                            (EntryID_1 == null ? "" : ",@EntryID=" + Utils.valNull(EntryID_1.ToString(), true)).ToString() +
                                            (EntryID_2 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_2.ToString(), true)).ToString() +
                                            (ObjectsFK_1 == null ? "" : ",@ObjectsFK=" + Utils.valNull(ObjectsFK_1.ToString(), true)).ToString() +
                                            (ObjectsFK_2 == null ? "" : ",@ObjectsFK_1=" + Utils.valNull(ObjectsFK_2.ToString(), true)).ToString() +
                                            (Eid_1 == null ? "" : ",@Eid=" + Utils.valNull(Eid_1.ToString(), true)).ToString() +
                                            (Eid_2 == null ? "" : ",@Eid_1=" + Utils.valNull(Eid_2.ToString(), true)).ToString() +
                                            (ColumnName_1 == null ? "" : ",@ColumnName=" + Utils.valNull(ColumnName_1.ToString(), false)).ToString() +
                                            (OldValue_1 == null ? "" : ",@OldValue=" + Utils.valNull(OldValue_1.ToString(), false)).ToString() +
                                            (NewValue_1 == null ? "" : ",@NewValue=" + Utils.valNull(NewValue_1.ToString(), false)).ToString() +
                                            (RequestedBy_1 == null ? "" : ",@RequestedBy=" + Utils.valNull(RequestedBy_1.ToString(), true)).ToString() +
                                            (RequestedBy_2 == null ? "" : ",@RequestedBy_1=" + Utils.valNull(RequestedBy_2.ToString(), true)).ToString() +
                                            (RequestedOn_1 == null ? "" : ",@RequestedOn=" + Utils.valNull(Utils.ToDateString(RequestedOn_1))).ToString() +
                                            (RequestedOn_2 == null ? "" : ",@RequestedOn_1=" + Utils.valNull(Utils.ToDateString(RequestedOn_2))).ToString() +
                                            (ReasonForChange_1 == null ? "" : ",@ReasonForChange=" + Utils.valNull(ReasonForChange_1.ToString(), false)).ToString() +
                                            (ChangedOn_1 == null ? "" : ",@ChangedOn=" + Utils.valNull(Utils.ToDateString(ChangedOn_1))).ToString() +
                                            (ChangedOn_2 == null ? "" : ",@ChangedOn_1=" + Utils.valNull(Utils.ToDateString(ChangedOn_2))).ToString() +
                                            (ChangedBy_1 == null ? "" : ",@ChangedBy=" + Utils.valNull(ChangedBy_1.ToString(), true)).ToString() +
                                            (ChangedBy_2 == null ? "" : ",@ChangedBy_1=" + Utils.valNull(ChangedBy_2.ToString(), true)).ToString() +
                                            (RejectedOn_1 == null ? "" : ",@RejectedOn=" + Utils.valNull(Utils.ToDateString(RejectedOn_1))).ToString() +
                                            (RejectedOn_2 == null ? "" : ",@RejectedOn_1=" + Utils.valNull(Utils.ToDateString(RejectedOn_2))).ToString() +
                                            (RejectedBy_1 == null ? "" : ",@RejectedBy=" + Utils.valNull(RejectedBy_1.ToString(), true)).ToString() +
                                            (RejectedBy_2 == null ? "" : ",@RejectedBy_1=" + Utils.valNull(RejectedBy_2.ToString(), true)).ToString() +
                                            (BatchId_1 == null ? "" : ",@BatchId=" + Utils.valNull(BatchId_1.ToString(), false)).ToString();
            // With every filter null the result still holds the prefix, SysDataSP and both log
            // parameters.
            return searchString;
        }
        

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }


        [Display(Name = "ObjectsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ObjectsFK_1 { get; set; }


        [Display(Name = "Eid")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Eid_1 { get; set; }


        [Display(Name = "ColumnName")]
        [MaxLength(250)]
        public string ColumnName_1 { get; set; }


        [Display(Name = "OldValue")]
        [MaxLength(800)]
        public string OldValue_1 { get; set; }


        [Display(Name = "NewValue")]
        [MaxLength(800)]
        public string NewValue_1 { get; set; }


        [Display(Name = "RequestedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> RequestedBy_1 { get; set; }


        [Display(Name = "RequestedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> RequestedOn_1 { get; set; }


        [Display(Name = "ReasonForChange")]
        [MaxLength(800)]
        public string ReasonForChange_1 { get; set; }


        [Display(Name = "ChangedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> ChangedOn_1 { get; set; }


        [Display(Name = "ChangedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ChangedBy_1 { get; set; }


        [Display(Name = "RejectedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> RejectedOn_1 { get; set; }


        [Display(Name = "RejectedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> RejectedBy_1 { get; set; }


        [Display(Name = "BatchId")]
        [MaxLength(50)]
        public string BatchId_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }


        [Display(Name = "ObjectsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ObjectsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> ObjectsFK_2 { get; set; }


        [Display(Name = "Eid")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "Eid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> Eid_2 { get; set; }


        /// <summary>
        /// Carries the same 250-character limit as ColumnName_1.
        /// </summary>
        [Display(Name = "ColumnName")]
        [MaxLength(250)]
        public string ColumnName_2 { get; set; }


        /// <summary>
        /// Same 800-character limit as OldValue_1.
        /// </summary>
        [Display(Name = "OldValue")]
        [MaxLength(800)]
        public string OldValue_2 { get; set; }


        /// <summary>
        /// Same 800-character limit as NewValue_1.
        /// </summary>
        [Display(Name = "NewValue")]
        [MaxLength(800)]
        public string NewValue_2 { get; set; }


        [Display(Name = "RequestedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "RequestedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> RequestedBy_2 { get; set; }


        [Display(Name = "RequestedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "RequestedOn_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> RequestedOn_2 { get; set; }


        /// <summary>
        /// Same 800-character limit as ReasonForChange_1.
        /// </summary>
        [Display(Name = "ReasonForChange")]
        [MaxLength(800)]
        public string ReasonForChange_2 { get; set; }


        [Display(Name = "ChangedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ChangedOn_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> ChangedOn_2 { get; set; }


        [Display(Name = "ChangedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ChangedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> ChangedBy_2 { get; set; }


        [Display(Name = "RejectedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "RejectedOn_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> RejectedOn_2 { get; set; }


        [Display(Name = "RejectedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "RejectedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> RejectedBy_2 { get; set; }


        /// <summary>
        /// Same 50-character limit as BatchId_1.
        /// </summary>
        [Display(Name = "BatchId")]
        [MaxLength(50)]
        public string BatchId_2 { get; set; }
        

      
    }
}
