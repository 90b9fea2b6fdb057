using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    
    
    /// <summary>
    /// Entity class for 'PropertyOwnershipChangeAttachment'
    /// </summary>
    #if REPEAT // built in PropertyOwnershipChangeAttachment.Text.cs
    [Table("tbPropertyOwnershipChangeAttachment", Schema="dbo")]
    #endif
    public partial class PropertyOwnershipChangeAttachment
    {
        private PropertyOwnershipChange _PropertyOwnershipChangePropertyOwnershipChangeFK;
        private PropertyOwnershipChangeAttachmentType _PropertyOwnershipChangeAttachmentTypeAttachmentType;

        /// <summary>
        /// Default constructor
        /// </summary>
        public PropertyOwnershipChangeAttachment()
        {
        }
        
        /// <summary>
        /// COLUMN:EntryID
        /// </summary>
        [Key()]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Id")]
        public int EntryID
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:PropertyOwnershipChangeFK
        /// </summary>
        [Required()]
        [ForeignKey("PropertyOwnershipChangePropertyOwnershipChangeFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Property Ownership Change")]
        public int PropertyOwnershipChangeFK
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:Filename
        /// </summary>
        [Required()]
        [MaxLength(250)]
        [Display(Name="Filename")]
        [DataType(DataType.MultilineText)]
        public string Filename
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:FileSize
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="File Size")]
        public int? FileSize
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:MimeType
        /// </summary>
        [MaxLength(150)]
        [Display(Name="Mime Type")]
        public string MimeType
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:Notes
        /// </summary>
        [MaxLength(50)]
        [Display(Name="Notes")]
        public string Notes
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:AttachmentType
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Attachment Type")]
        public int? AttachmentType
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:CreatedBy
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:CreatedOn
        /// </summary>
        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? CreatedOn
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:UpdatedBy
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:UpdatedOn
        /// </summary>
        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? UpdatedOn
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:IsDeleted
        /// </summary>
        [Required()]
        [Display(Name="Deleted?")]
        public bool IsDeleted
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:SysRowVersion
        /// </summary>
        [Display(Name="Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:SysRef
        /// </summary>
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef
        {
            get;
            set;
        }

        public string Base64Data { get; set; }
        public string _ModelName 
        { 
            get 
            { 
                return "PropertyOwnershipChangeAttachment";
            } 
        }
        
        public string _TableName 
        { 
            get 
            { 
                return "tbPropertyOwnershipChangeAttachment";
            } 
        }
        

        public string _SelectSQL 
        { 
            get 
            { 
                return "select * from tbPropertyOwnershipChangeAttachment where IsDeleted = 0";
            } 
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&begin=", "").Replace("&search=", "").Replace("&", "");
        }

        #if REPEAT // built in PropertyOwnershipChangeAttachment.Text.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&begin=", "").Replace("&search=", "").Replace("&&&&&", "&").Replace("&&&", "&").Replace("?&", "?");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                   (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&") +
                   (PropertyOwnershipChangeFK < 1 ? "" : withParents ? "&PropertyOwnershipChange=" + PropertyOwnershipChangePropertyOwnershipChangeFK.ToStringUrlParameters(withParents) + "&" : "&PropertyOwnershipChangeFK=" + PropertyOwnershipChangeFK.ToString() + "&") +
                   (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "&") +
                   (!FileSize.HasValue ? "" : "&FileSize=" + FileSize.ToString() + "&") +
                   (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "&") +
                   (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "&") +
                   (!AttachmentType.HasValue ? "" : withParents ? "&PropertyOwnershipChangeAttachmentType=" + PropertyOwnershipChangeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "&AttachmentType=" + AttachmentType.ToString() + "&") +
                   (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&") +
                   (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&") +
                   (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") +
                   (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") +
                   "&IsDeleted=" +
                   IsDeleted.ToString() +
                   "&SysRowVersion=" +
                   SysRowVersion.ToString() +
                   "&" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&") +
                   "&";
        }

        /// <summary>
        /// Outputs all properties apart from Children properties e.g. Parents
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", "");
        }

        [InverseProperty("PropertyOwnershipChangeAttachmentPropertyOwnershipChangeFKs")]
        [ForeignKey("PropertyOwnershipChangeFK")]
        public virtual PropertyOwnershipChange PropertyOwnershipChangePropertyOwnershipChangeFK
        {
            get
            {
                if (PropertyOwnershipChangeFK < 1)
                    return null;
                else
                    return _PropertyOwnershipChangePropertyOwnershipChangeFK ??
                        (_PropertyOwnershipChangePropertyOwnershipChangeFK = DTO.PropertyOwnershipChange_X("SELECT * FROM tbPropertyOwnershipChange WHERE EntryID = " + PropertyOwnershipChangeFK.ToString()).FirstOrDefault());
            }
        }
        
        [InverseProperty("PropertyOwnershipChangeAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual PropertyOwnershipChangeAttachmentType PropertyOwnershipChangeAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue)
                    return null;
                else
                    return _PropertyOwnershipChangeAttachmentTypeAttachmentType ??
                        (_PropertyOwnershipChangeAttachmentTypeAttachmentType = DTO.PropertyOwnershipChangeAttachmentType_X("SELECT * FROM tbPropertyOwnershipChangeAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
            }
        }

        private static string stringSysDataSP = "GenericRecordLocking";
        #if REPEAT // built in PropertyOwnershipChangeAttachment.cs
        public static string SysDataSP { private get { return stringSysDataSP; } set { stringSysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + Utils.valNull(search) + ",'ALL'," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "")
        { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + Utils.valNull(search) + ",'RowFirst'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "")
        { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + Utils.valNull(search) + ",'RowLast'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "")
        { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + Utils.valNull(search) + ",'RowPrevious'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "")
        { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + Utils.GetSessionValue(Sessions.SessionID, "") + "'," + Utils.valNull(search) + ",'RowNext'," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
    }

    public partial class PropertyOwnershipChangeAttachment_Search
    {
        /// <summary>
        /// COLUMN:EntryID
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="EntryID")]
        public int? EntryID_1
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:PropertyOwnershipChangeFK
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="PropertyOwnershipChangeFK")]
        public int? PropertyOwnershipChangeFK_1
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:Filename
        /// </summary>
        [MaxLength(250)]
        [Display(Name="Filename")]
        public string Filename_1
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:FileSize
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="FileSize")]
        public int? FileSize_1
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:MimeType
        /// </summary>
        [MaxLength(150)]
        [Display(Name="MimeType")]
        public string MimeType_1
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:Notes
        /// </summary>
        [MaxLength(50)]
        [Display(Name="Notes")]
        public string Notes_1
        {
            get;
            set;
        }
        
        /// <summary>
        /// COLUMN:AttachmentType
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="AttachmentType")]
        public int? AttachmentType_1
        {
            get;
            set;
        }

        /// <summary>
        /// COLUMN:EntryID
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="EntryID")]
        public int? EntryID_2
        {
            get;
            set;
        }
        /// <summary>
        /// COLUMN:PropertyOwnershipChangeFK
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PropertyOwnershipChangeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="PropertyOwnershipChangeFK")]
        public int? PropertyOwnershipChangeFK_2
        {
            get;
            set;
        }
        /// <summary>
        /// COLUMN:Filename
        /// </summary>
        [MaxLength(250)]
        [Display(Name="Filename")]
        public string Filename_2
        {
            get;
            set;
        }
        /// <summary>
        /// COLUMN:FileSize
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="FileSize")]
        public int? FileSize_2
        {
            get;
            set;
        }
        /// <summary>
        /// COLUMN:MimeType
        /// </summary>
        [MaxLength(150)]
        [Display(Name="MimeType")]
        public string MimeType_2
        {
            get;
            set;
        }
        /// <summary>
        /// COLUMN:Notes
        /// </summary>
        [MaxLength(50)]
        [Display(Name="Notes")]
        public string Notes_2
        {
            get;
            set;
        }
        /// <summary>
        /// COLUMN:AttachmentType
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="AttachmentType")]
        public int? AttachmentType_2
        {
            get;
            set;
        }
        
        private string stringSysDataSP = "GenericRecordLocking";
        #if REPEAT // built in PropertyOwnershipChangeAttachment_Search.cs
        public string SysDataSP { private get { return stringSysDataSP; } set { stringSysDataSP = value; } }
        #endif

        public string Search()
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "','" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
                            (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                            (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                            (!PropertyOwnershipChangeFK_1.HasValue ? "" : ",@PropertyOwnershipChangeFK_1=" + Utils.valNull(PropertyOwnershipChangeFK_1.ToString(), true)) +
                            (!PropertyOwnershipChangeFK_2.HasValue ? "" : ",@PropertyOwnershipChangeFK_2=" + Utils.valNull(PropertyOwnershipChangeFK_2.ToString(), true)) +
                            (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1, false)) +
                            (!FileSize_1.HasValue ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
                            (!FileSize_2.HasValue ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
                            (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1, false)) +
                            (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) +
                            (!AttachmentType_1.HasValue ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
                            (!AttachmentType_2.HasValue ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));

        }
    }
}
