/*
 * Maps one row of the tbBilledVehicleItemSchedule table: an amount for a bill year and month,
 * linked to a billed vehicle, a billed vehicle item and an optional posting chart.
 * ToStringUrlParameters builds an ampersand-joined text of the set fields. ToString, ToStringJson
 * and ToStringUrl each rewrite that text with string replacements. The three navigation properties
 * load their parent rows on first access through DTO queries and keep them in private fields. The
 * static methods build EXEC commands for the procedure named by SysDataSP, passing the session
 * user and session id first, for paging or for stepping between rows by EntryID.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity for dbo.tbBilledVehicleItemSchedule; the validation and display attributes on each
    /// column also drive MVC form labels, formats and input checks.
    /// </summary>
    [Table("tbBilledVehicleItemSchedule", Schema = "dbo")]
    public class BilledVehicleItemSchedule
    {
        /// <summary> Empty instance constructor. </summary>
        public BilledVehicleItemSchedule()
        {
        }


        




        /////////////////////////////// Columns ////////////////////////////////////////

        /// <summary> Gets or sets Entry ID. </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }  // tbBilledVehicleItemSchedule.EntryID (Primary key)


        /// <summary> Gets or sets Billed VehicleFK. </summary>
        [ForeignKey("BilledVehicleBilledVehicleFK")]
        [Display(Name = "Billed Vehicle")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int BilledVehicleFK { get; set; }  // tbBilledVehicleItemSchedule.BilledVehicleFK (int)


        /// <summary> Gets or sets Billed Vehicle ItemFK. </summary>
        [Display(Name = "Billed Vehicle Item")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int BilledVehicleItemFK { get; set; }  // tbBilledVehicleItemSchedule.BilledVehicleItemFK (int)


        /// <summary> Gets or sets Amount. </summary>
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        public decimal? Amount { get; set; }  // tbBilledVehicleItemSchedule.Amount (decimal)


        /// <summary> Gets or sets Bill Year. </summary>
        [Display(Name = "Bill Year")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public short BillYear { get; set; }  // tbBilledVehicleItemSchedule.BillYear (smallint)


        /// <summary> Gets or sets Bill Month. </summary>
        [Display(Name = "Bill Month")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int BillMonth { get; set; }  // tbBilledVehicleItemSchedule.BillMonth (int)


        /// <summary> Gets or sets Posting ChartFK. </summary>
        [Display(Name = "Posting Chart")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK { get; set; }  // tbBilledVehicleItemSchedule.PostingChartFK (int)


        /// <summary> Gets or sets Notes. </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }  // tbBilledVehicleItemSchedule.Notes (nvarchar(250))


        /// <summary> Gets or sets Created By. </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }  // tbBilledVehicleItemSchedule.CreatedBy (int)


        /// <summary> Gets or sets Created On. </summary>
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }  // tbBilledVehicleItemSchedule.CreatedOn (datetime)


        /// <summary> Gets or sets Updated By. </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }  // tbBilledVehicleItemSchedule.UpdatedBy (int)


        /// <summary> Gets or sets Updated On. </summary>
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }  // tbBilledVehicleItemSchedule.UpdatedOn (datetime)


        /// <summary> Gets or sets Deleted?. </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }  // tbBilledVehicleItemSchedule.IsDeleted (bit)


        /// <summary> Gets or sets Sys Row Version. </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }  // tbBilledVehicleItemSchedule.SysRowVersion (timestamp)


        /// <summary> Gets or sets Sys Ref. </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }  // tbBilledVehicleItemSchedule.SysRef (uniqueidentifier)


        /////////////////////////////// Overridden methods ////////////////////////////////////////

        public string _ModelName { get { return  "BilledVehicleItemSchedule"; } }
        /// <summary>
        /// Plain table name without schema, used beside _ModelName and _SelectSQL.
        /// </summary>
        public string _TableName { get { return  "tbBilledVehicleItemSchedule"; } }
        /// <summary>
        /// Selects every column plus an empty _ModelName column, and aliases the table with its own
        /// name in brackets.
        /// </summary>
        public string _SelectSQL { get { return "SELECT *, '' _ModelName FROM tbBilledVehicleItemSchedule" + " [tbBilledVehicleItemSchedule]"; } }


        /// <summary>
        /// Starts from the parent-free parameter text, turns "%3D" back into "=" and "?&amp;" into
        /// "&amp;", then removes every remaining "?". For example
        /// "?&amp;EntryID=12&amp;BillMonth=3…" becomes "&amp;EntryID=12&amp;BillMonth=3…".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("%3D", "=").Replace("?&", "&").Replace("?", "");
        }

        /// <summary>
        /// withParents defaults to true here, so each set foreign key is expanded into its parent's
        /// own parameter text, which can query the database. Unlike ToString, the leading "?" is
        /// kept and "&amp;amp;", "&amp;lt;" and "&amp;gt;" are turned back into plain characters.
        /// </summary>
        public string ToStringJson( bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("%3D", "=").Replace("?&", "&").Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">");

        }

        /// <summary>
        /// Values are appended as they are, with no encoding. Integer keys, year and month are left
        /// out when below 1, nullable fields when null, and strings when empty. IsDeleted and
        /// SysRowVersion are always written. Example: EntryID 12, BilledVehicleFK 7,
        /// BilledVehicleItemFK 4, BillYear 0, BillMonth 3 and the rest unset gives
        /// "?&amp;EntryID=12&amp;BilledVehicleFK=7&amp;BilledVehicleItemFK=4&amp;BillMonth=3&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// With withParents, "&amp;BilledVehicle " plus the loaded parent's text replaces the key
        /// pair.
        /// </summary>
        public string ToStringUrlParameters( bool withParents =false)
        {
            return "?" + 
                (EntryID < 1 ? "" : "&EntryID=" + EntryID + "") +
                (BilledVehicleFK < 1 ? "" : withParents ? "&BilledVehicle " + BilledVehicleBilledVehicleFK.ToStringUrlParameters(withParents) +"" : "&BilledVehicleFK=" + BilledVehicleFK.ToString() + "") +
                (BilledVehicleItemFK < 1 ? "" : withParents ? "&BilledVehicleItem " + BilledVehicleItemBilledVehicleItemFK.ToStringUrlParameters(withParents) +"" : "&BilledVehicleItemFK=" + BilledVehicleItemFK.ToString() + "") +
                (Amount == null ? "" : "&Amount=" + Amount.ToString() + "") +
                (BillYear < 1 ? "" : "&BillYear=" + BillYear.ToString() + "") +
                (BillMonth < 1 ? "" : "&BillMonth=" + BillMonth.ToString() + "") +
                (PostingChartFK == null ? "" : withParents ? "&PostingChart " + PostingChartPostingChartFK.ToStringUrlParameters(withParents) +"" : "&PostingChartFK=" + PostingChartFK.ToString() + "") +
                (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "") +
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") +
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") +
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
                "&IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
            "";
        }

        /// <summary>
        /// Strips every "?" and "&amp;", so the pairs run together, as in
        /// "EntryID=12BilledVehicleFK=7…".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        /////////////////////////////// Navigation properties ////////////////////////////////////////

        [ForeignKey("BilledVehicleFK")]
        [InverseProperty("BilledVehicleItemScheduleBilledVehicleFKs")]
        public virtual BilledVehicle BilledVehicleBilledVehicleFK {
            // Returns null without a query when the key is below 1. Otherwise it runs the query
            // once and caches the first row. If no row matches, the field stays null and the query
            // runs again on every access.
            get { return  BilledVehicleFK < 1 ? null : billedVehicle ?? (billedVehicle = DTO.BilledVehicle_X( "SELECT * FROM tbBilledVehicle WHERE EntryID=" + BilledVehicleFK).FirstOrDefault() ); }
        }
        /// <summary>
        /// Set only by the getter above and never cleared, so it keeps the first loaded parent even
        /// if BilledVehicleFK is changed afterwards.
        /// </summary>
        private BilledVehicle billedVehicle;

        /// <summary>
        /// Same lazy load-and-cache pattern as the billed vehicle parent, keyed on
        /// BilledVehicleItemFK.
        /// </summary>
        [ForeignKey("BilledVehicleItemFK")]
        [InverseProperty("BilledVehicleItemScheduleBilledVehicleItemFKs")]
        public virtual BilledVehicleItem BilledVehicleItemBilledVehicleItemFK {
            // Skips the query for keys below 1. An unmatched key repeats the query on each access,
            // because null is never cached.
            get { return  BilledVehicleItemFK < 1 ? null : billedVehicleItem ?? (billedVehicleItem = DTO.BilledVehicleItem_X( "SELECT * FROM tbBilledVehicleItem WHERE EntryID=" + BilledVehicleItemFK).FirstOrDefault() ); }
        }
        /// <summary>
        /// Cache for the item parent, filled on first successful load and kept even if the key
        /// later changes.
        /// </summary>
        private BilledVehicleItem billedVehicleItem;

        /// <summary>
        /// Navigation to the optional posting chart.
        /// </summary>
        [ForeignKey("PostingChartFK")]
        [InverseProperty("BilledVehicleItemSchedulePostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK {
            // PostingChartFK is nullable, so only null skips the query; a key of 0 or below still
            // queries tbPostingChart.
            get { return  PostingChartFK == null ? null : postingChart ?? (postingChart = DTO.PostingChart_X( "SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK).FirstOrDefault() ); }
        }
        /// <summary>
        /// Cache for the posting chart, with the same no-reset behaviour as the other parent
        /// caches.
        /// </summary>
        private PostingChart postingChart;

        



        /// <summary> Stored Procedure name used by SelectAll function. </summary>
        public static string SysDataSP { private get; set; } = "fn_BilledVehicleItemSchedule_Data";

        /// <summary> Gets fully formed sql select command to retrieve all the data from the database view. </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Argument order is the user marker wrapped in pipes, the session id, the search
            // value, the page number and the page size. "1" is the default passed to each session
            // lookup. Invariant culture keeps the numbers free of locale separators. For example,
            // user 9, session "abc", page 2 and size 25 give "EXEC
            // fn_BilledVehicleItemSchedule_Data '|SessionUserEntryID:9|', 'abc', <search>, 2, 25".
            return "EXEC " + SysDataSP + " '|SessionUserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "|', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " +
                Utils.valNull(search) +
                ", " + pageNo.ToString( System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary> Gets fully formed sql select command to retrieve specific row from the database view. </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Passes null for page number and size, then the sort "EntryID" and the id as a quoted
            // value, such as '40' for id 40.
            return "EXEC " + SysDataSP + " '|SessionUserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "|', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " +
                Utils.valNull(search) +
                ", null, null, 'EntryID', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary> Gets fully formed sql select command to retrieve specific row from the database view. </summary>
        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst except the sort is "EntryID Desc"; the id is passed without a
            // comparison prefix.
            return "EXEC " + SysDataSP + " '|SessionUserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "|', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " +
                Utils.valNull(search) +
                ", null, null, 'EntryID Desc', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary> Gets fully formed sql select command to retrieve specific row from the database view. </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Pairs the descending sort with the id prefixed by "<". For example, id 40 sends
            // 'EntryID Desc', '<40'.
            return "EXEC " + SysDataSP + " '|SessionUserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "|', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " +
                Utils.valNull(search) +
                ", null, null, 'EntryID Desc', '<" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        /// <summary> Gets fully formed sql select command to retrieve specific row from the database view. </summary>
        public static string RowNext(int id, string search = "")
        {
            // Pairs the ascending sort with the id prefixed by ">". For example, id 40 sends
            // 'EntryID', '>40', the mirror of RowPrevious.
            return "EXEC " + SysDataSP + " '|SessionUserEntryID:" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "|', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " +
                Utils.valNull(search) +
                ", null, null, 'EntryID', '>" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
    }


}
