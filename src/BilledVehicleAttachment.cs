/*
 * Maps one row of dbo.tbBilledVehicleAttachment to an entity with validation and display
 * attributes. ToStringUrlParameters builds a token-marked string of the set fields, and ToString,
 * ToStringJson and ToStringUrl each turn those tokens into their own output form. The two
 * navigation properties load their parent rows through DTO queries on first read and keep them in
 * private fields. The static methods only build EXEC text for the stored procedure named in the
 * static SysDataSP, so SysDataSP must be assigned before they are called; until then the text
 * begins "EXEC  @UserID=".
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    [Table("tbBilledVehicleAttachment", Schema = "dbo")]
    public class BilledVehicleAttachment
    {
        public BilledVehicleAttachment() { }

        /// <summary>
        /// Identity key set by the database; ToStringUrlParameters treats any value below 1 as
        /// absent and leaves the EntryID pair out.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Static, so one procedure name is shared by every instance and every caller in the
        /// process; only this class can read it because the getter is private.
        /// </summary>
        private static string _SysDataSP = "";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Values below 1 count as "no parent": the BilledVehicleBilledVehicleFK getter then
        /// returns null without a query, and the field is left out of the parameter string.
        /// </summary>
        [Required]
        [Display(Name = "Billed Vehicle")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("BilledVehicleBilledVehicleFK")]
        public int BilledVehicleFK { get; set; }

        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Unlike the optional fields, IsDeleted is always written into the parameter string, with
        /// no trailing &amp;q; token.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Always written into the parameter string, even when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// Its value is never written by ToStringUrlParameters; only the bare marker
        /// "&amp;e;Base64Data" closes that string, and ToStringUrl removes the marker.
        /// </summary>
        public string Base64Data { get; set; }


        // Methods
        /// <summary>
        /// The model name
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "BilledVehicleAttachment";
            }
        }

        /// <summary>
        /// The table name that is used in the SQL functions
        /// </summary>
        public string _TableName
        {
            get
            {
                return "tbBilledVehicleAttachment";
            }
        }

        /// <summary>
        /// The SQL string that is used by exact record selects
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                // Ends in "EntryID = " so the caller appends the key, e.g. 42 gives "SELECT * FROM
                // dbo.tbBilledVehicleAttachment WHERE EntryID = 42".
                return "SELECT * FROM dbo.tbBilledVehicleAttachment WHERE EntryID = ";
            }
        }

        /// <summary>
        /// Display the model in json parameter format
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Return string
            var str = this.ToStringUrlParameters();

            // ToStringUrlParameters opens each field with &e; and ends a plain value with &q; or a
            // nested parent with &s;. Example: EntryID 5, BilledVehicleFK 0, Filename "a.pdf",
            // IsDeleted false, SysRowVersion 0 gives
            // "?&e;EntryID=5&q;&e;Filename=a.pdf&q;&e;IsDeleted=False&e;SysRowVersion=0&q;&e;Base64Data".
            // Here the &q; tokens are dropped and the &e; tokens stay.
            str = str.Replace("&lt;", "<");
            str = str.Replace("&gt;", "?");
            return str.Replace("&q;", "");
        }

        /// <summary>
        /// Display the model in specific json format
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // Return string
            var str = ToStringUrlParameters(withParents);

            // json
            str = str.Replace("&lt;", "<");
            // withParents defaults to true here, so set foreign keys are replaced by their
            // parent's own parameter string. Reading the parent properties can trigger database
            // queries.
            str = str.Replace("&gt;", "?");
            // Each &q; after a value becomes a backslash and each &s; after a nested parent
            // becomes a single quote. &d; becomes "$" only where it already appears in field text,
            // since ToStringUrlParameters never emits it.
            str = str.Replace("&q;", @"\");
            str = str.Replace("&s;", @"'");
            return str.Replace("&d;", @"$");
        } //eof

        /// <summary>
        /// Display the model in specific json format
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Return string
            return @"?" +
                (this.EntryID < 1 ? "" : @"&e;EntryID=" + this.EntryID.ToString() + "&q;") +
                (this.BilledVehicleFK < 1 ? "" : !withParents ? @"&e;BilledVehicleFK=" + this.BilledVehicleFK.ToString() + "&q;" : @"&e;BilledVehicleBilledVehicleFK=" + this.BilledVehicleBilledVehicleFK.ToStringUrlParameters(withParents) + "&s;") +
                (string.IsNullOrEmpty(this.Filename) ? "" : @"&e;Filename=" + this.Filename + "&q;") +
                (!this.FileSize.HasValue ? "" : @"&e;FileSize=" + this.FileSize.ToString() + "&q;") +
                (string.IsNullOrEmpty(this.MimeType) ? "" : @"&e;MimeType=" + this.MimeType + "&q;") +
                (string.IsNullOrEmpty(this.Notes) ? "" : @"&e;Notes=" + this.Notes + "&q;") +
                (!this.AttachmentType.HasValue ? "" : !withParents ? @"&e;AttachmentType=" + this.AttachmentType.ToString() + "&q;" : @"&e;BilledVehicleAttachmentTypeAttachmentType=" + this.BilledVehicleAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&s;") +
                (!this.CreatedBy.HasValue ? "" : @"&e;CreatedBy=" + this.CreatedBy.ToString() + "&q;") +
                (!this.CreatedOn.HasValue ? "" : @"&e;CreatedOn=" + this.CreatedOn.ToString() + "&q;") +
                (!this.UpdatedBy.HasValue ? "" : @"&e;UpdatedBy=" + this.UpdatedBy.ToString() + "&q;") +
                (!this.UpdatedOn.HasValue ? "" : @"&e;UpdatedOn=" + this.UpdatedOn.ToString() + "&q;") +
                "&e;IsDeleted=" + this.IsDeleted.ToString() +
                "&e;SysRowVersion=" + this.SysRowVersion.ToString() + "&q;" +
                (string.IsNullOrEmpty(this.SysRef) ? "" : @"&e;SysRef=" + this.SysRef + "&q;") +
                "&e;Base64Data";
        }

        /// <summary>
        /// Display the model in specific json format
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            // Return string
            return this.ToStringUrlParameters().Replace("?", "").Replace("&e;Base64Data", "").Replace("&q;", "");
        }

        // Parents

        [ForeignKey("BilledVehicleFK")] // Parent FK
        [InverseProperty("BilledVehicleAttachmentBilledVehicleFKs")] // Child collection property
        public virtual BilledVehicle BilledVehicleBilledVehicleFK
        {
            // Queries only on the first read with a valid key and stores the row in the cache
            // field. A query that finds no row leaves the cache null, so the next read queries
            // again. Changing BilledVehicleFK after a successful load still returns the earlier
            // parent.
            get
            {
                // Get the parent record (using FK variable)
                if (this.BilledVehicleFK >= 1)
                {
                    // Get the parent model record (pull from memory or DB)
                    return _BilledVehicleBilledVehicleFK != null ? _BilledVehicleBilledVehicleFK :
                        _BilledVehicleBilledVehicleFK = DTO.BilledVehicle_X("SELECT * FROM tbBilledVehicle WHERE EntryID = " + this.BilledVehicleFK.ToString()).FirstOrDefault();
                }
                // Reached when BilledVehicleFK is 0 or negative; no query runs.
                return null;
            }
        }
        /// <summary>
        /// Cache for BilledVehicleBilledVehicleFK; it is filled only by that getter.
        /// </summary>
        BilledVehicle _BilledVehicleBilledVehicleFK;
        [ForeignKey("AttachmentType")] // Parent FK
        [InverseProperty("BilledVehicleAttachmentAttachmentTypes")] // Child collection property
        public virtual BilledVehicleAttachmentType BilledVehicleAttachmentTypeAttachmentType
        {
            // The guard here is only "not null", so an AttachmentType of 0 still runs a query,
            // unlike the ">= 1" check on BilledVehicleFK. The same caching rules apply: null
            // results are not kept, and a later key change does not reload.
            get
            {
                // Get the parent record (using FK variable)
                if (this.AttachmentType != null)
                {
                    // Get the parent model record (pull from memory or DB)
                    return _BilledVehicleAttachmentTypeAttachmentType != null ? _BilledVehicleAttachmentTypeAttachmentType :
                        _BilledVehicleAttachmentTypeAttachmentType = DTO.BilledVehicleAttachmentType_X("SELECT * FROM tbBilledVehicleAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault();
                }
                // A null AttachmentType returns null without a query.
                return null;
            }
        }
        /// <summary>
        /// Cache for BilledVehicleAttachmentTypeAttachmentType.
        /// </summary>
        BilledVehicleAttachmentType _BilledVehicleAttachmentTypeAttachmentType;

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + BilledVehicleAttachment.SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } //eof

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + BilledVehicleAttachment.SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } //eof

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + BilledVehicleAttachment.SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } //eof

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + BilledVehicleAttachment.SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @PrevID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } //eof

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + BilledVehicleAttachment.SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @Search=" + Utils.valNull(search) + @", @NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        } //eof

        public byte[] AttachmentData { get; set; }
        public string AttachmentFileName { get; set; }
        public string AttachmentPath { get; set; }
        public int BilledVehicleAttachmentID { get; set; }
        public int BilledVehicleAttachmentTypeID { get; set; }
        public int BilledVehicleID { get; set; }
    } //eoc
} //eon
