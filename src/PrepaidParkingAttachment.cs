/*
 * Maps one row of tbPrepaidParkingAttachment, with validation and display rules for its columns,
 * and builds text forms of that row. ToString, ToStringJson and ToStringUrl all start from the
 * "?name=value&" string made by ToStringUrlParameters and then strip or escape characters. Parent
 * records are read through DTO on first access and cached in private fields on the instance. The
 * static methods only build "exec" text for the stored procedure named in SysDataSP, using session
 * values; they do not run it.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPrepaidParkingAttachment", Schema="dbo")]
    public partial class PrepaidParkingAttachment
    {
        public  PrepaidParkingAttachment()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and every static builder below. Setting
        /// it redirects all of them to another procedure. The private getter means only this class
        /// can read it.
        /// </summary>
        public static string SysDataSP {private get; set; } = "sysGetPrepaidParkingAttachment";
        /// <summary>
        /// The database assigns this identity value. ToStringUrlParameters treats values below 1 as
        /// not yet saved and leaves the EntryID pair out.
        /// </summary>
        [Key]
        [Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID  {get; set; }

        /// <summary>
        /// Required link to the parent PrepaidParking row. A value below 1 makes the navigation
        /// property return null without a query, and the pair is left out of ToStringUrlParameters.
        /// </summary>
        [Required]
        [ForeignKey("PrepaidParkingPrepaidParkingFK")]
        [Display(Name="Prepaid Parking")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int PrepaidParkingFK  {get; set; }

        [Required]
        [Display(Name="Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Filename  {get; set; }

        [Display(Name="File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize  {get; set; }

        [Display(Name="Mime Type")]
        [MaxLength(150)]
        public string MimeType  {get; set; }

        [Display(Name="Notes")]
        [MaxLength(150)]
        public string Notes  {get; set; }

        /// <summary>
        /// Optional link to the attachment type. When null, the navigation property returns null
        /// and ToStringUrlParameters leaves the pair out rather than emitting an empty value.
        /// </summary>
        [ForeignKey("PrepaidParkingAttachmentTypeAttachmentType")]
        [Display(Name="Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType  {get; set; }

        [Display(Name="Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy  {get; set; }

        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn  {get; set; }

        [Display(Name="Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy  {get; set; }

        [DataType(DataType.Date)]
        [Display(Name="Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn  {get; set; }

        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted  {get; set; }

        /// <summary>
        /// Rendered as a hidden input so the value comes back with a posted form.
        /// ToStringUrlParameters always emits it, even when it is 0.
        /// </summary>
        [HiddenInputAttribute()]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion {get; set; }

        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef  {get; set; }
        /// <summary>
        /// This value is not among the columns in _SelectSQL, and ToStringUrlParameters does not
        /// emit it.
        /// </summary>
        public string Base64Data  {get; set; }


        public  string _ModelName 
        { 
            get 
            {
                return "PrepaidParkingAttachment";
            }
        }

        public  string _TableName 
        { 
            get 
            {
                return "tbPrepaidParkingAttachment";
            }
        }

        /// <summary>
        /// Supplies only the select list, in the same order as the properties, with no FROM clause.
        /// The caller must append the table source and any filter.
        /// </summary>
        public  string _SelectSQL 
        { 
            get 
            {
                return @"
                SELECT 
                    tbPrepaidParkingAttachment.[EntryID]
                    ,tbPrepaidParkingAttachment.[PrepaidParkingFK]
                    ,tbPrepaidParkingAttachment.[Filename]
                    ,tbPrepaidParkingAttachment.[FileSize]
                    ,tbPrepaidParkingAttachment.[MimeType]
                    ,tbPrepaidParkingAttachment.[Notes]
                    ,tbPrepaidParkingAttachment.[AttachmentType]
                    ,tbPrepaidParkingAttachment.[CreatedBy]
                    ,tbPrepaidParkingAttachment.[CreatedOn]
                    ,tbPrepaidParkingAttachment.[UpdatedBy]
                    ,tbPrepaidParkingAttachment.[UpdatedOn]
                    ,tbPrepaidParkingAttachment.[IsDeleted]
                    ,tbPrepaidParkingAttachment.[SysRowVersion]
                    ,tbPrepaidParkingAttachment.[SysRef]
                    
                    
                    ";

            }
        }
        #region =========== Extentions methods ===========

        /// <summary>
        /// Uses withParents = false, so foreign keys appear as plain ids. Removing '?' and '&amp;'
        /// leaves the pairs joined with no separator; for example, EntryID 5 and PrepaidParkingFK 3
        /// give "EntryID=5PrepaidParkingFK[]=3Filename=...".
        /// </summary>
        public override string ToString() 
		{
            return this.ToStringUrlParameters().Replace("?","").Replace("PrepaidParkingAttachmentID=","").Replace("&","");
        }

        /// <summary>
        /// Defaults to withParents = true, so each set foreign key embeds the parent's own
        /// parameter string, which can run a query per parent. The '&amp;' separators are kept. '='
        /// becomes "{=}" before "EntryID" becomes "id", so "?EntryID=5&amp;" ends up as
        /// "id{=}5&amp;".
        /// </summary>
        public string ToStringJson(bool withParents=true)
		{
            return this.ToStringUrlParameters(withParents).Replace("?","").Replace("PrepaidParkingAttachmentID=","").Replace("+","{+}").Replace("=","{=}").Replace("EntryID","id");
        }
        /// <summary>
        /// Each column becomes "?name=value&amp;", with values appended as they are. Empty strings
        /// and null values still emit "name=" with nothing after it. EntryID below 1,
        /// PrepaidParkingFK below 1 and a null AttachmentType are left out entirely.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            string EntryID = (this.EntryID >=1 ? "?EntryID="  + this.EntryID.ToString() + "&" : "");
            // With withParents set, the id is replaced by the parent's parameter string under the
            // navigation property name. This reads the parent through the lazy getter below.
            string PrepaidParkingFK = (this.PrepaidParkingFK < 1 ? "" : withParents ? "?PrepaidParkingPrepaidParkingFK[]=" + this.PrepaidParkingPrepaidParkingFK.ToStringUrlParameters(withParents) + "&" :  "?PrepaidParkingFK[]=" + this.PrepaidParkingFK.ToString() + "&");
            string Filename = (string.IsNullOrEmpty(this.Filename) ? "?Filename=&" : "?Filename=" + this.Filename + "&");
            string FileSize = (!this.FileSize.HasValue ? "?FileSize=&" : "?FileSize=" + this.FileSize.ToString() + "&");
            string MimeType = (string.IsNullOrEmpty(this.MimeType) ? "?MimeType=&" : "?MimeType=" + this.MimeType + "&");
            string Notes = (string.IsNullOrEmpty(this.Notes) ? "?Notes=&" : "?Notes=" + this.Notes + "&");
            string AttachmentType = (!this.AttachmentType.HasValue ? "" : withParents ? "?PrepaidParkingAttachmentTypeAttachmentType[]=" + this.PrepaidParkingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" :  "?AttachmentType[]=" + this.AttachmentType.ToString() + "&");
            string CreatedBy = (!this.CreatedBy.HasValue ? "?CreatedBy=&" : "?CreatedBy=" + this.CreatedBy.ToString() + "&");
            // Nullable DateTime.ToString uses the current culture's default format, not the
            // dd-MMM-yyyy display format declared on the property.
            string CreatedOn = (!this.CreatedOn.HasValue ? "?CreatedOn=&" : "?CreatedOn=" + this.CreatedOn.ToString() + "&");
            string UpdatedBy = (!this.UpdatedBy.HasValue ? "?UpdatedBy=&" : "?UpdatedBy=" + this.UpdatedBy.ToString() + "&");
            string UpdatedOn = (!this.UpdatedOn.HasValue ? "?UpdatedOn=&" : "?UpdatedOn=" + this.UpdatedOn.ToString() + "&");
            // A bool always prints as "True" or "False", so this pair is never empty.
            string IsDeleted = "?IsDeleted=" +this.IsDeleted.ToString()+ "&";
            string SysRowVersion = "?SysRowVersion=" +this.SysRowVersion.ToString()+ "&";
            string SysRef = (string.IsNullOrEmpty(this.SysRef) ? "?SysRef=&" : "?SysRef=" + this.SysRef + "&");
            // Pairs follow the same order as the columns in _SelectSQL. This order matters to
            // ToString and ToStringUrl, which remove every separator.
            return EntryID + PrepaidParkingFK + Filename + FileSize + MimeType + Notes + AttachmentType + CreatedBy + CreatedOn + UpdatedBy + UpdatedOn + IsDeleted + SysRowVersion + SysRef;
        }

        /// <summary>
        /// Gives the same separator-free pairs as ToString, with foreign keys as plain ids.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?","").Replace("&","");

        }
        #endregion

        #region =========== Relational references ===========

        [ForeignKey("PrepaidParkingFK")]
        [InverseProperty("PrepaidParkingAttachmentPrepaidParkingFKs")]
        public virtual PrepaidParking PrepaidParkingPrepaidParkingFK
        {
            get
            {
                // A key below 1 means there is no parent, so no query is run.
                if (this.PrepaidParkingFK < 1)
                    return null;            
                // Only the first access queries. A row that is found stays cached even if
                // PrepaidParkingFK changes later. When no row matches, FirstOrDefault gives null,
                // the field stays null, and the next access queries again.
                if (_PrepaidParkingPrepaidParkingFK == null)
                    _PrepaidParkingPrepaidParkingFK = DTO.PrepaidParking_X("SELECT * FROM tbPrepaidParking WHERE EntryID = " + this.PrepaidParkingFK.ToString()).FirstOrDefault();
                    
                return _PrepaidParkingPrepaidParkingFK;
            }
        }
        /// <summary>
        /// Only the getter above sets this field; it holds the parent for the life of this
        /// instance.
        /// </summary>
        private PrepaidParking _PrepaidParkingPrepaidParkingFK;


        [ForeignKey("AttachmentType")]
        [InverseProperty("PrepaidParkingAttachmentAttachmentTypes")]
        public virtual PrepaidParkingAttachmentType PrepaidParkingAttachmentTypeAttachmentType
        {
            get
            {
                // A null key means there is no type, so no query is run.
                if (!this.AttachmentType.HasValue)
                    return null;            
                // Same caching rule as the parent above: a row that is found is kept for the
                // instance, and a missing row is looked up again on each access.
                if (_PrepaidParkingAttachmentTypeAttachmentType == null)
                    _PrepaidParkingAttachmentTypeAttachmentType = DTO.PrepaidParkingAttachmentType_X("SELECT * FROM tbPrepaidParkingAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault();
                    
                return _PrepaidParkingAttachmentTypeAttachmentType;
            }
        }
        private PrepaidParkingAttachmentType _PrepaidParkingAttachmentTypeAttachmentType;

        #endregion
        #region =========== Static methods ===========

        /// <summary>
        /// Get a paginated listing of records
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds the text from the current session's user id and quoted session id, plus the
            // search text passed through Utils.valNull. Page numbers use the invariant culture so
            // no locale separators appear; pageNo 2 with pageSize 25 ends in
            // ",@PageNo=2,@PageSize=25".
            string sql = "exec "+ SysDataSP +" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+ Utils.valNull(search) +",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        /// <summary>
        /// Fetch the first record, this is useful for navigation of 1-to-1 records
        /// </summary>
        public static string RowFirst(int id, string search="")
        {
            // Uses the same session and search prefix as ALL but replaces the paging parameters
            // with @EntryID set to id.
            string sql = "exec "+ SysDataSP +" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+ Utils.valNull(search) +",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        /// <summary>
        /// Fetch the last record, this is useful for navigation of 1-to-1 records
        /// </summary>
        public static string RowLast(int id, string search="")
        {
            // Sends the same parameters as RowFirst: session values, search text and @EntryID.
            string sql = "exec "+ SysDataSP +" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+ Utils.valNull(search) +",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        /// <summary>
        /// Fetch the previous record, this is useful for navigation of 1-to-1 records
        /// </summary>
        public static string RowPrevious(int id, string search="")
        {
            // Same parameter set: session values, search text and @EntryID, with no paging values.
            string sql = "exec "+ SysDataSP +" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+ Utils.valNull(search) +",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        /// <summary>
        /// Fetch the next record, this is useful for navigation of 1-to-1 records
        /// </summary>
        public static string RowNext(int id, string search="")
        {
            // Like the other row builders, this returns text only; the caller runs it and reads
            // the row.
            string sql = "exec "+ SysDataSP +" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search="+ Utils.valNull(search) +",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        #endregion
    }
}
