/*
 * Maps one tax line of a bill item to the table tbBillItemTax and turns its values into
 * marker-delimited strings and into EXEC text for a stored procedure. ToStringUrlParameters is the
 * core encoder, and ToString, ToStringJson and ToStringUrl only swap or strip its markers. The
 * parent properties fetch the linked bill item, tax type and posting chart on first read and cache
 * them, and the encoder calls them when withParents is true. The static ALL and Row* builders
 * share the static SysDataSP name and read the user and session ids each time they are called.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbBillItemTax", Schema = "dbo")]

    public class BillItemTax
    {

        public BillItemTax() { }

        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]//primary key
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Required link to the bill item; the ForeignKey attribute points at the
        /// BillItemBillItemFK navigation property, and any value below 1 makes that property return
        /// null.
        /// </summary>
        [Required]
        [Display(Name = "Bill Item")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("BillItemBillItemFK")]
        public int BillItemFK { get; set; }

        [Required]
        [Display(Name = "Tax Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int TaxTypeFK { get; set; }

        /// <summary>
        /// Optional rate shown with four decimals, so 0.075 displays as 0.0750; null is encoded as
        /// the literal text null.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [Display(Name = "Tax Rate")]
        public decimal? TaxRate { get; set; }

        [Display(Name = "Posting Chart")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Limited to 150 characters; an empty string is encoded the same way as null.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        //---- Properties only

        public string _ModelName
        {
            get { return "BillItemTax"; }
        }

        public string _TableName
        {
            get { return "tbBillItemTax"; }
        }

        public string _SelectSQL
        {
            get
            {
                // The SQL has no WHERE clause, so it returns every row, including rows flagged
                // IsDeleted.
                return @"
                SELECT EntryID, BillItemFK, TaxTypeFK, TaxRate, PostingChartFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, 
                IsDeleted, SysRowVersion, SysRef 
                FROM tbBillItemTax";
            }
        }

        //-----------------------------------------
        public override string ToString()
        {
            // Turns _@@_ into &, turns _==_ into = and drops _**_, while _$$_ stays in. For
            // EntryID 5, BillItemFK 3, TaxTypeFK 0 and a null TaxRate, the result starts
            // &EntryID=5&BillItemFK=3&TaxRate=null, and TaxTypeFK is left out because it is below
            // 1.
            return ToStringUrlParameters(false).Replace("_@@_", "&").Replace("_==_", "=").Replace("_**_", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Also turns _||_, _^^_ and _++_ into an escaped quote, a backslash and an escaped
            // newline. The encoder never writes those three markers itself, so they can only come
            // from SysRef. Parents are included by default, which triggers their lookups.
            return ToStringUrlParameters(withParents)
                .Replace("_@@_", "&").Replace("_==_", "=")
                .Replace("_||_", @"\""").Replace("_^^_", @"\").Replace("_++_", @"\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field starts with _@@_name_==_. Scalar values end with _**_, and each nested
            // parent block, like the whole record, ends with _$$_. Foreign keys below 1 and a null
            // PostingChartFK are left out, while other nulls become the text null with no _**_.
            // With withParents set, each foreign key is replaced by its parent's own encoding
            // under the navigation property name.
            return "_**_" +
                (EntryID < 1 ? "" : "_@@_EntryID_==_" + EntryID.ToString() + "_**_") +
                (BillItemFK < 1 ? "" : withParents 
                    ? "_@@_BillItemBillItemFK_==_" + BillItemBillItemFK.ToStringUrlParameters(withParents) 
                        + "_$$_" 
                    : "_@@_BillItemFK_==_" + BillItemFK.ToString() + "_**_") +
                (TaxTypeFK < 1 ? "" : withParents 
                    ? "_@@_TaxTypeTaxTypeFK_==_" + TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) 
                        + "_$$_" 
                    : "_@@_TaxTypeFK_==_" + TaxTypeFK.ToString() + "_**_") +
                (TaxRate == null ? "_@@_TaxRate_==_null" 
                    : "_@@_TaxRate_==_" + TaxRate.ToString() + "_**_") +
                (PostingChartFK == null ? "" : withParents 
                    ? "_@@_PostingChartPostingChartFK_==_" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) 
                        + "_$$_" 
                    : "_@@_PostingChartFK_==_" + PostingChartFK.ToString() + "_**_") +
                (CreatedBy == null ? "_@@_CreatedBy_==_null" 
                    : "_@@_CreatedBy_==_" + CreatedBy.ToString() + "_**_") +
                (CreatedOn == null ? "_@@_CreatedOn_==_null" 
                    : "_@@_CreatedOn_==_" + CreatedOn.ToString() + "_**_") +
                (UpdatedBy == null ? "_@@_UpdatedBy_==_null" 
                    : "_@@_UpdatedBy_==_" + UpdatedBy.ToString() + "_**_") +
                (UpdatedOn == null ? "_@@_UpdatedOn_==_null" 
                    : "_@@_UpdatedOn_==_" + UpdatedOn.ToString() + "_**_") +
                "_@@_IsDeleted_==_" + IsDeleted.ToString() +
                "_@@_SysRowVersion_==_" + SysRowVersion.ToString() + "_**_" +
                (string.IsNullOrEmpty(SysRef) ? "_@@_SysRef_==_null" : "_@@_SysRef_==_" + SysRef + "_**_") +

            "_$$_";
        }

        public string ToStringUrl()
        {
            // Strips every marker except _==_ and adds no separators, so EntryID 5 and BillItemFK
            // 3 come out as EntryID_==_5BillItemFK_==_3 and so on.
            return ToStringUrlParameters(false).Replace("_**_", "").Replace("_$$_", "").Replace("_@@_", "");
        }

        //---- Parents
        private BillItem _BillItemBillItemFK;
        /// <summary>
        /// These fields cache the parent properties below, and this class never clears them.
        /// </summary>
        private TaxType _TaxTypeTaxTypeFK;
        private PostingChart _PostingChartPostingChartFK;

        [ForeignKey("BillItemFK")]
        [InverseProperty("BillItemTaxBillItemFKs")]
        public virtual BillItem BillItemBillItemFK
        {
            get
            {
                // Returns null for BillItemFK below 1 without any lookup. Otherwise it queries
                // DTO.BillItem_X with the filter _@@_EntryID_==_<id> and caches the first match. A
                // miss leaves the cache null, so the next read queries again. Once an object is
                // cached, it is returned without checking BillItemFK again.
                return BillItemFK < 1 ? null : _BillItemBillItemFK ?? 
                (_BillItemBillItemFK = DTO.BillItem_X("_@@_EntryID_==_" + BillItemFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("TaxTypeFK")]
        [InverseProperty("BillItemTaxTaxTypeFKs")]
        public virtual TaxType TaxTypeTaxTypeFK
        {
            get
            {
                // Follows the same pattern, keyed by TaxTypeFK through DTO.TaxType_X.
                return TaxTypeFK < 1 ? null : _TaxTypeTaxTypeFK ?? 
                (_TaxTypeTaxTypeFK = DTO.TaxType_X("_@@_EntryID_==_" + TaxTypeFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("PostingChartFK")]
        [InverseProperty("BillItemTaxPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                // The guard here is HasValue, not a check for values below 1, so a PostingChartFK
                // of 0 still triggers a lookup.
                return !PostingChartFK.HasValue ? null : _PostingChartPostingChartFK ?? 
                (_PostingChartPostingChartFK = DTO.PostingChart_X("_@@_EntryID_==_" + PostingChartFK.ToString()).FirstOrDefault());
            }
        }

        //-------- All function
        private static string sysDataSP = "SysDataSP";
        /// <summary>
        /// Because this is static, one assignment changes the procedure name for every instance and
        /// for every later ALL or Row* call. Only this class can read it.
        /// </summary>
        public static string SysDataSP //used for session based sp call
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds the procedure name, a quoted _@@_EntryID_==_ literal, the session user id,
            // _==_ and the session id, then a quoted filter naming the model and the search text,
            // then the page number and page size in invariant culture. With the defaults the text
            // ends in ', 1, 25.
            return "EXEC " + SysDataSP + " '_@@_EntryID_==_' " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + " _==_" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + " '_@@_ModelName_==_BillItemTax_@@_Search_==_" + ErpWeb.Services.MyCode.Utils.valNull(search)
                + "', " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            // Uses the same prefix as ALL, but the page-number slot gets 0 and the page-size slot
            // gets the row id, so id 42 ends the text with ', 0, 42.
            return "EXEC " + SysDataSP + " '_@@_EntryID_==_' " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + " _==_" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                    + " '_@@_ModelName_==_BillItemTax_@@_Search_==_" + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + "', 0" + ", "
                    + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst, with -1 in place of 0.
            return "EXEC " + SysDataSP + " '_@@_EntryID_==_' " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + " _==_" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                    + " '_@@_ModelName_==_BillItemTax_@@_Search_==_" + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + "', -1" + ", "
                    + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst, with -2 in place of 0.
            return "EXEC " + SysDataSP + " '_@@_EntryID_==_' " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + " _==_" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                    + " '_@@_ModelName_==_BillItemTax_@@_Search_==_" + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + "', -2" + ", "
                    + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst, with 2 in place of 0.
            return "EXEC " + SysDataSP + " '_@@_EntryID_==_' " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + " _==_" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                    + " '_@@_ModelName_==_BillItemTax_@@_Search_==_" + ErpWeb.Services.MyCode.Utils.valNull(search)
                    + "', 2" + ", "
                    + "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
