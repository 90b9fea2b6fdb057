using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in EquipmentAttachment.cs
    [Table("tbEquipmentAttachment", Schema = "dbo")]
    #endif
    public partial class EquipmentAttachment
    {
        private static string _sysDataSP = System.Configuration.ConfigurationManager.AppSettings["DB_SP_DataGeneric"].ToString();
        private Equipment _equipmentEquipmentFK;
        private EquipmentAttachmentType _equipmentAttachmentTypeAttachmentType;

        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #region Parameters

        [Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
        public int EntryID { get; set; }
        
        [Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[ForeignKey("EquipmentEquipmentFK")]
		[Display(Name = "Equipment")]
        public int EquipmentFK { get; set; }
        
        [Required]
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Display(Name = "Filename")]
        public string Filename { get; set; }
        
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "File Size")]
        public Nullable<int> FileSize { get; set; }
        
		[MaxLength(150)]
		[Display(Name = "Mime Type")]
        public string MimeType { get; set; }
        
		[MaxLength(150)]
		[Display(Name = "Notes")]
        public string Notes { get; set; }
        
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Attachment Type")]
        public Nullable<int> AttachmentType { get; set; }
        
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
        public Nullable<int> CreatedBy { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]        [DataType(DataType.Date)]
		[Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }
        
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy { get; set; }
        
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		[Display(Name = "Updated On")]        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }
        
        [Required]
		[Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
        public long SysRowVersion { get; set; }
        
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        
		public string Base64Data { get; set; }
		#endregion

    public string _ModelName
    {
        get { return "Equipment Attachment"; }
    }

    public string _TableName
    {
        get { return "tbEquipmentAttachment"; }
    }
    
    public string _SelectSQL
    {
        get { return "SELECT * FROM vwEquipmentAttachment WHERE"; }
    }

        #region Conversion Methods
        public override String ToString()
        {
            return this.ToStringUrlParameters(false)
                        .Replace("{", "")
                        .Replace("}", "")
                        .Replace("\",", "");
        }
        public String ToStringJson(Boolean withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                        .Replace("\"1\",", "true,")
                        .Replace("\"0\",", "false,")
                        .Replace("null", "undefined");
        }
        public String ToStringUrlParameters(Boolean withParents = false)
        {
            return "{" +
                 "entryID : " + (EntryID < 1 ? "undefined," : "\"" + EntryID.ToString() + "\",") +
                 (EquipmentFK >= 1
                                        ? (withParents == false
                                                ? "equipmentFK : \"" + EquipmentFK.ToString() + "\","
                                                : "equipmentFK : " + EquipmentEquipmentFK.ToStringUrlParameters(withParents) + ",")
                                        : "") +
                 "filename : " + (String.IsNullOrEmpty(Filename) ? "undefined," : "\"" + Filename + "\",") +
                 "fileSize : " + (FileSize == null ? "undefined," : "\"" + FileSize.ToString() + "\",") +
                 "mimeType : " + (String.IsNullOrEmpty(MimeType) ? "undefined," : "\"" + MimeType + "\",") +
                 "notes : " + (String.IsNullOrEmpty(Notes) ? "null," : "\"" + Notes + "\",") +
                 (AttachmentType == null ? "" : (withParents == false
                                        ? "attachmentType : \"" + AttachmentType.ToString() + "\","
                                        : "attachmentType : " + EquipmentAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + ",")) +
                 "createdBy : " + (CreatedBy == null ? "undefined," : "\"" + CreatedBy.ToString() + "\",") +
                 "createdOn : " + (CreatedOn == null ? "undefined," : "\"" + CreatedOn.ToString() + "\",") +
                 "updatedBy : " + (UpdatedBy == null ? "undefined," : "\"" + UpdatedBy.ToString() + "\",") +
                 "updatedOn : " + (UpdatedOn == null ? "undefined," : "\"" + UpdatedOn.ToString() + "\",") +
                 "isDeleted : " + IsDeleted.ToString() + "," +
                 "sysRowVersion : \"" + SysRowVersion.ToString() + "\"," +
                 "sysRef : " + (String.IsNullOrEmpty(SysRef) ? "undefined," : "\"" + SysRef + "\",") +
                 "}";
        }
        #if REPEAT // built in EquipmentAttachment.cs
        public String ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\",", "");
        }
        #endif
        #endregion

        #region Foreign Key Objects
        
        [InverseProperty("EquipmentAttachmentEquipmentFKs")]
        [ForeignKey("EquipmentFK")]
        public virtual Equipment EquipmentEquipmentFK
        {
            get
            {
                if (this.EquipmentFK < 1)
                    return null;
                if (_equipmentEquipmentFK == null)
                    _equipmentEquipmentFK = DTO.Equipment_X("SELECT * FROM tbEquipment WHERE EntryID = " + this.EquipmentFK.ToString()).FirstOrDefault();
                return _equipmentEquipmentFK;
            }
        }
        
        [ForeignKey("AttachmentType")]
        [InverseProperty("EquipmentAttachmentAttachmentTypes")]
        public virtual EquipmentAttachmentType EquipmentAttachmentTypeAttachmentType
        {
            get
            {
                if (!this.AttachmentType.HasValue)
                    return null;
                if (_equipmentAttachmentTypeAttachmentType == null)
                    _equipmentAttachmentTypeAttachmentType = DTO.EquipmentAttachmentType_X("SELECT * FROM tbEquipmentAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault();
                return _equipmentAttachmentTypeAttachmentType;
            }
        }
        
        #endregion

        #region Select Methods
        public static String ALL(String search = "", Int32 pageNo = 1, Int32 pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                " @instruction = 'SEL-TABLE'," +
                "@tableSchemaName = '', " +
                "@tableName = 'vwEquipmentAttachment', " +
                "@filter = '@row_id, EntryID', " +
                "@search = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " +
                "@userID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
                "@whereClause = " + MyCode.Utils.valNull(search) + ", " +
                "@sortClause = 'ORDER BY EntryID', " +
                "@pageNo = '" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', " +
                "@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowFirst(Int32 id, String search = "")
        {
            return "EXEC " + SysDataSP +
                " @instruction = 'SEL-TABLE'," +
                "@tableSchemaName = '', " +
                "@tableName = 'vwEquipmentAttachment', " +
                "@filter = '', " +
                "@search = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " +
                "@userID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
                "@whereClause = " + MyCode.Utils.valNull(search) + ", " +
                "@sortClause = 'ORDER BY EntryID ASC, ', " +
                "@pageNo = 1, " +
                "@pageSize = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowLast(Int32 id, String search = "")
        {
            return "EXEC " + SysDataSP +
                " @instruction = 'SEL-TABLE'," +
                "@tableSchemaName = '', " +
                "@tableName = 'vwEquipmentAttachment', " +
                "@filter = '', " +
                "@search = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " +
                "@userID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
                "@whereClause = " + MyCode.Utils.valNull(search) + ", " +
                "@sortClause = 'ORDER BY EntryID DESC'," +
                "@pageNo = 1," +
                "@pageSize = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowPrevious(Int32 id, String search = "")
        {
            return "EXEC " + SysDataSP +
                " @instruction = 'SEL-ROW-PREV'," +
                "@tableSchemaName = ''," +
                "@tableName = 'vwEquipmentAttachment', " +
                "@filter = '', " +
                "@search = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " +
                "@userID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
                "@whereClause = " + MyCode.Utils.valNull(search) + ", " +
                "@sortClause = 'ORDER BY EntryID',  " +
                "@rowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static String RowNext(Int32 id, String search = "")
        {
            return "EXEC " + SysDataSP +
                " @instruction = 'SEL-ROW-NEXT', " +
                "@tableSchemaName = '', " +
                "@tableName = 'vwEquipmentAttachment', " +
                "@filter = '', " +
                "@search = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " +
                "@userID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
                "@whereClause = " + MyCode.Utils.valNull(search) + ", " +
                "@sortClause = 'ORDER BY EntryID', " + 
                "@rowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EquipmentAttachment_Search
    {
        #region Properties
        private String _sysDataSP = System.Configuration.ConfigurationManager.AppSettings["DB_SP_DataGeneric"].ToString();

        public String SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }
        
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EquipmentFK")]
        public Nullable<int> EquipmentFK_1 { get; set; }
        
		[MaxLength(250)]
		[Display(Name = "Filename")]
        public string Filename_1 { get; set; }
        
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
        public Nullable<int> FileSize_1 { get; set; }
        
		[MaxLength(150)]
		[Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }
        
		[MaxLength(150)]
		[Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
        public Nullable<int> AttachmentType_1 { get; set; }
        
        [GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName="EquipmentFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EquipmentFK")]
        public Nullable<int> EquipmentFK_2 { get; set; }
        
		[MaxLength(250)]
		[Display(Name = "Filename")]
        public string Filename_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName="FileSize_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "FileSize")]
        public Nullable<int> FileSize_2 { get; set; }
        
		[MaxLength(150)]
		[Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }
        
		[MaxLength(150)]
		[Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        
        [GenericCompare(CompareToPropertyName="AttachmentType_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "AttachmentType")]
        public Nullable<int> AttachmentType_2 { get; set; }
        
		#endregion

       #region Methods
        #if REPEAT // built in EquipmentAttachment_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP +
                   " @instruction = 'SEL-TABLE'," +
                   "@tableName = 'vwEquipmentAttachment', " +
                   "@filter = '@row_id, EntryID', " +
                   "@search = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " +
                   "@userID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +
                   (!EntryID_1.HasValue ? "" : "', @iEntryFK = '" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                   (!EntryID_2.HasValue ? "" : "', @iEntryID = '" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                   (!EquipmentFK_1.HasValue ? "" : "', @iEquipmentFK = '" + MyCode.Utils.valNull(EquipmentFK_1.ToString(), true)) +
                   (!EquipmentFK_2.HasValue ? "" : "', @iEquipmentFK = '" + MyCode.Utils.valNull(EquipmentFK_2.ToString(), true)) +
                   (Filename_1 == null ? "" : "', @iFilename = '" + MyCode.Utils.ReplaceQuote(Filename_1)) +
                   (!FileSize_1.HasValue ? "" : "', @iFileSize = '" + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
                   (!FileSize_2.HasValue ? "" : "', @iFileSize = '" + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
                   (MimeType_1 == null ? "" : "', @iMimeType = '" + MyCode.Utils.ReplaceQuote(MimeType_1)) +
                   (Notes_1 == null ? "" : "', @iNotes = '" + MyCode.Utils.ReplaceQuote(Notes_1)) +
                   (!AttachmentType_1.HasValue ? "" : "', @iAttachmentType = '" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
                   (!AttachmentType_2.HasValue ? "" : "', @iAttachmentType = '" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) + "'";
        }
        #endif
        #endregion
    }
}
