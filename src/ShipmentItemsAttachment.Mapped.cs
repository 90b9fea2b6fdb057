using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbShipmentItemsAttachment", Schema = "dbo")]
    public partial class ShipmentItemsAttachment
    {
        public static string SysDataSP { private get; set; } = "ADMIN_SystemData";

        public ShipmentItemsAttachment()
        {

        }

        #region Primitive Properties

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key()]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required()]
        [ForeignKey("ShipmentItemsShipmentItemsFK")]
        [Display(Name = "Shipment Items")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ShipmentItemsFK { get; set; }

        [Required()]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        #endregion

        #region Meta
        public string _ModelName => "ShipmentItemsAttachment";
        public string _TableName => "tbShipmentItemsAttachment";

        public string _SelectSQL => @"Select * From ShipmentItemsAttachment_X({0},{1},'{2}','{3}','{4}','{5}','{6}')";
        #pragma warning disable CA1305 // Specify IFormatProvider
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("=", " = ").Replace("&", ", ").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", " = ").Replace("&", ", ").Replace("'null'", "null").Replace("'{", "{").Replace("}'", "}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                $"{(EntryID < 1 ? "EntryID=null" : $"EntryID={EntryID.ToString()}&")}" +
                $"{(ShipmentItemsFK < 1 ? "" : withParents ? "ShipmentItemsShipmentItemsFK='{" + ShipmentItemsShipmentItemsFK.ToStringUrlParameters(withParents) + "}'" : $"ShipmentItemsFK={ShipmentItemsFK.ToString()}&")}" +
                $"{(string.IsNullOrEmpty(Filename) ? "Filename=null" : $"Filename={Filename}&")}" +
                $"{(!FileSize.HasValue ? "FileSize=null" : $"FileSize={FileSize.ToString()}&")}" +
                $"{(string.IsNullOrEmpty(MimeType) ? "MimeType=null" : $"MimeType={MimeType}&")}" +
                $"{(string.IsNullOrEmpty(Notes) ? "Notes=null" : $"Notes={Notes}&")}" +
                $"{(!AttachmentType.HasValue ? "" : withParents ? "ShipmentItemsAttachmentTypeAttachmentType='{" + ShipmentItemsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}'" : $"AttachmentType={AttachmentType.ToString()}&")}" +
                $"{(!CreatedBy.HasValue ? "CreatedBy=null" : $"CreatedBy={CreatedBy.ToString()}&")}" +
                $"{(!CreatedOn.HasValue ? "CreatedOn=null" : $"CreatedOn={CreatedOn.ToString()}&")}" +
                $"{(!UpdatedBy.HasValue ? "UpdatedBy=null" : $"UpdatedBy={UpdatedBy.ToString()}&")}" +
                $"{(!UpdatedOn.HasValue ? "UpdatedOn=null" : $"UpdatedOn={UpdatedOn.ToString()}&")}" +
                $"IsDeleted={IsDeleted.ToString()}" +
                $"SysRowVersion={SysRowVersion.ToString()}&" +
                $"{(string.IsNullOrEmpty(SysRef) ? "SysRef=null" : $"SysRef={SysRef}&")}" +
                "&"
                ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        #pragma warning restore CA1305 // Specify IFormatProvider

        #endregion

        #region Relationships

        [ForeignKey("ShipmentItemsFK")]
        [InverseProperty("ShipmentItemsAttachmentShipmentItemsFKs")]
        public virtual ShipmentItems ShipmentItemsShipmentItemsFK
        {
            get
            {
                return ShipmentItemsFK < 1 ? null :
                   _ShipmentItemsShipmentItemsFK ??
                   (_ShipmentItemsShipmentItemsFK = DTO.ShipmentItems_X("SELECT * FROM tbShipmentItems WHERE EntryID=" + ShipmentItemsFK.ToString()).FirstOrDefault());
            }
        }
        private ShipmentItems _ShipmentItemsShipmentItemsFK;
        #endregion
        #region Relationships

        [ForeignKey("AttachmentType")]
        [InverseProperty("ShipmentItemsAttachmentAttachmentTypes")]
        public virtual ShipmentItemsAttachmentType ShipmentItemsAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType.HasValue ?
                   _ShipmentItemsAttachmentTypeAttachmentType ??
                   (_ShipmentItemsAttachmentTypeAttachmentType = DTO.ShipmentItemsAttachmentType_X("SELECT * FROM tbShipmentItemsAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()) : null;
            }
        }
        private ShipmentItemsAttachmentType _ShipmentItemsAttachmentTypeAttachmentType;
        #endregion

        #region STATIC Database Functions
        #if REPEAT // built in ShipmentItemsAttachment.cs
        public static string ALL(String search = "", int pageNo = 1, int pageSize = 25)
                => $"EXEC {SysDataSP} 'SQL_SELECT_MODELNAME_ALL', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(search)} ,'{pageNo.ToString(CultureInfo.InvariantCulture)}' ,'{pageSize.ToString(CultureInfo.InvariantCulture)}'";
        #endif

        #if REPEAT // built in ShipmentItemsAttachment.cs
        public static string RowFirst(int id, String search = "")
            => $"EXEC {SysDataSP} 'SQL_SELECT_MODELNAME_ROW_FIRST_WHERE', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(search)} ,{id.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #if REPEAT // built in ShipmentItemsAttachment.cs
        public static string RowLast(int id, String search = "")
            => $"EXEC {SysDataSP} 'SQL_SELECT_MODELNAME_ROW_LAST_WHERE', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(search)} ,{id.ToString(CultureInfo.InvariantCulture)}";
        #endif

        #if REPEAT // built in ShipmentItemsAttachment.cs
        public static string RowPrevious(int id, String search = "")
            => $"EXEC {SysDataSP} 'SQL_SELECT_MODELNAME_ROW_PREVIOUS', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(search)} ,'{id.ToString(CultureInfo.InvariantCulture)}'";
        #endif

        #if REPEAT // built in ShipmentItemsAttachment.cs
        public static string RowNext(int id, String search = "")
            => $"EXEC {SysDataSP} 'SQL_SELECT_MODELNAME_ROW_NEXT', {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, '{MyCode.Utils.GetSessionValue(Sessions.SessionID)}', {MyCode.Utils.valNull(search)} ,'{id.ToString(CultureInfo.InvariantCulture)}'";
        #endif
        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ShipmentItemsAttachment_Search
    {


        #region Primitive Search Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        [Display(Name = "ShipmentItemsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ShipmentItemsFK_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }
        [Display(Name = "ShipmentItemsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ShipmentItemsFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> ShipmentItemsFK_2 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> AttachmentType_2 { get; set; }
        #endregion

        public string SysDataSP { private get; set; } = "ADMIN_SystemData";
        #pragma warning disable CA1305 // Specify IFormatProvider
        #if REPEAT // built in ShipmentItemsAttachment_Search.cs
        public string Search()
        {
           return $"EXEC {SysDataSP} 'SQL_SELECT_SearchModelName', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'" +
                (EntryID_1.HasValue ? $" AND EntryID>={ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}" : "") +
                $"{(!EntryID_2.HasValue ? "" : $" AND EntryID<={ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}")}" +
                $"{(!ShipmentItemsFK_1.HasValue ? "" : $" AND ShipmentItemsFK>={ErpWeb.Services.MyCode.Utils.valNull(ShipmentItemsFK_1.ToString(), true)}")}" +
                $"{(!ShipmentItemsFK_2.HasValue ? "" : $" AND ShipmentItemsFK<={ErpWeb.Services.MyCode.Utils.valNull(ShipmentItemsFK_2.ToString(), true)}")}" +
                $"{(Filename_1 == null ? "" : $" AND Filename>={ErpWeb.Services.MyCode.Utils.valNull(Filename_1,false)}")}" +
                $"{(!FileSize_1.HasValue ? "" : $" AND FileSize>={ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)}")}" +
                $"{(!FileSize_2.HasValue ? "" : $" AND FileSize<={ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)}")}" +
                $"{(MimeType_1 == null ? "" : $" AND MimeType>={ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)}")}" +
                $"{(Notes_1 == null ? "" : $" AND Notes>={ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)}")}" +
                $"{(!AttachmentType_1.HasValue ? "" : $" AND AttachmentType>={ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)}")}" +
                $"{(!AttachmentType_2.HasValue ? "" : $" AND AttachmentType<={ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)}")}"
                ;
        }
        #endif
        #pragma warning restore CA1305 // Specify IFormatProvider
    }
}
