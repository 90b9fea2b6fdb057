using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Mvc;
using global::Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceRequestQuotesProcessingAction", Schema = "dbo")]
    public partial class InvoiceRequestQuotesProcessingAction
    {

        #region Entity


        #region Variables and Properties

        public string _ModelName => "InvoiceRequestQuotesProcessingAction";

        public string _TableName => "tbInvoiceRequestQuotesProcessingAction";

        public string _SelectSQL => "";

        private static string _SysDataSP = "InvoiceRequestQuotesProcessingAction";


        /// <summary>
        /// EntryID is marked both as primary key and insert-only. It is an int but is serialized
        /// through the Int64 converter.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:l}")]
        [IsPrimary]
        [IsRowVersion]
        [IsOnlyInsert]
        [JsonConverter(typeof(ErpWeb.Services.MyCode.Utils.JsonConverterInt64))]
        [Required]
        public int EntryID { get; set; }


        [Display(Name = "Processing Action")]
        public int ProcessingActionFK { get; set; }

        [ForeignKey("ProcessingActionFK")]
        [InverseProperty("InvoiceRequestQuotesProcessingActionProcessingActionFKs")]
        public virtual ProcessingAction ProcessingActionProcessingActionFK {
            get {
                if (ProcessingActionFK >= 1) {
                    // The linked action is fetched only for a key of 1 or more, and the first
                    // match is cached in the field. Once the field is filled, a later change to
                    // ProcessingActionFK does not reload it.
                    return ProcessingActionCollection ?? (ProcessingActionCollection = DTO.ProcessingAction_X("SELECT * FROM tbProcessingAction WHERE EntryID = " + ProcessingActionFK).FirstOrDefault());
                } else {
                    return null;
                }
            }
        }
        ProcessingAction ProcessingActionCollection;


        [Display(Name = "Parent")]
        public int? ParentFK { get; set; }

        [ForeignKey("ParentFK")]
        [InverseProperty("InvoiceRequestQuotesProcessingActionParentFKs")]
        public virtual InvoiceRequestQuotesProcessingAction InvoiceRequestQuotesProcessingActionParentFK {
            get {
                // This link tests HasValue rather than >= 1, so a ParentFK of 0 still triggers a
                // lookup.
                if (ParentFK.HasValue) {
                    // The first matching parent is cached. Changing ParentFK afterwards keeps the
                    // cached parent.
                    return InvoiceRequestQuotesProcessingActionPK ?? (InvoiceRequestQuotesProcessingActionPK = DTO.InvoiceRequestQuotesProcessingAction_X("SELECT * FROM tbInvoiceRequestQuotesProcessingAction WHERE EntryID = " + ParentFK).FirstOrDefault());
                } else {
                    return null;
                }
            }
        }
        InvoiceRequestQuotesProcessingAction InvoiceRequestQuotesProcessingActionPK;


        [Display(Name = "Action By")]
        public int ActionBy { get; set; }

        [ForeignKey("ActionBy")]
        [InverseProperty("InvoiceRequestQuotesProcessingActionActionBys")]
        public virtual Department DepartmentActionBy {
            get {
                if (ActionBy >= 1) {
                    // The department is loaded once for an ActionBy of 1 or more and then cached
                    // in DepartmentCollection.
                    return DepartmentCollection ?? (DepartmentCollection = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + ActionBy).FirstOrDefault());
                } else {
                    return null;
                }
            }
        }
        Department DepartmentCollection;


        [Display(Name = "Action Required")]
        [StringLength(100)]
        [DataType(DataType.MultilineText)]
        [Utils.AttrReq(AttrReq.Insert), Utils.AttrReq(AttrReq.Update)]
        [Required]
        public string ActionRequired { get; set; }


        /// <summary>
        /// The range limits input to 0 through 999999. A value of 0 is written as null in the URL
        /// text.
        /// </summary>
        [Display(Name = "Expected Duration")]
        [Range(0.000000, 999999.000000)]
        public int ExpectedDuration { get; set; }


        [Display(Name = "Duration Unit")]
        public int DurationUnit { get; set; }

        [ForeignKey("DurationUnit")]
        [InverseProperty("InvoiceRequestQuotesProcessingActionDurationUnits")]
        public virtual Frequency FrequencyDurationUnit {
            get {
                if (DurationUnit >= 1) {
                    // The frequency record for the unit is loaded once for a DurationUnit of 1 or
                    // more and then cached.
                    return FrequencyCollection ?? (FrequencyCollection = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + DurationUnit).FirstOrDefault());
                } else {
                    return null;
                }
            }
        }
        Frequency FrequencyCollection;


        /// <summary>
        /// SortOrder is stored as text of up to 100 characters, not as a number.
        /// </summary>
        [Display(Name = "Sort Order")]
        [StringLength(100)]
        [DataType(DataType.MultilineText)]
        [Utils.AttrReq(AttrReq.Insert), Utils.AttrReq(AttrReq.Update)]
        public string SortOrder { get; set; }


        [Display(Name = "Is Required")]
        [DefaultValue(false)]
        public bool IsRequired { get; set; }


        [Display(Name = "Created By")]
        [JsonConverter(typeof(ErpWeb.Services.MyCode.Utils.JsonConverterNullable<System.Int32>))]
        public int? CreatedBy { get; set; }


        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [JsonConverter(typeof(ErpWeb.Services.MyCode.Utils.JsonConverterNullable<System.DateTime>))]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [JsonConverter(typeof(ErpWeb.Services.MyCode.Utils.JsonConverterNullable<System.Int32>))]
        public int? UpdatedBy { get; set; }


        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [JsonConverter(typeof(ErpWeb.Services.MyCode.Utils.JsonConverterNullable<System.DateTime>))]
        public DateTime? UpdatedOn { get; set; }


        [Display(Name = "Is Deleted")]
        [DefaultValue(false)]
        public bool IsDeleted { get; set; }


        /// <summary>
        /// Row version used for concurrency and serialized as a 64-bit value. It defaults to 0 for
        /// a new record.
        /// </summary>
        [Display(Name = "Row Version")]
        [DefaultValue(0)]
        [JsonConverter(typeof(ErpWeb.Services.MyCode.Utils.JsonConverterInt64))]
        [IsRowVersion]
        public long SysRowVersion { get; set; }


        /// <summary>
        /// SysRef is ignored by JSON, written only on insert, and still appears in the URL
        /// parameters.
        /// </summary>
        [Display(Name = "Ref")]
        [DataType(DataType.MultilineText)]
        [JsonIgnore]
        [IsOnlyInsert]
        public string SysRef { get; set; }



        #endregion

        /// <summary>
        /// Doubles every opening brace so the result can be passed as a format string. Each '&amp;'
        /// separator becomes '/', so fields read as path segments.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("{", "{{").Replace("&", "/").Replace("&", "");
        }

        /// <summary>
        /// The double quote, comma and colon replacements wrap the URL text in escaped single
        /// quotes for embedding in script. With withParents true (the default), every linked record
        /// is expanded recursively.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "{{").Replace("&", "/").Replace("\"", "'\\'").Replace(",", "',\\'").Replace(":", "\\':'");
        }

        /// <summary>
        /// Builds "/name=value&amp;...$#". Links below 1, or an unset ParentFK, are left out
        /// entirely. Scalar fields are always present, with "=null" when empty. Example: EntryID 5,
        /// ProcessingActionFK 2, ActionRequired "Call", ExpectedDuration 0 gives
        /// "/EntryID=5&amp;ProcessingActionFK=2&amp;ActionRequired=Call&amp;ExpectedDuration=null&amp;...&amp;$#".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // When withParents is true, each link is replaced by the linked record's own parameter
            // text wrapped in '@' markers. The linked record is loaded through its lazy property.
            // A chain of parent actions is therefore walked all the way up.
            return "/" +
                    "" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                    "" + (ProcessingActionFK < 1 ? "" : !withParents ? "ProcessingActionFK=" + ProcessingActionFK + "&" : "ProcessingActionProcessingActionFK=@" + ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents) + "@&") +
                    "" + (!ParentFK.HasValue ? "" : !withParents ? "ParentFK=" + ParentFK + "&" : "InvoiceRequestQuotesProcessingActionParentFK=@" + InvoiceRequestQuotesProcessingActionParentFK.ToStringUrlParameters(withParents) + "@&") +
                    "" + (ActionBy < 1 ? "" : !withParents ? "ActionBy=" + ActionBy + "&" : "DepartmentActionBy=@" + DepartmentActionBy.ToStringUrlParameters(withParents) + "@&") +
                    "" + (string.IsNullOrEmpty(ActionRequired) ? "ActionRequired=null" : "ActionRequired=" + ActionRequired) + "&" +
                    "" + (ExpectedDuration < 1 ? "ExpectedDuration=null" : "ExpectedDuration=" + ExpectedDuration) + "&" +
                    "" + (DurationUnit < 1 ? "" : !withParents ? "DurationUnit=" + DurationUnit + "&" : "FrequencyDurationUnit=@" + FrequencyDurationUnit.ToStringUrlParameters(withParents) + "@&") +
                    "" + (string.IsNullOrEmpty(SortOrder) ? "SortOrder=null" : "SortOrder=" + SortOrder) + "&" +
                    "IsRequired=" + IsRequired + "&" +
                    "" + (!CreatedBy.HasValue ? "CreatedBy=null" : "CreatedBy=" + CreatedBy) + "&" +
                    "" + (!CreatedOn.HasValue ? "CreatedOn=null" : "CreatedOn=" + CreatedOn) + "&" +
                    "" + (!UpdatedBy.HasValue ? "UpdatedBy=null" : "UpdatedBy=" + UpdatedBy) + "&" +
                    "" + (!UpdatedOn.HasValue ? "UpdatedOn=null" : "UpdatedOn=" + UpdatedOn) + "&" +
                    "IsDeleted=" + IsDeleted + "&" +
                    "SysRowVersion=" + SysRowVersion + "&" +
                    "" + (string.IsNullOrEmpty(SysRef) ? "SysRef=null" : "SysRef=" + SysRef) + "&" +
                    "$#" +
                    "" + "";
        }

        /// <summary>
        /// Removes every '/', '&amp;' and "$#", so the name=value pairs run together with no
        /// separator.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("/", "").Replace("$#", "").Replace("&", "");
        }

        /// <summary>
        /// The procedure name, user id, session id, search text, page number and page size are
        /// concatenated with no separator. Callers must split the result by position. The numbers
        /// use the invariant culture so the digits do not depend on the server locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "/" + _SysDataSP + "" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + Utils.valNull(search) + "" + pageNo.ToString(CultureInfo.InvariantCulture) + "" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext all build a string of the same shape:
        /// procedure, user, session, search and the row id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "/" + _SysDataSP + "" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "/" + _SysDataSP + "" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "/" + _SysDataSP + "" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "/" + _SysDataSP + "" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "" + Utils.GetSessionValue(Sessions.SessionID, "") + "" + Utils.valNull(search) + "" + id.ToString(CultureInfo.InvariantCulture);
        }

        #region Collection Properties

        /// <summary>
        /// IEnumerable is the Interface for collection. List and array are subclasses of IEnumerable Interface.
        /// To cast to a List (IList<>) use ToList()
        /// ICollection is for adding, getting count of, checking membership of, iterating over, copying object collections.
        /// </summary>
        public virtual async Task<ICollection<InvoiceRequestQuotesProcessing>> InvoiceRequestQuotesProcessingInvoiceRequestQuotesProcessingActionFKs(string sqlFilter = "")
        {
            // Processing rows whose ProcessingActionFK is this record's EntryID. sqlFilter is
            // appended directly after the number with no separator, so it must begin with its own
            // operator.
            return await DTO.InvoiceRequestQuotesProcessing("SELECT * FROM [dbo].[tbInvoiceRequestQuotesProcessing] WHERE ProcessingActionFK=" + EntryID + sqlFilter);
        }

        public virtual async Task<ICollection<InvoiceRequestQuotesProcessingAction>> InvoiceRequestQuotesProcessingActionParentFKs(string sqlFilter = "")
        {
            // Child actions whose ParentFK points to this record. sqlFilter follows EntryID
            // directly.
            return await DTO.InvoiceRequestQuotesProcessingAction("SELECT * FROM [dbo].[tbInvoiceRequestQuotesProcessingAction] WHERE ParentFK=" + EntryID + sqlFilter);
        }

        #endregion

        #endregion



        public int? ActionContactFK { get; set; }
        public string ActionDescription { get; set; }
        public int? InvoiceRequestQuotesProcessingActionFK { get; set; }
    }



    public partial class InvoiceRequestQuotesProcessingAction_Search
    {
        #region Variables and Properties

        string _ModelName = "InvoiceRequestQuotesProcessingAction";

        /// <summary>
        /// The _1 and _2 pairs hold two bounds or values for the same column.
        /// </summary>
        [Display(Name = "EntryID")]
        [Range(0.000000, 999999999.000000)]
        public int? EntryID_1 { get; set; }


        #if REPEAT // built in InvoiceRequestQuotesProcessingAction_Search.cs
        [Display(Name = "Processing Action")]
        public int? ProcessingActionFK_1 { get; set; }
        #endif


        #if REPEAT // built in InvoiceRequestQuotesProcessingAction_Search.cs
        [Display(Name = "Parent")]
        public int? ParentFK_1 { get; set; }
        #endif


        #if REPEAT // built in InvoiceRequestQuotesProcessingAction_Search.cs
        [Display(Name = "Action By")]
        public int? ActionBy_1 { get; set; }
        #endif


        [Display(Name = "Action Required")]
        [StringLength(100)]
        [DataType(DataType.MultilineText)]
        public string ActionRequired_1 { get; set; }


        [Display(Name = "ExpectedDuration")]
        [Range(0.000000, 999999.000000)]
        public int? ExpectedDuration_1 { get; set; }


        #if REPEAT // built in InvoiceRequestQuotesProcessingAction_Search.cs
        [Display(Name = "Duration Unit")]
        public int? DurationUnit_1 { get; set; }
        #endif


        [Display(Name = "Sort Order")]
        [StringLength(100)]
        [DataType(DataType.MultilineText)]
        public string SortOrder_1 { get; set; }


        [Display(Name = "Is Required")]
        public bool? IsRequired_1 { get; set; }


        #if REPEAT // built in InvoiceRequestQuotesProcessingAction_Search.cs
        [Display(Name = "EntryID")]
        [Range(0.000000, 999999999.000000)]
        public int? EntryID_2 { get; set; }
        #endif


        #if REPEAT // built in InvoiceRequestQuotesProcessingAction_Search.cs
        [Display(Name = "Processing Action")]
        public int? ProcessingActionFK_2 { get; set; }
        #endif


        #if REPEAT // built in InvoiceRequestQuotesProcessingAction_Search.cs
        [Display(Name = "Parent")]
        public int? ParentFK_2 { get; set; }
        #endif


        #if REPEAT // built in InvoiceRequestQuotesProcessingAction_Search.cs
        [Display(Name = "Action By")]
        public int? ActionBy_2 { get; set; }
        #endif


        [Display(Name = "Action Required")]
        [StringLength(100)]
        [DataType(DataType.MultilineText)]
        public string ActionRequired_2 { get; set; }


        #if REPEAT // built in InvoiceRequestQuotesProcessingAction_Search.cs
        [Display(Name = "ExpectedDuration")]
        [Range(0.000000, 999999.000000)]
        public int? ExpectedDuration_2 { get; set; }
        #endif


        #if REPEAT // built in InvoiceRequestQuotesProcessingAction_Search.cs
        [Display(Name = "Duration Unit")]
        public int? DurationUnit_2 { get; set; }
        #endif


        [Display(Name = "Sort Order")]
        [StringLength(100)]
        [DataType(DataType.MultilineText)]
        public string SortOrder_2 { get; set; }


        [Display(Name = "Is Required")]
        public bool? IsRequired_2 { get; set; }


        #endregion

        public InvoiceRequestQuotesProcessingAction_Search()
        {
        }

        /// <summary>
        /// Each criterion is added only when set. Numeric and boolean values pass through valNull
        /// with true, and text values with false. Pieces are joined with no separator. Example:
        /// EntryID_1 3 and ActionBy_1 7 add "EntryID1==3" followed by "ActionBy1==7".
        /// </summary>
        public string Search()
        {
            return "/" + SysDataSP + "" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "" + Utils.GetSessionValue(Sessions.SessionID, "") +
                    "" + "" + (!EntryID_1.HasValue ? "" : "EntryID1==" + Utils.valNull(EntryID_1.ToString(), true)) +
                    "" + (!EntryID_2.HasValue ? "" : "EntryID2==" + Utils.valNull(EntryID_2.ToString(), true)) +
                    "" + (!ProcessingActionFK_1.HasValue ? "" : "ProcessingActionFK1==" + Utils.valNull(ProcessingActionFK_1.ToString(), true)) +
                    "" + (!ProcessingActionFK_2.HasValue ? "" : "ProcessingActionFK2==" + Utils.valNull(ProcessingActionFK_2.ToString(), true)) +
                    "" + (!ParentFK_1.HasValue ? "" : "ParentFK1==" + Utils.valNull(ParentFK_1.ToString(), true)) +
                    "" + (!ParentFK_2.HasValue ? "" : "ParentFK2==" + Utils.valNull(ParentFK_2.ToString(), true)) +
                    "" + (!ActionBy_1.HasValue ? "" : "ActionBy1==" + Utils.valNull(ActionBy_1.ToString(), true)) +
                    "" + (!ActionBy_2.HasValue ? "" : "ActionBy2==" + Utils.valNull(ActionBy_2.ToString(), true)) +
                    "" + (ActionRequired_1 == null ? "" : "ActionRequired1.Contains(\"S=" + Utils.valNull(ActionRequired_1, false)) +
                    "" + (!ExpectedDuration_1.HasValue ? "" : "ExpectedDuration1==" + Utils.valNull(ExpectedDuration_1.ToString(), true)) +
                    "" + (!ExpectedDuration_2.HasValue ? "" : "ExpectedDuration2==" + Utils.valNull(ExpectedDuration_2.ToString(), true)) +
                    "" + (!DurationUnit_1.HasValue ? "" : "DurationUnit1==" + Utils.valNull(DurationUnit_1.ToString(), true)) +
                    "" + (!DurationUnit_2.HasValue ? "" : "DurationUnit2==" + Utils.valNull(DurationUnit_2.ToString(), true)) +
                    "" + (SortOrder_1 == null ? "" : "SortOrder1.Contains(\"S=" + Utils.valNull(SortOrder_1, false)) +
                    "" + (!IsRequired_1.HasValue ? "" : "IsRequired1==" + Utils.valNull(IsRequired_1.ToString(), true)) +
                    "" + "";
        }
    }
}
