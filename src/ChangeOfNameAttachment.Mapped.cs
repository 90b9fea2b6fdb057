using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
   [Table("tbChangeOfNameAttachment", Schema="dbo")]
   public partial class ChangeOfNameAttachment
   {
      public ChangeOfNameAttachment()
      {
      }

      private static string _SysDataSP = "Web_tbChangeOfNameAttachment_SEL";

      [Display(Name = "Id")]
      [Key]
      [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1720")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int EntryID { get; set; }

      [Required]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Change Of Name")]
      [ForeignKey("ChangeOfNameChangeOfNameFK")]
      public int ChangeOfNameFK { get; set; }

      [Display(Name = "Filename")]
      [Required]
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
      [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      public DateTime? CreatedOn { get; set; }

      [Display(Name = "Updated By")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? UpdatedBy { get; set; }

      [Display(Name = "Updated On")]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      public DateTime? UpdatedOn { get; set; }

      [Required]
      [Display(Name = "Deleted?")]
      public bool IsDeleted { get; set; }

      #if REPEAT // built in ChangeOfNameAttachment.TextAndNavigation.cs
      [Display(Name = "Sys Row Version")]
      [HiddenInput]
      public long SysRowVersion { get; set; }
      #endif

      #if REPEAT // built in ChangeOfNameAttachment.TextAndNavigation.cs
      [Display(Name = "Sys Ref")]
      [MaxLength(150)]
      public string SysRef { get; set; }
      #endif

      public string Base64Data { get; set; }

      public string _ModelName { get { return "ErpWeb.Services.Models.ChangeOfNameAttachment"; } }
      public string _TableName { get { return "dbo.tbChangeOfNameAttachment"; } }
      public string _SelectSQL { get { return "SELECT EntryID, ChangeOfNameFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM dbo.tbChangeOfNameAttachment"; } }

      public override string ToString()
      {
         return ToStringUrlParameters().Replace("new ErpWeb.Services.Models.ChangeOfNameAttachment {", "{").Replace("new ErpWeb.Services.Models.ChangeOfNameAttachment {", "new ErpWeb.Services.Models.ChangeOfNameAttachment {").Replace(",", "");
      }

      public string ToStringJson(bool withParents = true)
      {
         return ToStringUrlParameters(withParents).Replace("new ErpWeb.Services.Models.ChangeOfNameAttachment {", "{").Replace("new ErpWeb.Services.Models.ChangeOfNameAttachment {", "new ErpWeb.Services.Models.ChangeOfNameAttachment {").Replace("{\"", "{'").Replace("\"}", "'}").Replace(": \"", ": '");
      }

      #if REPEAT // built in ChangeOfNameAttachment.TextAndNavigation.cs
      public string ToStringUrlParameters(bool withParents = false)
      {
         return "new ErpWeb.Services.Models.ChangeOfNameAttachment {" + 
            (EntryID < 1 ? " EntryID = null" : " EntryID = " + EntryID.ToString() + ",") +
            (ChangeOfNameFK < 1 ? "" : (withParents ? " ChangeOfNameChangeOfNameFK = " + ChangeOfNameChangeOfNameFK.ToStringUrlParameters(withParents) + " ," : " ChangeOfNameFK = " + ChangeOfNameFK.ToString() + ",")) +
            (string.IsNullOrEmpty(Filename) ? " Filename = null" : " Filename = \"" + Filename + "\",") +
            (!FileSize.HasValue ? " FileSize = null" : " FileSize = " + FileSize.ToString() + ",") +
            (string.IsNullOrEmpty(MimeType) ? " MimeType = null" : " MimeType = \"" + MimeType + "\",") +
            (string.IsNullOrEmpty(Notes) ? " Notes = null" : " Notes = \"" + Notes + "\",") +
            (!AttachmentType.HasValue ? "" : (withParents ? " ChangeOfNameAttachmentTypeAttachmentType = " + ChangeOfNameAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + " ," : " AttachmentType = " + AttachmentType.ToString() + ",")) +
            (!CreatedBy.HasValue ? " CreatedBy = null" : " CreatedBy = " + CreatedBy.ToString() + ",") +
            (!CreatedOn.HasValue ? " CreatedOn = null" : " CreatedOn = \"" + CreatedOn.ToString() + "\",") +
            (!UpdatedBy.HasValue ? " UpdatedBy = null" : " UpdatedBy = " + UpdatedBy.ToString() + ",") +
            (!UpdatedOn.HasValue ? " UpdatedOn = null" : " UpdatedOn = \"" + UpdatedOn.ToString() + "\",") +
            " IsDeleted = " + IsDeleted.ToString() + "," + 
            " SysRowVersion = " + SysRowVersion.ToString() + "," + 
            (string.IsNullOrEmpty(SysRef) ? " SysRef = null" : " SysRef = \"" + SysRef + "\",") +
            " }";
      }
      #endif

      public string ToStringUrl()
      {
         return ToStringUrlParameters().Replace("new ErpWeb.Services.Models.ChangeOfNameAttachment {", "").Replace(" }", "").Replace(",", "");
      }

      #if REPEAT // built in ChangeOfNameAttachment.TextAndNavigation.cs
      [InverseProperty("ChangeOfNameAttachmentChangeOfNameFKs")]
      [ForeignKey("ChangeOfNameFK")]
      public virtual ChangeOfName ChangeOfNameChangeOfNameFK
      {
         get
         {
            return ChangeOfNameFK < 1 ? null : _ChangeOfNameChangeOfNameFK ?? (_ChangeOfNameChangeOfNameFK = DTO.ChangeOfName_X("SELECT * FROM dbo.tbChangeOfName WITH(NOLOCK) WHERE EntryID = " + ChangeOfNameFK.ToString()).FirstOrDefault());
         }
      }
      #endif
      private ChangeOfName _ChangeOfNameChangeOfNameFK;

      #if REPEAT // built in ChangeOfNameAttachment.TextAndNavigation.cs
      [InverseProperty("ChangeOfNameAttachmentAttachmentTypes")]
      [ForeignKey("AttachmentType")]
      public virtual ChangeOfNameAttachmentType ChangeOfNameAttachmentTypeAttachmentType
      {
         get
         {
            return AttachmentType == null ? null : _ChangeOfNameAttachmentTypeAttachmentType ?? (_ChangeOfNameAttachmentTypeAttachmentType = DTO.ChangeOfNameAttachmentType_X("SELECT * FROM dbo.tbChangeOfNameAttachmentType WITH(NOLOCK) WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
         }
      }
      #endif
      private ChangeOfNameAttachmentType _ChangeOfNameAttachmentTypeAttachmentType;

      public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

      public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
      {
         return "EXEC dbo." + SysDataSP + 
            " 0, " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-77") + ", " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-77") + ", " +
            "" + Utils.valNull(search) + ", " +
            "NULL, -- @IndexID = 0 EntryID, 1 ChangeOfNameFK, 2 Filename, 3 FileSize, 4 MimeType, 5 Notes, 6 AttachmentType\n" +
            pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
            pageSize.ToString(CultureInfo.InvariantCulture);
      }

      public static string RowFirst(int id, string search = "")
      {
         return "EXEC dbo." + SysDataSP + 
            " 0, " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-77") + ", " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-77") + ", " +
            "" + Utils.valNull(search) + ", " +
            "0, -- @IndexID = 0 EntryID, 1 ChangeOfNameFK, 2 Filename, 3 FileSize, 4 MimeType, 5 Notes, 6 AttachmentType\n" +
            "" + id.ToString(CultureInfo.InvariantCulture);
      }

      public static string RowLast(int id, string search = "")
      {
         return "EXEC dbo." + SysDataSP + 
            " 0, " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-77") + ", " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-77") + ", " +
            "" + Utils.valNull(search) + ", " +
            "1, -- @IndexID = 0 EntryID, 1 ChangeOfNameFK, 2 Filename, 3 FileSize, 4 MimeType, 5 Notes, 6 AttachmentType\n" +
            "" + id.ToString(CultureInfo.InvariantCulture);
      }

      public static string RowPrevious(int id, string search = "")
      {
         return "EXEC dbo." + SysDataSP + 
            " 0, " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-77") + ", " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-77") + ", " +
            "" + Utils.valNull(search) + ", " +
            "2, -- @IndexID = 0 EntryID, 1 ChangeOfNameFK, 2 Filename, 3 FileSize, 4 MimeType, 5 Notes, 6 AttachmentType\n" +
            "" + id.ToString(CultureInfo.InvariantCulture);
      }

      public static string RowNext(int id, string search = "")
      {
         return "EXEC dbo." + SysDataSP + 
            " 0, " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-77") + ", " +
            ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-77") + ", " +
            "" + Utils.valNull(search) + ", " +
            "3, -- @IndexID = 0 EntryID, 1 ChangeOfNameFK, 2 Filename, 3 FileSize, 4 MimeType, 5 Notes, 6 AttachmentType\n" +
            "" + id.ToString(CultureInfo.InvariantCulture);
      }
   }
}
