/*
 * Maps one row of tbBillDetailsTax and carries validation and display attributes for MVC forms.
 * Three parent records are loaded lazily by DTO queries keyed on the foreign key properties and
 * cached per instance. The ToString family flattens the fields into key=value text and can nest
 * parents. The static sysData methods build EXEC strings for one shared stored procedure, with the
 * user and session ids read through Utils.GetSessionValue. Ids below 1 and null optional keys
 * count as unset throughout.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;




    using System.Web;

    using System.Web.Mvc;

    using System.ComponentModel.DataAnnotations;

    using System.ComponentModel.DataAnnotations.Schema;

    using System.Web.UI.WebControls;

    using System.Globalization;








    using ErpWeb.Services.MyCode;

    using ErpWeb.Services.Controllers;





    /// <summary>

    /// This class represents the Table <see cref="BillDetailsTax"/>

    /// </summary>

    [Table("tbBillDetailsTax", Schema = "dbo")]

    public class BillDetailsTax

    {



        #region public fields
        /// <summary>
        /// Properties start at their defaults, so EntryID, BillDetailsFK and TaxTypeFK are 0.
        /// ToStringUrlParameters and the parent getters treat values below 1 as absent, so a new
        /// instance emits no id keys and loads no parents.
        /// </summary>
        public BillDetailsTax()
        {

        }





        /// <summary>

        /// Gets or sets EntryID.

        /// </summary>

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]

        [Key()]

        [Display(Name = "Id")]

        public int EntryID { get; set; }





        /// <summary>

        /// Gets or sets BillDetailsFK.

        /// </summary>

        [Required()]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        [Display(Name = "Bill Details")]

        [ForeignKey("BillDetailsBillDetailsFK")]

        public int BillDetailsFK { get; set; }





        /// <summary>

        /// Gets or sets TaxTypeFK.

        /// </summary>

        [Required()]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        [Display(Name = "Tax Type")]

        public int TaxTypeFK { get; set; }





        /// <summary>

        /// Gets or sets TaxAmount.

        /// </summary>

        [Required()]

        [Display(Name = "Tax Amount")]

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]

        [DataType(DataType.Currency)]

        public decimal TaxAmount { get; set; }





        /// <summary>

        /// Gets or sets PostingChartFK.

        /// </summary>

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        [Display(Name = "Posting Chart")]

        public int? PostingChartFK { get; set; }





        /// <summary>

        /// Gets or sets Notes.

        /// </summary>

        [MaxLength(150)]

        [Display(Name = "Notes")]

        public string Notes { get; set; }





        /// <summary>

        /// Gets or sets CreatedBy.

        /// </summary>

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        [Display(Name = "Created By")]

        public int? CreatedBy { get; set; }





        /// <summary>

        /// Gets or sets CreatedOn.

        /// </summary>

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        [DataType(DataType.Date)]

        [Display(Name = "Created On")]

        public System.DateTime? CreatedOn { get; set; }





        /// <summary>

        /// Gets or sets UpdatedBy.

        /// </summary>

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers" +

            "")]

        [Display(Name = "Updated By")]

        public int? UpdatedBy { get; set; }





        /// <summary>

        /// Gets or sets UpdatedOn.

        /// </summary>

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        [DataType(DataType.Date)]

        [Display(Name = "Updated On")]

        public System.DateTime? UpdatedOn { get; set; }





        /// <summary>

        /// Gets or sets IsDeleted.

        /// </summary>

        [Required()]

        [Display(Name = "Deleted?")]

        public bool IsDeleted { get; set; }





        /// <summary>

        /// Gets or sets SysRowVersion.

        /// </summary>

        [HiddenInput()]

        [Display(Name = "Sys Row Version")]

        public long SysRowVersion { get; set; }





        /// <summary>

        /// Gets or sets SysRef.

        /// </summary>

        [MaxLength(150)]

        [Display(Name = "Sys Ref")]

        public string SysRef { get; set; }









        #endregion
        #region SysProperties



        public string _ModelName

        {

            get { return "BillDetailsTax"; }

        }



        /// <summary>
        /// Must match the Table attribute above; _SelectSQL builds its FROM clauses from it.
        /// </summary>
        public string _TableName

        {

            get { return "tbBillDetailsTax"; }

        }





        public string _SelectSQL

        {

            // Reads every mapped column plus SysDate and SysRowVersionCheck. SysRowVersionCheck is
            // a correlated subquery that counts rows of the same table (alias tbx) whose EntryID
            // and SysRowVersion equal the outer row's. The outer reference is written literally as
            // tbBillDetailsTax while both FROM clauses use _TableName, so the two names must stay
            // equal. The trailing spaces let a caller append a WHERE clause directly.
            get { return $@"SELECT [EntryID], [BillDetailsFK], [TaxTypeFK], [TaxAmount], [PostingChartFK], [Notes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef], (SELECT COUNT(tbBillDetailsTax.EntryID) FROM {_TableName} tbx WHERE (tbx.EntryID=tbBillDetailsTax.EntryID AND tbx.SysRowVersion=tbBillDetailsTax.SysRowVersion)) AS SysRowVersionCheck, [SysDate] FROM {_TableName}  "; } }





        #endregion







        #region ToString



        /// <summary>

        /// Return a representation of the object in it&#39;s string format

        /// </summary>

        /// <returns>

        /// Return formatted with property names and property values

        /// </returns>

        public override string ToString()

        {

            // Replaces &amp; with a comma before any bare & is removed; the other order would
            // strip its & first and leave amp; behind. Example:
            // "&BillDetailsTax_EntryID=7&TaxTypeFK=2&" becomes
            // "BillDetailsTax_EntryID:7TaxTypeFK:2".
            var _tostring = ToStringUrlParameters().Replace("=", ":").Replace("&amp;", ",").Replace("&", "");

            return _tostring;

        }



        /// <summary>
        /// Unlike ToString, this includes parents by default and keeps the separators. Each =
        /// becomes :, each &amp; becomes a comma, braces become parentheses and each double quote
        /// gets a backslash. Nested parent text goes through the same replacements, so its fields
        /// appear inline. Example: "&amp;BillDetailsTax_EntryID=7&amp;" becomes
        /// ",BillDetailsTax_EntryID:7,".
        /// </summary>
        public string ToStringJson(bool withParents=true)

        {

            var _tostring = ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",")

                .Replace("{", "(").Replace("}", ")").Replace("\"", @"\""");

            return _tostring;

        }





        /// <summary>

        /// Return a representation of the object in url parameter format

        /// ready for AJAX call

        /// </summary>

        /// <returns>

        /// Return formatted with property names and property values

        /// </returns>

        public string ToStringUrlParameters(bool withParents = false)

        {

            // Starts with & and ends every pair with &. Ids below 1, a zero TaxAmount and a null
            // PostingChartFK are dropped, while empty Notes, audit fields and SysRef are written
            // with no value. With withParents, each key is replaced by the parent's own
            // ToStringUrlParameters(true), which loads it and recurses. Example: EntryID 7,
            // BillDetailsFK 3, rest default gives
            // "&BillDetailsTax_EntryID=7&BillDetailsFK=3&Notes=&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&IsDeleted=False&SysRowVersion=0&SysRef=&".
            var _tostring = $@"&{(EntryID < 1 ? "" : $"BillDetailsTax_EntryID={EntryID}&")}{(BillDetailsFK < 1 ? "" : (!withParents ? $"BillDetailsFK={BillDetailsFK}&": $"BillDetailsBillDetailsFK={BillDetailsBillDetailsFK.ToStringUrlParameters(withParents)}&"))}{(TaxTypeFK < 1 ? "" : (withParents ? $"TaxTypeTaxTypeFK={TaxTypeTaxTypeFK.ToStringUrlParameters(withParents)}&" : $"TaxTypeFK={TaxTypeFK}&"))}{(TaxAmount == 0 ? "" : $"TaxAmount={TaxAmount}&")}{(!PostingChartFK.HasValue ? "" : (withParents ? $"PostingChartPostingChartFK={PostingChartPostingChartFK.ToStringUrlParameters(withParents)}&" : $"PostingChartFK={PostingChartFK}&"))}{(string.IsNullOrEmpty(Notes) ? "Notes=&" :  $"Notes={Notes}&") }{(!CreatedBy.HasValue ? "CreatedBy=&" : $"CreatedBy={CreatedBy}&")}{(!CreatedOn.HasValue ? "CreatedOn=&" : $"CreatedOn={CreatedOn}&")}{(!UpdatedBy.HasValue ? "UpdatedBy=&" : $"UpdatedBy={UpdatedBy}&")}{(!UpdatedOn.HasValue ? "UpdatedOn=&" : $"UpdatedOn={UpdatedOn}&")}IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}&{(string.IsNullOrEmpty(SysRef) ? "SysRef=&" :  $"SysRef={SysRef}&") }";

            return _tostring;

        }





        /// <summary>

        /// Return a representation of the object containing id,

        /// ready to use in an html url

        /// </summary>

        public string ToStringUrl()

        {

            // Uses the parentless form, deletes every & and strips the BillDetailsTax_ prefix.
            // Example: "&BillDetailsTax_EntryID=7&BillDetailsFK=3&" becomes
            // "EntryID=7BillDetailsFK=3".
            var _tostring = ToStringUrlParameters().Replace("&", "").Replace("BillDetailsTax_", "");

            return _tostring;

        }



        #endregion







        #region Parent Navigation Properties







        /// <summary>

        /// Parent Navigation Properties.

        /// </summary>

        [ForeignKey("BillDetailsFK")]

        [InverseProperty("BillDetailsTaxBillDetailsFKs")]

        public virtual BillDetails BillDetailsBillDetailsFK

        {

            // Returns null without a query when BillDetailsFK is below 1; otherwise it queries
            // once and caches the first row. A query that finds nothing leaves the cache null and
            // runs again on the next read. A cached parent stays even if BillDetailsFK changes
            // afterwards.
            get { return BillDetailsFK < 1 ? null :  _BillDetailsFK ?? (_BillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK).FirstOrDefault()); }

        }

        private BillDetails _BillDetailsFK;



        /// <summary>

        /// Parent Navigation Properties.

        /// </summary>

        [ForeignKey("TaxTypeFK")]

        [InverseProperty("BillDetailsTaxTaxTypeFKs")]

        public virtual TaxType TaxTypeTaxTypeFK

        {

            // Same lazy, cached pattern as the bill details parent, guarded by TaxTypeFK below 1.
            get { return TaxTypeFK < 1 ? null :  _TaxTypeFK ?? (_TaxTypeFK = DTO.TaxType_X("SELECT * FROM tbTaxType WHERE EntryID=" + TaxTypeFK).FirstOrDefault()); }

        }

        private TaxType _TaxTypeFK;



        /// <summary>

        /// Parent Navigation Properties.

        /// </summary>

        [ForeignKey("PostingChartFK")]

        [InverseProperty("BillDetailsTaxPostingChartFKs")]

        public virtual PostingChart PostingChartPostingChartFK

        {

            // The guard here is only a missing value, so a PostingChartFK of 0 still runs a query
            // for EntryID=0.
            get { return !PostingChartFK.HasValue ? null :  _PostingChartFK ?? (_PostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK).FirstOrDefault()); }

        }

        private PostingChart _PostingChartFK;





        #endregion





        #region sysData

        /// <summary>
        /// Static, so one name is shared by every caller in the process; setting it redirects all
        /// later ALL and Row* strings.
        /// </summary>
        static String _SysDataSP = "spBillDetailsTax_Data";

        public static String SysDataSP
        {
            // Private getter: any code may replace the name, but only this class reads it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }



        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                    " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    ",@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                    ",@_Search=" + Utils.valNull(search) +
                    ",@_PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                    ",@_PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                    " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    ",@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                    ",@_Search=" + Utils.valNull(search) +
                    ",@_First=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
            ",@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
            ",@_Search=" + Utils.valNull(search) +
            ",@_Last=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
            ",@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
            ",@_Search=" + Utils.valNull(search) +
                    ",@_Previous=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
            " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
            ",@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
            ",@_Search=" + Utils.valNull(search) +
            ",@_Next=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
