using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using Newtonsoft.Json;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SparePartCategoryAttachment_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _sparePartCategoryFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filename_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _fileSize_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _mimeType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _attachmentType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _sparePartCategoryFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _filename_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _fileSize_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _mimeType_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _attachmentType_2;

        private string _sysDataSP2 = ConfigHelper.SpsPrefix;

        public SparePartCategoryAttachment_Search()
        {
        }

#pragma warning disable 1591
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { 
            get => _entryID_1; 
            set => _entryID_1 = value; 
        }

        [Display(Name = "SparePartCategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SparePartCategoryFK_1 { 
            get => _sparePartCategoryFK_1; 
            set => _sparePartCategoryFK_1 = value; 
        }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { 
            get => _filename_1; 
            set => _filename_1 = value; 
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { 
            get => _fileSize_1; 
            set => _fileSize_1 = value; 
        }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { 
            get => _mimeType_1; 
            set => _mimeType_1 = value; 
        }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { 
            get => _notes_1; 
            set => _notes_1 = value; 
        }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { 
            get => _attachmentType_1; 
            set => _attachmentType_1 = value; 
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { 
            get => _entryID_2; 
            set => _entryID_2 = value; 
        }

        [GenericCompare(CompareToPropertyName = "SparePartCategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SparePartCategoryFK")]
        public int? SparePartCategoryFK_2 { 
            get => _sparePartCategoryFK_2; 
            set => _sparePartCategoryFK_2 = value; 
        }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { 
            get => _filename_2; 
            set => _filename_2 = value; 
        }

        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { 
            get => _fileSize_2; 
            set => _fileSize_2 = value; 
        }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { 
            get => _mimeType_2; 
            set => _mimeType_2 = value; 
        }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { 
            get => _notes_2; 
            set => _notes_2 = value; 
        }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { 
            get => _attachmentType_2; 
            set => _attachmentType_2 = value; 
        }
#pragma warning restore 1591

        public string SysDataSP
        {
            set
            {
                _sysDataSP2 = value;
            }
            private get
            {
                return _sysDataSP2;
            }
        }

        #region Search Methods

        #if REPEAT // built in SparePartCategoryAttachment_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + "SparePartCategoryAttachment_all '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'" +
               (!EntryID_1.HasValue ? "" : ", " + Utils.valNull(EntryID_1.ToString(), true)) +
               (!EntryID_2.HasValue ? "" : ", " + Utils.valNull(EntryID_2.ToString(), true)) +
               (!SparePartCategoryFK_1.HasValue ? "" : ", " + Utils.valNull(SparePartCategoryFK_1.ToString(), true)) +
               (!SparePartCategoryFK_2.HasValue ? "" : ", " + Utils.valNull(SparePartCategoryFK_2.ToString(), true)) +
               (Filename_1 == null ? "" : ", " + Utils.valNull(Filename_1, false)) +
               (!FileSize_1.HasValue ? "" : ", " + Utils.valNull(FileSize_1.ToString(), true)) +
               (!FileSize_2.HasValue ? "" : ", " + Utils.valNull(FileSize_2.ToString(), true)) +
               (MimeType_1 == null ? "" : ", " + Utils.valNull(MimeType_1, false)) +
               (Notes_1 == null ? "" : ", " + Utils.valNull(Notes_1, false)) +
               (!AttachmentType_1.HasValue ? "" : ", " + Utils.valNull(AttachmentType_1.ToString(), true)) +
               (!AttachmentType_2.HasValue ? "" : ", " + Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
        #endregion


    }
}
