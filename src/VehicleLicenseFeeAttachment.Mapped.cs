using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[Table("tbVehicleLicenseFeeAttachment", Schema = "dbo")]
	public partial class VehicleLicenseFeeAttachment {

		public VehicleLicenseFeeAttachment() {

		}

		private static string _SysDataSP = "spVehicleLicenseFeeAttachment";
		public static string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "exec " + SysDataSP +
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-99") +
				", @Search=" + Utils.valNull(search) +
				", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "") {
			return "exec " + SysDataSP +
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-99") +
				", @Search=" + Utils.valNull(search) +
				", @FilterRowsAbove=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "") {
			return "exec " + SysDataSP +
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-99") +
				", @Search=" + Utils.valNull(search) +
				", @FilterRowsBelow=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "") {
			return "exec " + SysDataSP +
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-99") +
				", @Search=" + Utils.valNull(search) +
				", @FilterRowsPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "") {
			return "exec " + SysDataSP +
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-99") +
				", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "-99") +
				", @Search=" + Utils.valNull(search) +
				", @FilterRowsNext=" + id.ToString(CultureInfo.InvariantCulture);
		}

		#region Variables
		private int _EntryID;
		private int _VehicleLicenseFeeFK;
		private string _Filename;
		private Nullable<int> _FileSize;
		private string _MimeType;
		private string _Notes;
		private Nullable<int> _AttachmentType;
		private Nullable<int> _CreatedBy;
		private Nullable<DateTime> _CreatedOn;
		private Nullable<int> _UpdatedBy;
		private Nullable<DateTime> _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		private string _SysRef;
		private string _Base64Data;
		#endregion

        #region Properties
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("VehicleLicenseFeeVehicleLicenseFeeFK")]
        [Display(Name = "Vehicle License Fee")]
        public int VehicleLicenseFeeFK {
            get { return _VehicleLicenseFeeFK; }
            set { _VehicleLicenseFeeFK = value; }
        }

        [MaxLength(250)]
        [Required]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        public string Filename {
            get { return _Filename; }
            set { _Filename = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public Nullable<int> FileSize {
            get { return _FileSize; }
            set { _FileSize = value; }
        }

        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType {
            get { return _MimeType; }
            set { _MimeType = value; }
        }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes {
            get { return _Notes; }
            set { _Notes = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public Nullable<int> AttachmentType {
            get { return _AttachmentType; }
            set { _AttachmentType = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Nullable<int> CreatedBy {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public Nullable<DateTime> CreatedOn {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Nullable<int> UpdatedBy {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public Nullable<DateTime> UpdatedOn {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef {
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        public string Base64Data {
            get { return _Base64Data; }
            set { _Base64Data = value; }
        }

        public string _ModelName {
            get {
                return "VehicleLicenseFeeAttachment";
            }
        }

        public string _TableName {
            get {
                return "tbVehicleLicenseFeeAttachment";
            }
        }

        public string _SelectSQL {
            get {
                return "select * from tbVehicleLicenseFeeAttachment where EntryID=";
            }
        }

        #endregion

        #region Foreign Keys
        #if REPEAT // built in VehicleLicenseFeeAttachment.cs
        [ForeignKey("VehicleLicenseFeeFK")]
        [InverseProperty("VehicleLicenseFeeAttachmentVehicleLicenseFeeFKs")]
        public virtual VehicleLicenseFee VehicleLicenseFeeVehicleLicenseFeeFK {
            get {
                if (_VehicleLicenseFeeVehicleLicenseFeeFK == null)
                    _VehicleLicenseFeeVehicleLicenseFeeFK = DTO.VehicleLicenseFee("select * from tbVehicleLicenseFee where EntryID=" + VehicleLicenseFeeFK.ToString()).Result.FirstOrDefault();
                return _VehicleLicenseFeeVehicleLicenseFeeFK;
            }
        }
        #endif
        VehicleLicenseFee _VehicleLicenseFeeVehicleLicenseFeeFK;

        #if REPEAT // built in VehicleLicenseFeeAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("VehicleLicenseFeeAttachmentAttachmentTypes")]
        public virtual VehicleLicenseFeeAttachmentType VehicleLicenseFeeAttachmentTypeAttachmentType {
            get {
                if (_VehicleLicenseFeeAttachmentTypeAttachmentType == null && AttachmentType.HasValue)
                    _VehicleLicenseFeeAttachmentTypeAttachmentType = DTO.VehicleLicenseFeeAttachmentType("select * from tbVehicleLicenseFeeAttachmentType where EntryID=" + AttachmentType.ToString()).Result.FirstOrDefault();
                return _VehicleLicenseFeeAttachmentTypeAttachmentType;
            }
        }
        #endif
        VehicleLicenseFeeAttachmentType _VehicleLicenseFeeAttachmentTypeAttachmentType;

        #endregion

    }
}
