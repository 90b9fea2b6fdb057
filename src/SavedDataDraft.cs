/*
 * Maps a draft row of tbSavedDataDraft that is tied to one Noncorporate through NoncorporateFK,
 * and builds the text sent for it. Static methods build stored-procedure call text from the shared
 * SysDataSP name and the session's user ID and session ID. ToStringUrlParameters makes the base
 * text, and ToString, ToStringJson and ToStringUrl rewrite its markers. The parent Noncorporate is
 * loaded lazily with one query and cached on the instance.
 */
using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
        {
    /// <summary>
    /// Describes a saved data draft belonging to a Noncorporate.
    /// </summary>
    [Table("tbSavedDataDraft", Schema = "dbo")]
    public class SavedDataDraft
    {
        /// <summary>
        /// The database assigns this on insert, so an unsaved draft holds 0, which
        /// ToStringUrlParameters treats as absent.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Backs NoncorporateNoncorporateFK; a value below 1 makes that navigation return null
        /// without running a query.
        /// </summary>
        [ForeignKey("NoncorporateNoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Noncorporate")]
        public int NoncorporateFK { get; set; }

        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required]
        [Display(Name = "Menu Name")]
        public string MenuName { get; set; }

        /// <summary>
        /// AllowHtml lets posted text that contains markup pass MVC request validation for this
        /// field.
        /// </summary>
        [Required]
        [AllowHtml]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Json Data Draft")]
        public string JsonDataDraft { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        /// <summary>
        /// Returns the name of the corresponding model class.
        /// </summary>
        public string _ModelName => "SavedDataDraft";

        /// <summary>
        /// Returns the name of the corresponding SQL table.
        /// </summary>
        public string _TableName => "tbSavedDataDraft";


		/// <summary>
        /// Returns a SQL statemnet for selecting the corresponding rows.
        /// </summary>
		public string _SelectSQL => @"SELECT *
FROM    dbo.tbSavedDataDraft";

    /// <summary>
    /// Turns the leading ? into { and any &amp; into }, and drops double quotes. The replacements
    /// run over the whole text, so these characters inside MenuName, Notes or JsonDataDraft are
    /// rewritten too.
    /// </summary>
    public override string ToString()
    {
        return ToStringUrlParameters().Replace("?","{").Replace("&","}")
            .Replace("\"","");
    }
    /// <summary>
    /// By default this includes the parent, which triggers the Noncorporate lookup. The last two
    /// replacements interact: }'x' first becomes }"x" and then }'x", so a quote right after a brace
    /// stays single.
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace("?","{").Replace("&","}")
            .Replace("(null)","null").Replace("'","\"").Replace("}\"", "}'");
    }

    /// <summary>
    /// Starts with ? and appends only integers of at least 1 and non-null, non-empty values. Only
    /// NoncorporateFK, IsDeleted and SysRowVersion carry labels; the other values are appended
    /// bare. With withParents set, the parent's own text is embedded under
    /// ParentMyModelsNoncorporateFK and followed by }. The output always ends with } on its own
    /// line.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "?"
            + (EntryID < 1 ? "" : "" + EntryID.ToString() + "")
            + (NoncorporateFK < 1 ? "" : withParents ? "ParentMyModelsNoncorporateFK: " + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "}" : "NoncorporateFK: " + NoncorporateFK.ToString() + "")
            + (string.IsNullOrEmpty(MenuName) ? "" : "" + MenuName + "")
            + (string.IsNullOrEmpty(JsonDataDraft) ? "" : "" + JsonDataDraft + "")
            + (string.IsNullOrEmpty(Notes) ? "" : "" + Notes + "")
            + (CreatedBy == null ? "" : "" + CreatedBy.ToString() + "")
            + (CreatedOn == null ? "" : "" + CreatedOn.ToString() + "")
            + (UpdatedBy == null ? "" : "" + UpdatedBy.ToString() + "")
            + (UpdatedOn == null ? "" : "" + UpdatedOn.ToString() + "")
            + $@"
                  IsDeleted: {IsDeleted.ToString()}
                  SysRowVersion: {SysRowVersion.ToString()}
                  "
            + (string.IsNullOrEmpty(SysRef) ? "" : "" + SysRef + "")
            + @"
}
";
    }

    /// <summary>
    /// Removes the ?, every } and all double quotes, and never includes the parent, because
    /// withParents keeps its default of false.
    /// </summary>
    public string ToStringUrl()
    {
        return ToStringUrlParameters().Replace("?","").Replace("}","").Replace("\"","");
    }



        private Noncorporate noncorporateNoncorporateFK;

        /// <summary>
        /// On first access with NoncorporateFK of at least 1, adds WHERE EntryID = NoncorporateFK
        /// to Noncorporate's select and stores the first result in the field above. A null result
        /// is not stored, so each later access queries again. A parent that was found stays cached
        /// even if NoncorporateFK changes later.
        /// </summary>
        [InverseProperty("SavedDataDraftNoncorporateFKs")]
        [ForeignKey("NoncorporateFK")]
        public virtual Noncorporate NoncorporateNoncorporateFK => 
            NoncorporateFK < 1 ? null : (noncorporateNoncorporateFK ?? (noncorporateNoncorporateFK = DTO.Noncorporate_X($@"{new Noncorporate()._SelectSQL} WHERE EntryID = {NoncorporateFK}").FirstOrDefault()));



        /// <summary>
        /// Describes the SysData stored procedure name. If not set by the developer, sysSPData is assumed.
        /// </summary>
        private static string sSysDataSP = "sysSPData";
        /// <summary>
        /// Static, so setting it changes the procedure name for every later ALL and Row call in the
        /// process; only this class can read it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return sSysDataSP; }
            set { sSysDataSP = value; }
        }

        	/// <summary>
        /// Returns the request for all entities.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Each value sits on its own line after the procedure name, with no commas between
            // them. Page number and size use invariant culture so they stay plain digits; the
            // defaults give 1 and 25.
            return $@"{SysDataSP}
 {"" + Utils.GetSessionValue(Sessions.UserEntryID)}
 {"" + Utils.GetSessionValue(Sessions.SessionID)}
 {"" + Utils.valNull(search)}
 {"" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}
 {"" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }


        /// <summary>
        /// Returns the request for the first row.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Same lines as ALL up to the search text, then the id in invariant culture in place
            // of the paging values.
            return $@"{SysDataSP}
 {"" + Utils.GetSessionValue(Sessions.UserEntryID)}
 {"" + Utils.GetSessionValue(Sessions.SessionID)}
 {"" + Utils.valNull(search)}
 {"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        	/// <summary>
        /// Returns the request for the last row.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $@"{SysDataSP}
 {"" + Utils.GetSessionValue(Sessions.UserEntryID)}
 {"" + Utils.GetSessionValue(Sessions.SessionID)}
 {"" + Utils.valNull(search)}
 {"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }


        /// <summary>
        /// Returns the request for the previous row of the specified ID.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $@"{SysDataSP}
 {"" + Utils.GetSessionValue(Sessions.UserEntryID)}
 {"" + Utils.GetSessionValue(Sessions.SessionID)}
 {"" + Utils.valNull(search)}
 {"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }


        /// <summary>
        /// Returns the request for the next row of the specified ID.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $@"{SysDataSP}
 {"" + Utils.GetSessionValue(Sessions.UserEntryID)}
 {"" + Utils.GetSessionValue(Sessions.SessionID)}
 {"" + Utils.valNull(search)}
 {"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    } /* End Model Class */
} /* End Namespace */ 
