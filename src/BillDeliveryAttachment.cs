using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbBillDeliveryAttachment", Schema = "dbo")]
    public partial class BillDeliveryAttachment
    {

        //Fields
        private int _EntryID;
        private int _BillDeliveryFK;
        private string _Filename;
        private int? _FileSize;
        private string _MimeType;
        private string _Notes;
        private int? _AttachmentType;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private static string _SysDataSP;
        //Model
        public string _ModelName => "BillDeliveryAttachment";
        public string _TableName => "tbBillDeliveryAttachment";
        public string _SelectSQL => "select tbBillDeliveryAttachment.EntryID,tbBillDeliveryAttachment.BillDeliveryFK,tbBillDeliveryAttachment.Filename,tbBillDeliveryAttachment.FileSize,tbBillDeliveryAttachment.MimeType,tbBillDeliveryAttachment.Notes,tbBillDeliveryAttachment.AttachmentType,tbBillDeliveryAttachment.CreatedBy,tbBillDeliveryAttachment.CreatedOn,tbBillDeliveryAttachment.UpdatedBy,tbBillDeliveryAttachment.UpdatedOn,tbBillDeliveryAttachment.IsDeleted,tbBillDeliveryAttachment.SysRowVersion,tbBillDeliveryAttachment.SysRef from dbo.tbBillDeliveryAttachment ";

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("=", "\":\"").Replace(", ", "\",\"").Replace("null", "~~");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" 
            + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")   
            + (BillDeliveryFK < 1 ? "" : withParents ? "BillDeliveryBillDeliveryFK={" + BillDeliveryBillDeliveryFK.ToStringUrlParameters(withParents) + "}, " : "BillDeliveryFK=" + BillDeliveryFK + "&")   
            + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")   
            + (FileSize == null ? "" : "FileSize=" + FileSize + "&")   
            + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")   
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")   
            + (AttachmentType == null ? "" : withParents ? "BillDeliveryAttachmentTypeAttachmentType={" + BillDeliveryAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}, " : "AttachmentType=" + AttachmentType + "&")   
            + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")   
            + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&")   
            + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")   
            + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&")   
            + "IsDeleted=" + IsDeleted + "&"   
            + "SysRowVersion=" + SysRowVersion + "&"   
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")  
            ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("&", "");
        }

        #region Model


        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        [Key]
        public int EntryID { get { return _EntryID; } set { _EntryID = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        public int BillDeliveryFK { get { return _BillDeliveryFK; } set { _BillDeliveryFK = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        [StringLength(250)]
        public string Filename { get { return _Filename; } set { _Filename = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        public int? FileSize { get { return _FileSize; } set { _FileSize = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        [StringLength(100)]
        public string MimeType { get { return _MimeType; } set { _MimeType = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        [StringLength(1000)]
        public string Notes { get { return _Notes; } set { _Notes = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        public int? AttachmentType { get { return _AttachmentType; } set { _AttachmentType = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        [ConcurrencyCheck]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value;  } } 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        [StringLength(4000)]
        public string SysRef { get { return _SysRef; } set { _SysRef = value;  } } 
        #endif


        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        [ForeignKey("BillDeliveryFK"), InverseProperty("BillDeliveryAttachmentBillDeliveryFKs")]
        public virtual BillDelivery BillDeliveryBillDeliveryFK
        {
            get
            {
                return BillDeliveryFK >= 1 ? _BillDeliveryBillDeliveryFK ?? (_BillDeliveryBillDeliveryFK = DTO.BillDelivery_X("SELECT * FROM tbBillDelivery WHERE EntryID=" + BillDeliveryFK.ToString()).FirstOrDefault()) : null;
            }
        } private BillDelivery _BillDeliveryBillDeliveryFK; 
        #endif

        #if REPEAT // built in BillDeliveryAttachment_ModelWithoutView.cs
        [ForeignKey("AttachmentType"), InverseProperty("BillDeliveryAttachmentAttachmentTypes")]
        public virtual BillDeliveryAttachmentType BillDeliveryAttachmentTypeAttachmentType
        {
            get
            {
                return AttachmentType != null ? _BillDeliveryAttachmentTypeAttachmentType ?? (_BillDeliveryAttachmentTypeAttachmentType = DTO.BillDeliveryAttachmentType_X("SELECT * FROM tbBillDeliveryAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault()) : null;
            }
        } private BillDeliveryAttachmentType _BillDeliveryAttachmentTypeAttachmentType; 
        #endif





        #endregion Model

        #region Tasks


        //Simple: Only This Table
        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachment_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search) + ""
                + ", @GetTotalsOnly=0"
                + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ""
;
        }

        public static string RowFirst(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachment_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search) + ""
                + ", @GetRowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ""
;
        }

        public static string RowLast(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachment_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search) + ""
                + ", @GetRowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ""
;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachment_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search) + ""
                + ", @GetRowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ""
;
        }

        public static string RowNext(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachment_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search) + ""
                + ", @GetRowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ""
;
        }
        #endregion Sql


    }
}
