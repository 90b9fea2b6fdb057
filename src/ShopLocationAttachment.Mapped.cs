using System;
using System.Globalization;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbShopLocationAttachment", Schema = "dbo")]
    public partial class ShopLocationAttachment
    {
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }

        [ForeignKey("ShopLocationShopLocationFK")]
        [Display(Name = "Shop Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ShopLocationFK { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }


        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }
        public string _ModelName { get { return "ShopLocationAttachmentModel"; } }
        public string _TableName { get { return "dbo.tbShopLocationAttachment"; } }
        public string _SelectSQL { get { return "select [EntryID] = c.EntryID,[EntryID_Text] = c.EntryID,[ShopLocationFK] = c.ShopLocationFK  ,[Filename] = c.Filename,[FileSize] = c.FileSize,[MimeType] = c.MimeType,[Notes] = c.Notes,[AttachmentType] = c.AttachmentType,[CreatedBy] = c.CreatedBy,[CreatedOn] = c.CreatedOn,[UpdatedBy] = c.UpdatedBy,[UpdatedOn] = c.UpdatedOn,[IsDeleted] = c.IsDeleted,[SysRowVersion] = c.SysRowVersion,[SysRef] = c.SysRef from dbo.tbShopLocationAttachment c"; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("}", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("}", "")
                .Replace("{", "")
                .Replace("\"", "\\\"")
                .Replace("\r\n", "");
        }

        #if REPEAT // built in ShopLocationAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + $@"{(EntryID >= 1 ? ($@"EntryID={EntryID}&") : "")}"
            + $@"{(ShopLocationFK < 1 ? "" : (withParents ? ($@"ShopLocationShopLocationFK={ShopLocationShopLocationFK.ToStringUrlParameters(withParents)}&") : ($@"ShopLocationFK={ShopLocationFK}&")))}"
            + $@"{(string.IsNullOrEmpty(Filename) ? "" : ($@"Filename={Filename}&"))}"
            + $@"{(FileSize == null ? "" : ($@"FileSize={FileSize}&"))}"
            + $@"{(string.IsNullOrEmpty(MimeType) ? "" : ($@"MimeType={MimeType}&"))}"
            + $@"{(string.IsNullOrEmpty(Notes) ? "" : ($@"Notes={Notes}&"))}"
            + $@"{(AttachmentType == null ? "" : (withParents ? ($@"ShopLocationAttachmentTypeAttachmentType={ShopLocationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)}&") : ($@"AttachmentType={AttachmentType}&")))}"
            + $@"{(CreatedBy == null ? "" : ($@"CreatedBy={CreatedBy}&"))}"
            + $@"{(CreatedOn == null ? "" : ($@"CreatedOn={CreatedOn}&"))}"
            + $@"{(UpdatedBy == null ? "" : ($@"UpdatedBy={UpdatedBy}&"))}"
            + $@"{(UpdatedOn == null ? "" : ($@"UpdatedOn={UpdatedOn}&"))}"
            + $@"IsDeleted={IsDeleted}&"
            + $@"SysRowVersion={SysRowVersion}&"
            + $@"{(string.IsNullOrEmpty(SysRef) ? "" : ($@"SysRef={SysRef}&"))}"
            + "";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("}", "").Replace("&", "");
        }

        #if REPEAT // built in ShopLocationAttachment.cs
        [ForeignKey("ShopLocationFK")]
        [InverseProperty("ShopLocationAttachmentShopLocationFKs")]
        public virtual ShopLocation ShopLocationShopLocationFK => ShopLocationFK >= 1 ? (_ShopLocationShopLocationFK ?? (_ShopLocationShopLocationFK = DTO.ShopLocation_X($@"SELECT * FROM tbShopLocation WHERE EntryID={ShopLocationFK}").FirstOrDefault())) : null;
        #endif
        private ShopLocation _ShopLocationShopLocationFK { get; set; }

        #if REPEAT // built in ShopLocationAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("ShopLocationAttachmentAttachmentTypes")]
        public virtual ShopLocationAttachmentType ShopLocationAttachmentTypeAttachmentType => AttachmentType.HasValue ? (_ShopLocationAttachmentTypeAttachmentType ?? (_ShopLocationAttachmentTypeAttachmentType = DTO.ShopLocationAttachmentType_X($@"SELECT * FROM tbShopLocationAttachmentType WHERE EntryID={AttachmentType}").FirstOrDefault())) : null;
        #endif
        private ShopLocationAttachmentType _ShopLocationAttachmentTypeAttachmentType { get; set; }


        public static string SysDataSP { private get; set; } = "[wms].[sm_uspFetchShopLocationAttachment]";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                $@"exec {SysDataSP} @EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "1")}', @SearchPhrase= {Utils.valNull(search)}, @PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return
                $@"exec {SysDataSP} @EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "1")}', @SearchPhrase= {Utils.valNull(search)}, @PageNo=1, @PageSize=1, @EntryID_To={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return
                $@"exec {SysDataSP} @EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "1")}', @SearchPhrase= {Utils.valNull(search)}, @PageNo=1, @PageSize=1, @EntryID_From={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
                $@"exec {SysDataSP} @EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "1")}', @SearchPhrase= {Utils.valNull(search)}, @PageNo=1, @PageSize=2, @EntryID_To={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return
                $@"exec {SysDataSP} @EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID='{Utils.GetSessionValue(Sessions.SessionID, "1")}', @SearchPhrase= {Utils.valNull(search)}, @PageNo=1, @PageSize=2, @EntryID_From={id.ToString(CultureInfo.InvariantCulture)}";
        }
    }
}
