/*
 * Maps one row of tbVehicleLicenseAttachment for data-annotation binding and MVC forms, and adds
 * helpers that serialise the row and build SQL text. ToStringUrlParameters is the base serialiser,
 * and ToString, ToStringJson and ToStringUrl reshape its output by string replacement, so any
 * change to its separators reaches all three. The two navigation properties load the parent
 * license and the attachment type through DTO queries on first read and then cache them. The
 * static methods build paging and record-navigation queries against the SysDataSP source for the
 * current session.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table name also appears as plain text in _TableName, _SelectSQL and the navigation
    /// queries, so a rename must change all of them.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table(@"tbVehicleLicenseAttachment", Schema = @"dbo")]
    public class VehicleLicenseAttachment
    {
        /// <summary>
        /// Cache behind VehicleLicenseVehicleLicenseFK. Once it is filled it is kept, so changing
        /// VehicleLicenseFK later still returns the earlier parent.
        /// </summary>
        private ErpWeb.Services.Models.VehicleLicense _vehicleLicense;
        /// <summary>
        /// Cache behind VehicleLicenseAttachmentTypeAttachmentType, with the same fill-once
        /// behaviour.
        /// </summary>
        private ErpWeb.Services.Models.VehicleLicenseAttachmentType _attachmentType;

        public VehicleLicenseAttachment() {}
        /// <summary>
        /// Database-assigned identity key. Values below 1 are left out of ToStringUrlParameters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.RegularExpression(
          @"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(
              System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        
        /// <summary>
        /// Required link to the parent license; the ForeignKey attribute names the navigation
        /// property. A value below 1 makes that property return null and drops the link from
        /// serialisation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Vehicle License")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.RegularExpression(
          @"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey(@"VehicleLicenseVehicleLicenseFK")]
        public int VehicleLicenseFK { get; set; }
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
        public string Filename { get; set; }
        
        [System.ComponentModel.DataAnnotations.Display(Name = "File Size")]
        [System.ComponentModel.DataAnnotations.RegularExpression(
          @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Mime Type")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string MimeType { get; set; }
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string Notes { get; set; }
        
        /// <summary>
        /// Optional link to the attachment type. When it is null, both the navigation and its
        /// serialised entry are left out, while other nullable fields still write an empty Name=.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Attachment Type")]
        [System.ComponentModel.DataAnnotations.RegularExpression(
          @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(
          @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat( DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true )]
        public System.DateTime? CreatedOn { get; set; }
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression(
          @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat( DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true )]
        public System.DateTime? UpdatedOn { get; set; }
        
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        [System.ComponentModel.DataAnnotations.Required]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Goes through the form as a hidden field and is always written by ToStringUrlParameters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput()]
        public long SysRowVersion { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string SysRef { get; set; }

        public string TenantIP { get; set; }

        /// <summary>
        /// Defaults to null and is written by none of the serialisers below.
        /// </summary>
        public string Base64Data { get; set; } = null;        

        /// <summary>
        /// _ModelName, _TableName and _SelectSQL return constant text; _SelectSQL gives the table
        /// the alias m.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return @"VehicleLicenseAttachment";
            }
        }
        public string _TableName
        {
            get
            {
                return @"tbVehicleLicenseAttachment";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return @"SELECT m.* FROM tbVehicleLicenseAttachment AS m";
            }
        }
        /// <summary>
        /// Turns the leading ? into { and each &amp; into ?, so ?EntryID=5&amp;Filename=a.pdf&amp;
        /// becomes {EntryID=5?Filename=a.pdf?, and the &amp;amp; end marker becomes ?amp;.
        /// </summary>
        public override string ToString()
        {
            return (ToStringUrlParameters()
                                                .Replace(@"?", @"{")
                                                .Replace(@"&", @"?")
                                                .Replace(@"&", @"")
                );
        }
        /// <summary>
        /// The order of the replacements matters: &amp;amp; becomes } before a bare &amp; becomes a
        /// comma, or the marker would turn into ,amp;. So
        /// ?EntryID=5&amp;Filename=a.pdf&amp;...&amp;amp; becomes {EntryID:5,Filename:a.pdf,...,}.
        /// With withParents, a parent's nested ?...&amp;amp; becomes {...}, and the Vehicle License
        /// prefix loses its space. Values are inserted as they are, so the same replacements also
        /// change any ?, = or &amp; inside a value.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return (ToStringUrlParameters(withParents)
                                                .Replace(@"?", @"{")
                                                .Replace(@"&amp;", @"}")
                                                .Replace(@"=", @":")
                                                .Replace(@"&", @",")
                                                .Replace(@"Vehicle License ", @"VehicleLicense")
                );
        }
        /// <summary>
        /// Builds ?Name=value&amp; pairs ending in &amp;amp;, which the other serialisers use as a
        /// close marker. The two parent links appear only when set. With withParents, the parent's
        /// own serialisation replaces the key, and reading it can query the database through the
        /// navigation properties. Other empty fields still write Name= with no value, so the field
        /// list stays fixed.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // CreatedOn and UpdatedOn use DateTime.ToString in the current culture, not the
            // dd-MMM-yyyy display format.
            return (
                @"?" +
                (EntryID >= 1 ? @"EntryID=" + EntryID.ToString() + @"&" : @"") +

                (VehicleLicenseFK < 1 ? "" :
                    (withParents ? @"Vehicle License " + VehicleLicenseVehicleLicenseFK.ToStringUrlParameters(withParents) + @"&amp;"
                                 : @"VehicleLicenseFK=" + VehicleLicenseFK.ToString() + @"&")) +

                  (string.IsNullOrEmpty(Filename) ? @"Filename=&" : @"Filename=" + Filename + @"&") +

                    (!FileSize.HasValue ? @"FileSize=&" : @"FileSize=" + FileSize.ToString() + @"&") +

                  (string.IsNullOrEmpty(MimeType) ? @"MimeType=&" : @"MimeType=" + MimeType + @"&") +

                  (string.IsNullOrEmpty(Notes) ? @"Notes=&" : @"Notes=" + Notes + @"&") +

                (!AttachmentType.HasValue ? "" :
                    (withParents ? @"Attachment Type " + VehicleLicenseAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + @"&amp;" 
                                 : @"AttachmentType=" + AttachmentType.ToString() + @"&")) +

                    (!CreatedBy.HasValue ? @"CreatedBy=&" : @"CreatedBy=" + CreatedBy.ToString() + @"&") +

                    (!CreatedOn.HasValue ? @"CreatedOn=&" : @"CreatedOn=" + CreatedOn.ToString() + @"&") +

                    (!UpdatedBy.HasValue ? @"UpdatedBy=&" : @"UpdatedBy=" + UpdatedBy.ToString() + @"&") +

                    (!UpdatedOn.HasValue ? @"UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn.ToString() + @"&") +

                  @"IsDeleted=" + IsDeleted.ToString() + @"&" +

                  @"SysRowVersion=" + SysRowVersion.ToString() + @"&" +

                  (string.IsNullOrEmpty(SysRef) ? @"SysRef=&" : @"SysRef=" + SysRef + @"&") +

                   @"&amp;");
        }
        /// <summary>
        /// Removes ?, then &amp;amp;, then &amp;, so the pairs run together as
        /// EntryID=5Filename=a.pdf. &amp;amp; has to go before &amp;, or amp; would be left behind.
        /// </summary>
        public string ToStringUrl()
        {
            return (ToStringUrlParameters()
                                                .Replace(@"?", @"")
                                                .Replace(@"&amp;", @"")
                                                .Replace(@"&", @"")
                );
        }


        /// <summary>
        /// Queries through DTO.VehicleLicense_X on first read and caches the result. A key below 1
        /// returns null with no query. A key with no matching row also gives null through
        /// FirstOrDefault, and because the cache stays null, the next read queries again.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey(@"VehicleLicenseFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty(@"VehicleLicenseAttachmentVehicleLicenseFKs")]
        public virtual ErpWeb.Services.Models.VehicleLicense VehicleLicenseVehicleLicenseFK
        {
            get
            {
                return (VehicleLicenseFK < 1 ? null :
                    _vehicleLicense = _vehicleLicense ?? DTO.VehicleLicense_X(@"SELECT * FROM tbVehicleLicense WHERE EntryID = " + VehicleLicenseFK.ToString()).FirstOrDefault()
                );
            }
        }

        /// <summary>
        /// Works like the license navigation, but is keyed on AttachmentType.HasValue, so an ID of
        /// 0 still runs a query.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey(@"AttachmentType")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty(@"VehicleLicenseAttachmentAttachmentTypes")]
        public virtual ErpWeb.Services.Models.VehicleLicenseAttachmentType VehicleLicenseAttachmentTypeAttachmentType
        {
            get
            {
                return (!AttachmentType.HasValue ? null :
                    _attachmentType = _attachmentType ?? DTO.VehicleLicenseAttachmentType_X(@"SELECT * FROM tbVehicleLicenseAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()
                );
            }
        }


        /// <summary>
        /// Source name inserted into every static query below. It is static, so setting it affects
        /// all instances.
        /// </summary>
        public static string SysDataSP { private get; set; } = @"dbo.Services";
        /// <summary>
        /// Builds a paged list request with Method ALL, P01 set to the search text through valNull,
        /// P02 the page number and P03 the page size. The numbers use the invariant culture, so
        /// page 2 with size 25 gives P02 = 2 AND P03 = 25. UserFK and SessionID come from the
        /// session, with "0" passed as the default.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"SELECT * FROM {SysDataSP} WHERE UserFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")} AND SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")}' AND Entity = 'VehicleLicenseAttachment' AND Async = 'No' AND P01 = {MyCode.Utils.valNull(search)} AND Method = 'ALL' AND P02 = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} AND P03 = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the Method value. P02 carries
        /// the given id and P01 the search text, passed the same way as in ALL.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $@"SELECT * FROM {SysDataSP} WHERE UserFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")} AND SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")}' AND Entity = 'VehicleLicenseAttachment' AND Async = 'No' AND P01 = {MyCode.Utils.valNull(search)} AND Method = 'FIRST' AND P02 = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"SELECT * FROM {SysDataSP} WHERE UserFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")} AND SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")}' AND Entity = 'VehicleLicenseAttachment' AND Async = 'No' AND P01 = {MyCode.Utils.valNull(search)} AND Method = 'LAST' AND P02 = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"SELECT * FROM {SysDataSP} WHERE UserFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")} AND SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")}' AND Entity = 'VehicleLicenseAttachment' AND Async = 'No' AND P01 = {MyCode.Utils.valNull(search)} AND Method = 'PREVIOUS' AND P02 = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"SELECT * FROM {SysDataSP} WHERE UserFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")} AND SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")}' AND Entity = 'VehicleLicenseAttachment' AND Async = 'No' AND P01 = {MyCode.Utils.valNull(search)} AND Method = 'NEXT' AND P02 = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }

}
