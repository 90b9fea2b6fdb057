/*
 * Maps rows of dbo.tbBillDetailsPenalty to an entity, renders a record as text, and builds Exec
 * statements that list, navigate and search penalties through one stored procedure. The entity
 * loads its parent bill details and posting chart on first access and caches them, keyed by its
 * foreign key values. ToStringUrlParameters is the base string that ToString, ToStringJson and
 * ToStringUrl reshape. The search class holds start/end pairs (suffix _1 and _2) and turns each
 * set value into a named procedure parameter. Both classes take the procedure name from a
 * SysDataSP property whose getter is private, so outside code can replace the name but not read
 * it.
 */
using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;
    
    /// <summary>
    /// A penalty entry for one bill details row, with validation and display attributes used by MVC
    /// forms and Entity Framework mapping.
    /// </summary>
    [Table("tbBillDetailsPenalty", Schema = "dbo")]
    public class BillDetailsPenalty
    {
        
        /// <summary>
        /// Assigned by the database; a new unsaved record keeps 0, and ToStringUrlParameters leaves
        /// it out whenever it is below 1.
        /// </summary>
        [Key()]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Required, but any value below 1 is treated as unset by both the string builder and the
        /// BillDetailsBillDetailsFK getter.
        /// </summary>
        [Required()]
        [ForeignKey("BillDetailsBillDetailsFK")]
        [Display(Name = "Bill Details")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BillDetailsFK { get; set; }

        /// <summary>
        /// Not nullable, so ToStringUrlParameters always writes it, formatted with the current
        /// culture.
        /// </summary>
        [Required()]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Penalty Date")]
        [DataType(DataType.Date)]
        public System.DateTime PenaltyDate { get; set; }

        /// <summary>
        /// A zero amount is left out of ToStringUrlParameters, so a zero penalty and an unset one
        /// give the same text.
        /// </summary>
        [Required()]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Penalty Amount")]
        public decimal PenaltyAmount { get; set; }

        /// <summary>
        /// Null means no posting chart; PostingChartPostingChartFK then returns null without
        /// loading anything.
        /// </summary>
        [Display(Name = "Posting Chart")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> PostingChartFK { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// Rows where this is null or 0 are the only ones _SelectSQL returns.
        /// </summary>
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Hidden in forms so it travels back with a posted edit; it is always written to the
        /// parameter string, even when 0.
        /// </summary>
        [HiddenInputAttribute]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        public string _ModelName { get { return "BillDetailsPenalty"; } }
        public string _TableName { get { return "tbBillDetailsPenalty"; } }
        /// <summary>
        /// Lists only the ID of each row that is not deleted, plus an empty PlaceHolder column, for
        /// use as a simple lookup list.
        /// </summary>
        public string _SelectSQL { get { return @"Select tbBillDetailsPenalty.EntryID As 'ID', '' As 'PlaceHolder' From dbo.tbBillDetailsPenalty Where (IsNull(tbBillDetailsPenalty.IsDeleted,0) = 0)"; } }
        
        /// <summary>
        /// Replaces every comma and question mark with a dash and drops double quotes, so
        /// "?EntryID=7&amp;Notes=a,b&amp;" becomes "-EntryID=7&amp;Notes=a-b&amp;".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@",", @"-").Replace(@"?", @"-").Replace("\"", "");
        }

        /// <param name="withParents">Indicates whether the parent fields should also be returned in the resulting string.</param>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to including parents, so each parent's own string is nested inline; tabs
            // and new lines become spaces, giving one line of text.
            return ToStringUrlParameters(withParents).Replace(@",", @"-").Replace(@"?", @"-").Replace("\"", "").Replace("\t", " ").Replace(Environment.NewLine, @" ");
        }

        /// <param name="withParents">Indicates whether the parent fields should also be returned in the resulting string.</param>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with "?" and adds name=value& pairs, skipping unset optional values. With
            // EntryID 7, BillDetailsFK 3, PenaltyAmount 12.50, IsDeleted false and SysRowVersion 1
            // it gives
            // "?EntryID=7&[BillDetailsFK]=3&PenaltyDate=...&PenaltyAmount=12.50&IsDeleted=False&SysRowVersion=1&".
            // With withParents, a set key is replaced by the parent's own string under the
            // navigation name, which reads the navigation property and so may load the parent. The
            // string always ends in "&" because IsDeleted and SysRowVersion are always written.
            string value = "?"
                + (!(EntryID >= 1) ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (!(BillDetailsFK >= 1) ? "" : withParents ? "[BillDetailsBillDetailsFK]=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "[BillDetailsFK]=" + BillDetailsFK.ToString() + "&")
                + "PenaltyDate=" + PenaltyDate.ToString() + "&"
                + (!(PenaltyAmount == 0) ? "PenaltyAmount=" + PenaltyAmount.ToString() + "&" : "")
                + (!PostingChartFK.HasValue ? "" : withParents ? "[PostingChartPostingChartFK]=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&" : "[PostingChartFK]=" + PostingChartFK.ToString() + "&")
                + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "";
            return value;
        }

        public string ToStringUrl()
        {
            // Removing "?" and "&" runs the pairs together, e.g.
            // "EntryID=7[BillDetailsFK]=3PenaltyDate=...".
            string value = ToStringUrlParameters().Replace("?","").Replace("&","").Replace("\"", "");

            return value;
        }

        // * Reference properties *

        [InverseProperty("BillDetailsPenaltyBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK { 
             // Returns null for a key below 1; otherwise it returns the cached parent or passes a
             // SELECT for that EntryID to DTO.BillDetails_X and caches the first row. A null
             // result is not cached, so it is retried on the next access. The cache is not reset
             // when BillDetailsFK changes, so a parent read before the change is still returned
             // after it.
             get {
                     return BillDetailsFK < 1 ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString()).FirstOrDefault());
                  }
        }
        private BillDetails _BillDetailsBillDetailsFK;

        [ForeignKey("PostingChartFK")]
        [InverseProperty("BillDetailsPenaltyPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK { 
             get {
                     // Same load-once pattern as the bill details parent, but keyed on whether
                     // PostingChartFK has a value rather than on a value of at least 1.
                     return !PostingChartFK.HasValue ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK.ToString()).FirstOrDefault());
                  }
        }
        private PostingChart _PostingChartPostingChartFK;




        /// <summary>
        /// Static, so one procedure name is shared by every instance and request; setting it
        /// changes what all later ALL and Row calls execute.
        /// </summary>
        private static string _SysDataSP = "dbsp_CRUD_BillDetailsPenalty";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Sends pageNo as @Skip rather than a row count, so page 2 of 25 yields "@Skip='2',
            // @Take=25"; @Skip is quoted and @Take is not. The current user and session come from
            // session values, with "" as the fallback.
            return @"Exec  " + SysDataSP + @" @Opr='SELECT', @SortBy='', @ActionBy='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                 + @", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                 + @", @Search=" + Utils.valNull(search) 
                 + @", @Skip='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                 + @"', @Take=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // The four Row methods differ only in @NavRowDir: '' here, then 'Last', 'Prev' and
            // 'Next'; id is sent as @NavCurrID, the row being moved from.
            return @"Exec  " + SysDataSP + @" @Opr='SELECT', @SortBy='', @ActionBy='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                 + @", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                 + @", @Search=" + Utils.valNull(search) 
                 + @", @NavRowDir='' , @NavCurrID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"Exec  " + SysDataSP + @" @Opr='SELECT', @SortBy='', @ActionBy='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                 + @", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                 + @", @Search=" + Utils.valNull(search) 
                 + @", @NavRowDir='Last' , @NavCurrID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"Exec  " + SysDataSP + @" @Opr='SELECT', @SortBy='', @ActionBy='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                 + @", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                 + @", @Search=" + Utils.valNull(search) 
                 + @", @NavRowDir='Prev' , @NavCurrID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"Exec  " + SysDataSP + @" @Opr='SELECT', @SortBy='', @ActionBy='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                 + @", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                 + @", @Search=" + Utils.valNull(search) 
                 + @", @NavRowDir='Next'  , @NavCurrID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
    
    /// <summary>
    /// Criteria for searching penalties; Bind Exclude stops MVC model binding from filling
    /// SysDataSP from request values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BillDetailsPenalty_Search
    {
        /// <summary>
        /// The _1 properties hold the start of each range and the _2 properties hold the end.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public Nullable<int> BillDetailsFK_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "PenaltyDate")]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> PenaltyDate_1 { get; set; }

        [Display(Name = "PenaltyAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Nullable<decimal> PenaltyAmount_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartFK")]
        public Nullable<int> PostingChartFK_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Each numeric or date end value carries a GenericCompare check against its start value
        /// with the greater-than-or-equal operator.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> BillDetailsFK_2 { get; set; }

        [Display(Name = "PenaltyDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "PenaltyDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> PenaltyDate_2 { get; set; }

        [Display(Name = "PenaltyAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "PenaltyAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> PenaltyAmount_2 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> PostingChartFK_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// An instance field here, unlike the static one on the entity, so each search object
        /// carries its own procedure name.
        /// </summary>
        private string _SysDataSP = "dbsp_CRUD_BillDetailsPenalty";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            // Adds a parameter only for a criterion that is set, so an empty search sends just the
            // operation, user and session. Amounts are formatted with the invariant culture so
            // 12.5 is always written as "12.5", dates go through Utils.ToDateString, and Notes_1
            // is added whenever it is not null, even when it is empty.
            return @"Exec  " + SysDataSP + @" @Opr='SELECT', @SortBy='', @ActionBy='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"
                + @", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
                + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), isNumeric: true) : "")
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), isNumeric: true))
                + (!BillDetailsFK_1.HasValue ? "" : ", @BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), isNumeric: true))
                + (!BillDetailsFK_2.HasValue ? "" : ", @BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), isNumeric: true))
                + (!PenaltyDate_1.HasValue ? "" : ", @PenaltyDate_1=" + Utils.valNull(Utils.ToDateString(PenaltyDate_1)))
                + (!PenaltyDate_2.HasValue ? "" : ", @PenaltyDate_2=" + Utils.valNull(Utils.ToDateString(PenaltyDate_2)))
                + (!PenaltyAmount_1.HasValue ? "" : ", @PenaltyAmount_1=" + Utils.valNull(PenaltyAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true))
                + (!PenaltyAmount_2.HasValue ? "" : ", @PenaltyAmount_2=" + Utils.valNull(PenaltyAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true))
                + (!PostingChartFK_1.HasValue ? "" : ", @PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), isNumeric: true))
                + (!PostingChartFK_2.HasValue ? "" : ", @PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), isNumeric: true))
                + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1));
        }
    }
}
