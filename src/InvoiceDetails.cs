/*
 * Maps one row of the dbo.tbInvoiceDetails table to an entity and renders it as text.
 * ToStringUrlParameters is the core serializer: it writes each set field as an "&Name=value&"
 * pair. When parents are requested, it replaces each foreign-key value with the serialized parent
 * row. Those parents come from lazy properties that query the parent table through DTO on first
 * access and cache the row. ToString, ToStringUrl and ToStringJson only post-process that string
 * with text replacements, and the static helpers build paging and row-navigation query strings
 * from the shared SysDataSP value and the current session.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// ModelName   : InvoiceDetails
    /// TableName   : tbInvoiceDetails
    /// SelectSQL   : SELECT [ID] ,[InvoiceFK] ,[InvoiceItemFK] ,[UnitPrice] ,[Quantity] ,[UnitsOfMeasureFK] ,[EmployeeFK] ,[TelephoneNumber] ,[FuelTypeFK] ,[GoodsReceivedNotesFK] ,[Mileage] ,[Durationdays] ,[PostingChartFK] ,[JobFK] ,[DateRequired] ,[CreatedBy] ,[CreatedOn] ,[UpdatedBy] ,[UpdatedOn] ,[IsDeleted] ,[SysRowVersion] ,[SysRef] FROM [tbInvoiceDetails] WHERE IsDeleted=0
    /// </summary>
    [Table("tbInvoiceDetails", Schema = "dbo")]
    public partial class InvoiceDetails
    {
        public string _ModelName { get { return "InvoiceDetails"; } }
        public string _TableName { get { return "tbInvoiceDetails"; } }
        /// <summary>
        /// The query excludes soft-deleted rows and names only some of the columns that the
        /// properties below cover.
        /// </summary>
        public string _SelectSQL { get { return "SELECT [ID] ,[InvoiceFK] ,[InvoiceItemFK] ,[UnitPrice] ,[Quantity] ,[UnitsOfMeasureFK] ,[EmployeeFK] ,[TelephoneNumber] ,[FuelTypeFK] ,[GoodsReceivedNotesFK] ,[Mileage] ,[Durationdays] ,[PostingChartFK] ,[JobFK] ,[DateRequired] ,[CreatedBy] ,[CreatedOn] ,[UpdatedBy] ,[UpdatedOn] ,[IsDeleted] ,[SysRowVersion] ,[SysRef] FROM [tbInvoiceDetails] WHERE IsDeleted=0"; } }
        /// <summary>
        /// Strips the "?", the closing "AndParents=False" marker and every "&amp;", so pairs run
        /// together with no separator. For example, EntryID 5, IsDeleted false, SysRowVersion 0 and
        /// nothing else set gives "ID=5IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("AndParents=False", "").Replace("&", "");
        }
        /// <summary>
        /// Reuses the URL form and rewrites its punctuation into a brace-and-colon shape. The
        /// default withParents is true, so by default it recurses into every linked parent and may
        /// run one database query per parent not yet cached.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Every "?" becomes "{", including the leading "?" of each nested parent string, so
            // each parent opens its own brace. "AndParents=True" is replaced before "=" becomes
            // ":" so that its marker text is swapped whole rather than split.
            return this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("AndParents=False", "").Replace("AndParents=True", "ParentObject:{$ref:1}")
                   .Replace("&", ",").Replace("=", ":");
        }
        /// <summary>
        /// Key rules for which fields appear: InvoiceFK, InvoiceItemFK, JobFK and Quantity appear
        /// only at 1 or more, nullable fields only when non-null, and SysRef only when non-empty.
        /// IsDeleted and SysRowVersion are always written, and the string always ends with
        /// "&amp;AndParents=False". EntryID is written under the key "ID". Pairs are wrapped in
        /// "&amp;" on both sides, so adjacent pairs are joined by "&amp;&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A null Quantity compares false against 1, so it is still written as "&Quantity=&".
            // Values use their default ToString, so decimals and dates follow the current culture.
            // With withParents, a key is replaced by "&<Parent>=" plus the parent's own full
            // string, followed by "&AndParents=True" in place of the trailing "&".
            return "?" + (this.EntryID < 1 ? "" : "&ID=" + this.EntryID.ToString() + "&")
               + (this.InvoiceFK < 1 ? "" :
                     !withParents ? "&InvoiceFK=" + this.InvoiceFK.ToString() + "&" : "&InvoiceInvoiceFK=" + this.InvoiceInvoiceFK.ToStringUrlParameters(withParents) + "&AndParents=True")
               + (this.InvoiceItemFK < 1 ? "" :
                     !withParents ? "&InvoiceItemFK=" + this.InvoiceItemFK.ToString() + "&" : "&InvoiceItemInvoiceItemFK=" + this.InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + "&AndParents=True")
               + (this.UnitPrice == null ? "" : "&UnitPrice=" + this.UnitPrice.ToString() + "&")
               + (this.Quantity < 1 ? "" : "&Quantity=" + this.Quantity.ToString() + "&")
               + (this.UnitsOfMeasureFK == null ? "" :
                     !withParents ? "&UnitsOfMeasureFK=" + this.UnitsOfMeasureFK.ToString() + "&" : "&UnitsOfMeasureUnitsOfMeasureFK=" + this.UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "&AndParents=True")
               + (this.EmployeeFK == null ? "" :
                     !withParents ? "&EmployeeFK=" + this.EmployeeFK.ToString() + "&" : "&EmployeeEmployeeFK=" + this.EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&AndParents=True")
               + (this.TelephoneNumber == null ? "" :
                     !withParents ? "&TelephoneNumber=" + this.TelephoneNumber.ToString() + "&" : "&CustomerPhoneTelephoneNumber=" + this.CustomerPhoneTelephoneNumber.ToStringUrlParameters(withParents) + "&AndParents=True")
               + (this.FuelTypeFK == null ? "" :
                     !withParents ? "&FuelTypeFK=" + this.FuelTypeFK.ToString() + "&" : "&FuelTypeFuelTypeFK=" + this.FuelTypeFuelTypeFK.ToStringUrlParameters(withParents) + "&AndParents=True")
               + (this.GoodsReceivedNotesFK == null ? "" :
                     !withParents ? "&GoodsReceivedNotesFK=" + this.GoodsReceivedNotesFK.ToString() + "&" : "&GoodsReceivedNotesGoodsReceivedNotesFK=" + this.GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents) + "&AndParents=True")
               + (this.Mileage == null ? "" : "&Mileage=" + this.Mileage.ToString() + "&")
               + (this.Durationdays == null ? "" : "&Durationdays=" + this.Durationdays.ToString() + "&")
               + (this.PostingChartFK == null ? "" :
                     !withParents ? "&PostingChartFK=" + this.PostingChartFK.ToString() + "&" : "&PostingChartPostingChartFK=" + this.PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "&AndParents=True")
               + (this.JobFK < 1 ? "" :
                     !withParents ? "&JobFK=" + this.JobFK.ToString() + "&" : "&JobJobFK=" + this.JobJobFK.ToStringUrlParameters(withParents) + "&AndParents=True")
               + (this.CreatedBy == null ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "&")
               + (this.CreatedOn == null ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "&")
               + (this.UpdatedBy == null ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "&")
               + (this.UpdatedOn == null ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "&")
               + "&IsDeleted=" + this.IsDeleted.ToString() + "&SysRowVersion=" + this.SysRowVersion.ToString() + "&"
               + (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef + "&")
               + "&AndParents=False";
        }
        /// <summary>
        /// Produces exactly the same text as ToString through the same three replacements.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("AndParents=False", "").Replace("&", "");
        }

        //-------------------- START Function to add parent InvoiceInvoiceFK


        [InverseProperty("InvoiceDetailsInvoiceFKs")]
        [ForeignKey("InvoiceFK")]
        public virtual Invoice InvoiceInvoiceFK
        {
            // The getter shared by all eight parent properties: with no usable key it returns null
            // without touching the cache. Otherwise it returns the cached row, or loads it once by
            // matching the key against the parent table's EntryID and stores the first result.
            get
            {
                // InvoiceFK is a non-nullable int, so 0 or a negative value stands for "no parent"
                // here, matching the "< 1" test in ToStringUrlParameters.
                if (this.InvoiceFK >= 1)
                    return _InvoiceInvoiceFK == null ?
                        _InvoiceInvoiceFK = DTO.Invoice_X("SELECT * FROM tbInvoice WHERE EntryID = " + this.InvoiceFK.ToString()).FirstOrDefault() : _InvoiceInvoiceFK;
                else return null;
            }
        }
        /// <summary>
        /// Backing cache for the parent row. It is filled on first read and never cleared, so
        /// changing InvoiceFK afterwards still returns the previously loaded invoice. If the query
        /// finds no row, it stays null and the lookup runs again on the next read.
        /// </summary>
        private Invoice _InvoiceInvoiceFK; // lazy load property

        //-------------------- END Function to add parent InvoiceInvoiceFK


        //-------------------- START Function to add parent InvoiceItemInvoiceItemFK


        [InverseProperty("InvoiceDetailsInvoiceItemFKs")]
        [ForeignKey("InvoiceItemFK")]
        public virtual InvoiceItem InvoiceItemInvoiceItemFK
        {
            get
            {
                // Same "1 or more" rule as InvoiceFK, because InvoiceItemFK is also a non-nullable
                // int.
                if (this.InvoiceItemFK >= 1)
                    return _InvoiceItemInvoiceItemFK == null ?
                        _InvoiceItemInvoiceItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID = " + this.InvoiceItemFK.ToString()).FirstOrDefault() : _InvoiceItemInvoiceItemFK;
                else return null;
            }
        }
        /// <summary>
        /// Cached on first successful load and not refreshed when InvoiceItemFK changes.
        /// </summary>
        private InvoiceItem _InvoiceItemInvoiceItemFK; // lazy load property

        //-------------------- END Function to add parent InvoiceItemInvoiceItemFK


        //-------------------- START Function to add parent UnitsOfMeasureUnitsOfMeasureFK


        [ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("InvoiceDetailsUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
        {
            get
            {
                // UnitsOfMeasureFK is nullable, so only null means "no parent". A value of 0 still
                // triggers a query.
                if (this.UnitsOfMeasureFK != null)
                    return _UnitsOfMeasureUnitsOfMeasureFK == null ?
                        _UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID = " + this.UnitsOfMeasureFK.ToString()).FirstOrDefault() : _UnitsOfMeasureUnitsOfMeasureFK;
                else return null;
            }
        }
        private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK; // lazy load property

        //-------------------- END Function to add parent UnitsOfMeasureUnitsOfMeasureFK


        //-------------------- START Function to add parent EmployeeEmployeeFK


        [InverseProperty("InvoiceDetailsEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                // Only a null EmployeeFK skips the lookup; any number, including 0, is queried.
                if (this.EmployeeFK != null)
                    return _EmployeeEmployeeFK == null ?
                        _EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.EmployeeFK.ToString()).FirstOrDefault() : _EmployeeEmployeeFK;
                else return null;
            }
        }
        private Employee _EmployeeEmployeeFK; // lazy load property

        //-------------------- END Function to add parent EmployeeEmployeeFK


        //-------------------- START Function to add parent CustomerPhoneTelephoneNumber


        [InverseProperty("InvoiceDetailsTelephoneNumbers")]
        [ForeignKey("TelephoneNumber")]
        public virtual CustomerPhone CustomerPhoneTelephoneNumber
        {
            get
            {
                // TelephoneNumber is a string, yet its text is matched against the EntryID column
                // of tbCustomerPhone. An empty string is not null, so it still reaches the query.
                if (this.TelephoneNumber != null)
                    return _CustomerPhoneTelephoneNumber == null ?
                        _CustomerPhoneTelephoneNumber = DTO.CustomerPhone_X("SELECT * FROM tbCustomerPhone WHERE EntryID = " + this.TelephoneNumber.ToString()).FirstOrDefault() : _CustomerPhoneTelephoneNumber;
                else return null;
            }
        }
        /// <summary>
        /// Holds the phone row loaded for TelephoneNumber; editing the number later does not reload
        /// it.
        /// </summary>
        private CustomerPhone _CustomerPhoneTelephoneNumber; // lazy load property

        //-------------------- END Function to add parent CustomerPhoneTelephoneNumber


        //-------------------- START Function to add parent FuelTypeFuelTypeFK


        [InverseProperty("InvoiceDetailsFuelTypeFKs")]
        [ForeignKey("FuelTypeFK")]
        public virtual FuelType FuelTypeFuelTypeFK
        {
            get
            {
                // Only a null FuelTypeFK skips the lookup.
                if (this.FuelTypeFK != null)
                    return _FuelTypeFuelTypeFK == null ?
                        _FuelTypeFuelTypeFK = DTO.FuelType_X("SELECT * FROM tbFuelType WHERE EntryID = " + this.FuelTypeFK.ToString()).FirstOrDefault() : _FuelTypeFuelTypeFK;
                else return null;
            }
        }
        private FuelType _FuelTypeFuelTypeFK; // lazy load property

        //-------------------- END Function to add parent FuelTypeFuelTypeFK


        //-------------------- START Function to add parent GoodsReceivedNotesGoodsReceivedNotesFK


        [InverseProperty("InvoiceDetailsGoodsReceivedNotesFKs")]
        [ForeignKey("GoodsReceivedNotesFK")]
        public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
        {
            get
            {
                // Only a null GoodsReceivedNotesFK skips the lookup.
                if (this.GoodsReceivedNotesFK != null)
                    return _GoodsReceivedNotesGoodsReceivedNotesFK == null ?
                        _GoodsReceivedNotesGoodsReceivedNotesFK = DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE EntryID = " + this.GoodsReceivedNotesFK.ToString()).FirstOrDefault() : _GoodsReceivedNotesGoodsReceivedNotesFK;
                else return null;
            }
        }
        private GoodsReceivedNotes _GoodsReceivedNotesGoodsReceivedNotesFK; // lazy load property

        //-------------------- END Function to add parent GoodsReceivedNotesGoodsReceivedNotesFK


        //-------------------- START Function to add parent PostingChartPostingChartFK


        [InverseProperty("InvoiceDetailsPostingChartFKs")]
        [ForeignKey("PostingChartFK")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                // Only a null PostingChartFK skips the lookup.
                if (this.PostingChartFK != null)
                    return _PostingChartPostingChartFK == null ?
                        _PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.PostingChartFK.ToString()).FirstOrDefault() : _PostingChartPostingChartFK;
                else return null;
            }
        }
        private PostingChart _PostingChartPostingChartFK; // lazy load property

        //-------------------- END Function to add parent PostingChartPostingChartFK


        //-------------------- START Function to add parent JobJobFK


        [InverseProperty("InvoiceDetailsJobFKs")]
        [ForeignKey("JobFK")]
        public virtual Job JobJobFK
        {
            get
            {
                // JobFK is a non-nullable int, so values below 1 mean "no job" and return null.
                if (this.JobFK >= 1)
                    return _JobJobFK == null ?
                        _JobJobFK = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + this.JobFK.ToString()).FirstOrDefault() : _JobJobFK;
                else return null;
            }
        }
        /// <summary>
        /// Cached job row, kept even if JobFK is later changed.
        /// </summary>
        private Job _JobJobFK; // lazy load property

        //-------------------- END Function to add parent JobJobFK




        //-------------------- START Class helper - DTO functions

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds a paged list request. SysDataSP goes in right after "?" with no key of its
            // own, followed by the user and session values read from the current session. The
            // search text is escaped and the page numbers are formatted culture-invariantly. For
            // example, ALL("a b", 2, 10) ends with "&Search=a%20b&PageNo=2&PageSize=10".
            return "?" + ErpWeb.Services.Models.InvoiceDetails.SysDataSP
                 + "&SysDataUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                 + "&SysDataSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                 + "&Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search))
                 + "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                 + "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The four Row* helpers share ALL's prefix and differ only in the final key (RowFirstID,
        /// RowLastID, RowPrevID, RowNextID) that carries id. None of them adds paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "?" + ErpWeb.Services.Models.InvoiceDetails.SysDataSP
                 + "&SysDataUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                 + "&SysDataSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                 + "&Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search))
                 + "&RowFirstID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "?" + ErpWeb.Services.Models.InvoiceDetails.SysDataSP
                 + "&SysDataUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                 + "&SysDataSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                 + "&Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search))
                 + "&RowLastID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "?" + ErpWeb.Services.Models.InvoiceDetails.SysDataSP
                 + "&SysDataUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                 + "&SysDataSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                 + "&Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search))
                 + "&RowPrevID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "?" + ErpWeb.Services.Models.InvoiceDetails.SysDataSP
                 + "&SysDataUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                 + "&SysDataSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                 + "&Search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search))
                 + "&RowNextID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        //-------------------- END Class helper DTO functions        
        public decimal? ApplyForAmount { get; set; }
        /// <summary>
        /// The audit fields CreatedBy, CreatedOn, UpdatedBy and UpdatedOn are serialized only when
        /// non-null.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? CustomerReceptionTime { get; set; }
        public int? EmployeeFK { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// The record key used by ToStringUrlParameters, where it is written as "ID" and only when
        /// it is 1 or more. Id is a separate property that the serializer never reads.
        /// </summary>
        public int EntryID { get; set; }
        public decimal? Tax { get; set; }
        public decimal? WithHoldingTax { get; set; }
        public DateTime? FinancialManagementTime { get; set; }
        public int? FuelTypeFK { get; set; }
        public int? GoodsReceivedNotesFK { get; set; }
        public DateTime? HandlerArrivalTime { get; set; }
        public DateTime? HandlingTime { get; set; }
        public int Id { get; set; }
        public decimal? InvoiceAmount { get; set; }
        public DateTime? InvoiceCompletionTime { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is 0, which both the serializer and InvoiceInvoiceFK
        /// treat as "no invoice".
        /// </summary>
        public int InvoiceFK { get; set; }
        public int InvoiceInformationId { get; set; }
        public int InvoiceItemFK { get; set; }
        public int? InvoiceRequestItemListFK { get; set; }
        public string InvoiceTypeName { get; set; }
        /// <summary>
        /// Serialized only when non-null; 0 days is still written.
        /// </summary>
        public int? Durationdays { get; set; }
        public bool IsDeleted { get; set; }
        public int JobFK { get; set; }
        public int LineTotal { get; set; }
        public int? Mileage { get; set; }
        public string Notes { get; set; }
        public int? PostingChartFK { get; set; }
        public string ProjectCenterCode { get; set; }
        /// <summary>
        /// Nullable, but serialized by the "&lt; 1" test rather than a null check, so 0 and
        /// negatives are dropped while null is kept with an empty value.
        /// </summary>
        public int? Quantity { get; set; }
        public DateTime? ReceivingTaxOfficeTime { get; set; }
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// Static, so one value is shared by every instance and by all the ALL and Row* helpers. A
        /// null value adds nothing to their strings, leaving "?&amp;SysDataUserEntryID=..." at the
        /// start.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always serialized, even at 0, next to IsDeleted.
        /// </summary>
        public long SysRowVersion { get; set; }
        public DateTime? TaxBureauCompletionTime { get; set; }
        public string TaxIDName { get; set; }
        public string TaxId { get; set; }
        public decimal? TaxRate { get; set; }
        /// <summary>
        /// Despite being a phone number, it acts as the key for CustomerPhoneTelephoneNumber and is
        /// replaced by that row when parents are serialized.
        /// </summary>
        public string TelephoneNumber { get; set; }
        /// <summary>
        /// Checked for null rather than a minimum, so a price of 0 is still serialized.
        /// </summary>
        public decimal? UnitPrice { get; set; }
        public int? UnitsOfMeasureFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public decimal? VatIncludedAmount { get; set; }
        public int? WithHoldingTaxSetupFK { get; set; }
        public string InvoiceType { get; set; }
        public string TaxType { get; set; }
    }
}
