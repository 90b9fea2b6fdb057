/*
 * Maps one row of tbShipmentAttachment to an object that data annotations validate and MVC
 * displays, and renders that row as text. ToStringUrlParameters builds a brace-wrapped Name=value&
 * string, and ToString, ToStringJson and ToStringUrl each reshape it with plain string
 * replacements. The two parent properties load their related rows through DTO calls on first read
 * and keep them in private fields. The static methods only build exec statement text for the
 * procedure named in the shared static SysDataSP; running that text is up to the caller.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbShipmentAttachment", Schema = "dbo")]
    public partial class ShipmentAttachment
    {
        public ShipmentAttachment()
        {
        }

        /// <summary>
        /// Every instance and every static statement builder below share this value. The getter is
        /// private, so outside code can change the procedure name but cannot read it back. A change
        /// here affects every later ALL and Row* call for all callers.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_ERP_ShipmentAttachment_S02";

        #region Database Columns

        /// <summary>
        /// Database column name: EntryID, Data type=Int
        /// </summary>
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// Database column name: ShipmentFK, Data type=Int
        /// </summary>
        [Required]
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Shipment")]
        [ForeignKey("ShipmentShipmentFK")]
        public int ShipmentFK { get; set; }

        /// <summary>
        /// Database column name: Filename, Data type=NVarChar, Size=250
        /// </summary>
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Filename")]
        [Required]
        public string Filename { get; set; }

        /// <summary>
        /// Database column name: FileSize, Data type=Int
        /// </summary>
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }

        /// <summary>
        /// Database column name: MimeType, Data type=NVarChar, Size=150
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }

        /// <summary>
        /// Database column name: Notes, Data type=NVarChar, Size=150
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Database column name: AttachmentType, Data type=Int
        /// </summary>
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        /// <summary>
        /// Database column name: CreatedBy, Data type=Int
        /// </summary>
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Database column name: CreatedOn, Data type=DateTime
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Database column name: UpdatedBy, Data type=Int
        /// </summary>
        [RegularExpressionAttribute("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Database column name: UpdatedOn, Data type=DateTime
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Database column name: IsDeleted, Data type=Int
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Database column name: SysRowVersion, Data type=BigInt
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Database column name: SysRef, Data type=NVarChar, Size=150
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #endregion

        #region Public,ReadOnly Fields

        /// <summary>
        /// ToStringUrlParameters never emits this value, so it does not appear in any of the string
        /// forms below.
        /// </summary>
        public string Base64Data { get; set; }
        /// <summary>
        /// These return fixed names. _TableName repeats the name in the Table attribute on the
        /// class, so the two must change together.
        /// </summary>
        public string _ModelName { get { return "ShipmentAttachment"; } }
        public string _TableName { get { return "tbShipmentAttachment"; } }

        public string _SelectSQL
        {
            get
            {
                // Selects one row by the @EntryID parameter, which the caller must bind. It adds
                // four bit flags that mark the row as saved and as not modified, removed or new.
                return @"select o.*, cast(1 as bit) as __Saved, cast(0 as bit) as __Modified, cast(0 as bit) as __Remove, cast(0 as bit) as __New 
                        from tbShipmentAttachment o where o.EntryID = @EntryID";
            }
        }
        #endregion
        #region ToString Functions
        /// <summary>
        /// Drops the '{' and turns each '&amp;' into ','. The closing '}' stays, so EntryID 5 with
        /// Filename a.pdf and everything else unset gives
        /// EntryID=5,Filename=a.pdf,IsDeleted=False,SysRowVersion=0,}.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{","").Replace("&",",")
                                          .Replace("[", "");
        }

        /// <summary>
        /// Serializes simple columns of this table to JSON
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // By default this uses the form that expands parents, then strips '{' and turns '&'
            // into ','. The three key rewrites only act where the key is followed directly by ='
            // in the text.
            return ToStringUrlParameters(withParents).Replace("{","").Replace("&",",")
                                          .Replace(@"EntryID='", @"""EntryID"": '")
                                          .Replace(@"Updated='", @"""Updated"": '")
                                          .Replace(@"UpdatedDate='", @"""UpdatedDate"": '");
        }

        /// <summary>
        /// Each value is written as Name=value&amp; and skipped when absent: ints below 1, null
        /// nullables, and null or empty strings. IsDeleted and SysRowVersion are always written.
        /// With withParents, a set ShipmentFK or AttachmentType is replaced by the parent's own
        /// string, read through the lazy properties below. This can run one query per parent, and
        /// the parent strings nest recursively.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                (EntryID < 1 ? "" : "EntryID=" + ( EntryID).ToString() + @"&") + 
                (ShipmentFK < 1 ? "" : !withParents 
                    ? "ShipmentFK=" + (ShipmentFK).ToString() + @"&"
                    : "ShipmentShipmentFK=" + ShipmentShipmentFK.ToStringUrlParameters(withParents) + @"&") + 
                (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + (Filename) + @"&") + 
                (!FileSize.HasValue ? "" : "FileSize=" + (FileSize).ToString() + @"&") + 
                (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + (MimeType) + @"&") + 
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + (Notes) + @"&") + 
                (!AttachmentType.HasValue ? "" : !withParents 
                    ? "AttachmentType=" + (AttachmentType).ToString() + @"&"
                    : "ShipmentAttachmentTypeAttachmentType=" + ShipmentAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @"&") + 
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + (CreatedBy).ToString() + @"&") + 
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + (CreatedOn).ToString() + @"&") + 
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + (UpdatedBy).ToString() + @"&") + 
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + (UpdatedOn).ToString() + @"&") + 
                "IsDeleted=" + (IsDeleted) + @"&" + 
                "SysRowVersion=" + ( SysRowVersion).ToString() + @"&" + 
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + (SysRef) + @"&") + 
                "}";
        }

        public string ToStringUrl()
        {
            // Uses the form without parents and removes both braces and every '&'.
            return ToStringUrlParameters(false).Replace("{","").Replace("}","").Replace("&","");
        }

        #endregion
        #region Parent Tables
        [InverseProperty("ShipmentAttachmentShipmentFKs")]
        [ForeignKey("ShipmentFK")]
        public virtual Shipment ShipmentShipmentFK
        {
            get
            {
                
                // ShipmentFK is checked on every read, and a value below 1 returns null without a
                // query. Otherwise the first read runs the lookup and caches the result. A lookup
                // that finds nothing leaves the field null, so the next read queries again. The
                // cache is not cleared when ShipmentFK changes.
                return ShipmentFK >= 1 ? _ShipmentShipmentFK ?? (_ShipmentShipmentFK = DTO.Shipment_X("SELECT * FROM tbShipment WHERE EntryID=" + ShipmentFK.ToString()).FirstOrDefault()) : null;
            }
        }
        /// <summary>
        /// Holds the Shipment loaded for this instance; only the getter above writes it.
        /// </summary>
        private Shipment _ShipmentShipmentFK;

        [InverseProperty("ShipmentAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual ShipmentAttachmentType ShipmentAttachmentTypeAttachmentType
        {
            get
            {
                
                // Unlike the Shipment lookup, any value, including 0, triggers the query; only a
                // null AttachmentType returns null. Caching follows the same rule: a miss leaves
                // the field null and the next read retries.
                return AttachmentType.HasValue ? _ShipmentAttachmentTypeAttachmentType ?? (_ShipmentAttachmentTypeAttachmentType = DTO.ShipmentAttachmentType_X("SELECT * FROM tbShipmentAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()) : null;
            }
        }
        private ShipmentAttachmentType _ShipmentAttachmentTypeAttachmentType;
        #endregion
        #region SysDataSP string functions

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            #region VELMEVO code - do not change
            
            return @"exec " + SysDataSP + @" @i_UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    ",@i_SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "," +
                    "@i_SearchText=" + Utils.valNull(search) +
                    ",@i_ResultPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    ",@i_DisplayRowsPerPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

            #endregion
        }

        public static string RowFirst(int id, string search = "")
        {
            #region VELMEVO code - to be customized
            
			return @"exec " + SysDataSP + @" @i_UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    ",@i_SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "," +
                    "@i_SearchText=" + Utils.valNull(search) +
                    ",@i_RowFirst_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
             
            #endregion
        }

        public static string RowLast(int id, string search = "")
        {
            #region VELMEVO code - to be customized
            
			return @"exec " + SysDataSP + @" @i_UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    ",@i_SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "," +
                    "@i_SearchText=" + Utils.valNull(search) +
                    ",@i_RowLast_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
             
            #endregion
        }

        public static string RowPrevious(int id, string search = "")
        {
            #region VELMEVO code - to be customized
            
			return @"exec " + SysDataSP + @" @i_UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    ",@i_SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "," +
                    "@i_SearchText=" + Utils.valNull(search) +
                    ",@i_RowPrevious_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
             
            #endregion
        }

        public static string RowNext(int id, string search = "")
        {
            #region VELMEVO code - to be customized
            
			return @"exec " + SysDataSP + @" @i_UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    ",@i_SessionFK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "," +
                    "@i_SearchText=" + Utils.valNull(search) +
                    ",@i_RowNext_ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
             
            #endregion
        }

        #endregion

    }
}
