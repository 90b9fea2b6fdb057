using static ErpWeb.Services.Models.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPlotAttachment", Schema = "dbo")]
    public partial class PlotAttachment
    {
        public PlotAttachment()
        {
        }


        public static string SysDataSP { private get; set; } = "sysQueryLibrary";

        #if REPEAT // built in PlotAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => $"Exec {SysDataSP} [_api], [{Utils.GetSessionValue(Sessions.UserEntryID, "1")}], [{Utils.GetSessionValue(Sessions.SessionID, "1")}], 'PlotAttachment_ALL', [{ Utils.valNull(search)}], {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #if REPEAT // built in PlotAttachment.cs
        public static string RowFirst(int id, string search = "")
            => $"Exec {SysDataSP} [_api], [{Utils.GetSessionValue(Sessions.UserEntryID, "1")}], [{Utils.GetSessionValue(Sessions.SessionID, "1")}], 'PlotAttachment_ALL', [{ Utils.valNull(search)}], 'First', {id.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #if REPEAT // built in PlotAttachment.cs
        public static string RowLast(int id, string search = "")
            => $"Exec {SysDataSP} [_api], [{Utils.GetSessionValue(Sessions.UserEntryID, "1")}], [{Utils.GetSessionValue(Sessions.SessionID, "1")}], 'PlotAttachment_ALL', [{ Utils.valNull(search)}], 'Last', {id.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #if REPEAT // built in PlotAttachment.cs
        public static string RowPrevious(int id, string search = "")
            => $"Exec {SysDataSP} [_api], [{Utils.GetSessionValue(Sessions.UserEntryID, "1")}], [{Utils.GetSessionValue(Sessions.SessionID, "1")}], 'PlotAttachment_ALL', [{ Utils.valNull(search)}], 'Previous', {id.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #if REPEAT // built in PlotAttachment.cs
        public static string RowNext(int id, string search = "")
            => $"Exec {SysDataSP} [_api], [{Utils.GetSessionValue(Sessions.UserEntryID, "1")}], [{Utils.GetSessionValue(Sessions.SessionID, "1")}], 'PlotAttachment_ALL', [{ Utils.valNull(search)}], 'Next', {id.ToString(CultureInfo.InvariantCulture)}";
        #endif


        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("Class [PlotAttachment]", "").Replace("\r\n", "").Replace("\n", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("Class [PlotAttachment]", "").Replace("\r\n", "").Replace("\r", "").Replace("{", "%7B").Replace("}", "%7D");
        }

        public string ToStringUrlParameters(bool withParents = false)
            => $"Class [{this._ModelName}]" + "\r\n"
                + $"EntryID: " + (EntryID < 1 ? "null" : EntryID.ToString()) + "\r\n"
                + $"{(this.PlotFK < 1 ? "" : withParents ? $"PlotPlotFK: " + $"{this.PlotPlotFK.ToStringUrlParameters(withParents) }" + "\r\n" : $"PlotFK: {this.PlotFK.ToString()}" + "\r\n")}"
                + $"Filename: " + (string.IsNullOrEmpty(Filename) ? "null" : Filename) + "\r\n"
                + $"FileSize: " + (!FileSize.HasValue ? "null" : FileSize.ToString()) + "\r\n"
                + $"MimeType: " + (string.IsNullOrEmpty(MimeType) ? "null" : MimeType) + "\r\n"
                + $"Notes: " + (string.IsNullOrEmpty(Notes) ? "null" : Notes) + "\r\n"
                + $"{(!AttachmentType.HasValue ? "" : withParents ? $"PlotAttachmentTypeAttachmentType: " + $"{this.PlotAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) }" + "\r\n" : $"AttachmentType: {this.AttachmentType.ToString()}" + "\r\n")}"
                + $"CreatedBy: " + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString()) + "\r\n"
                + $"CreatedOn: " + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString()) + "\r\n"
                + $"UpdatedBy: " + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString()) + "\r\n"
                + $"UpdatedOn: " + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString()) + "\r\n"
                + $"IsDeleted: " + IsDeleted.ToString() + "\r\n"
                + $"SysRowVersion: " + SysRowVersion.ToString() + "\r\n"
                + $"SysRef: " + (string.IsNullOrEmpty(SysRef) ? "null" : SysRef) + "\r\n"
                + $""
                + "";

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("Class [PlotAttachment]", "").Replace("\r\n", "").Replace("\n", "");
        }

        [Display(Name = "Id")]
        [Key()]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [ForeignKey("PlotFK")]
        [InverseProperty("PlotAttachmentPlotFKs")]
        public virtual Plot PlotPlotFK { get => PlotFK < 1? null: _PlotPlotFK ?? (_PlotPlotFK = DTO.Plot_X("SELECT * FROM tbPlot WHERE EntryID=" + PlotFK.ToString()).FirstOrDefault()); }
        private Plot _PlotPlotFK;

        [Required()]
        [Display(Name = "Plot")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("PlotPlotFK")]
        public int PlotFK { get; set; }



        [Display(Name = "Filename")]
        [Required()]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }



        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }



        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }



        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [InverseProperty("PlotAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual PlotAttachmentType PlotAttachmentTypeAttachmentType { get => AttachmentType == null? null: _PlotAttachmentTypeAttachmentType ?? (_PlotAttachmentTypeAttachmentType = DTO.PlotAttachmentType_X("SELECT * FROM tbPlotAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()); }
        private PlotAttachmentType _PlotAttachmentTypeAttachmentType;

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }



        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }



        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }



        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }



        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }



        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }



        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }



        public string Base64Data { get; set; }




        public string _ModelName => "PlotAttachment";
        public string _TableName => "tbPlotAttachment";
        public string _SelectSQL => "select entryid, PlotFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef from dbo.tbPlotAttachment";
    }
}
