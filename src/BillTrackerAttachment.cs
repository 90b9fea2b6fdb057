namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.IO;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using Newtonsoft.Json;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Net.NetworkInformation;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services.Models;

    /// <summary>
    /// Table: Bill Tracker Attachments
    /// </summary>
    #if REPEAT // built in BillTrackerAttachment.Mapped.cs
    [Table("tbBillTrackerAttachment", Schema = "dbo")]
    #endif
    public partial class BillTrackerAttachment
    {
        /// <summary>
        /// #
        /// DataType: int
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int pvEntryID;

        /// <summary>
        /// Bill Tracker
        /// DataType: int
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int pvBillTrackerFK;

        /// <summary>
        /// Filename
        /// DataType: string
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvFilename;

        /// <summary>
        /// File size
        /// DataType: int
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvFileSize;

        /// <summary>
        /// Mime type
        /// DataType: string
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvMimeType;

        /// <summary>
        /// Notes
        /// DataType: string
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvNotes;

        /// <summary>
        /// AttachmentType
        /// DataType: int
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvAttachmentType;

        /// <summary>
        /// DataType: int
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvCreatedBy;

        /// <summary>
        /// DataType: DateTime
        /// Default: getdate()
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> pvCreatedOn;

        /// <summary>
        /// DataType: int
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvUpdatedBy;

        /// <summary>
        /// DataType: DateTime
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> pvUpdatedOn;

        /// <summary>
        /// DataType: bool
        /// Default: ((0))
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool pvIsDeleted;

        /// <summary>
        /// DataType: long
        /// Default: 
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long pvSysRowVersion;

        /// <summary>
        /// DataType: string
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvSysRef;

        /// <summary>
        /// DataType: string
        /// Default: null
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvSysRemarks;

        private BillTracker pvBillTrackerBillTrackerFK;

        private BillTrackerAttachmentType pvBillTrackerAttachmentTypeAttachmentType;

        /// <summary>
        /// Constructor
        /// </summary>
        #if REPEAT // built in BillTrackerAttachment.Mapped.cs
        public BillTrackerAttachment()
        {
        }
        #endif
        #region Public Functions
        #if REPEAT // built in BillTrackerAttachment.Mapped.cs
        public string _ModelName { get { return "BillTrackerAttachment"; } }
        public string _TableName { get { return "tbBillTrackerAttachment"; } }
        #endif
        public string _SelectSQL
        {
            get
            {
                return @"SELECT tbBillTrackerAttachment.pvEntryID EntryID, tbBillTrackerAttachment.pvBillTrackerFK BillTrackerFK, tbBillTrackerAttachment.pvFilename Filename, tbBillTrackerAttachment.pvFileSize FileSize, tbBillTrackerAttachment.pvMimeType MimeType,
 tbBillTrackerAttachment.pvNotes Notes, tbBillTrackerAttachment.pvAttachmentType AttachmentType, tbBillTrackerAttachment.pvCreatedBy CreatedBy, tbBillTrackerAttachment.pvCreatedOn CreatedOn, tbBillTrackerAttachment.pvUpdatedBy UpdatedBy,
 tbBillTrackerAttachment.pvUpdatedOn UpdatedOn, tbBillTrackerAttachment.pvIsDeleted IsDeleted, tbBillTrackerAttachment.pvSysRowVersion SysRowVersion, tbBillTrackerAttachment.pvSysRef SysRef, tbBillTrackerAttachment.pvSysRemarks SysRemarks 
 FROM dbo.tbBillTrackerAttachment";
            }
        }
        #if REPEAT // built in BillTrackerAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("&Sortquestn;", "?").Replace("&Sortamp;", "&").Replace("&Sortsemi;", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents: withParents).Replace("&Sortquestn;", "?").Replace("&Sortamp;", "&").Replace("\"", "¨").Replace("&Sortapos;", "'").Replace("&Sortlt;", "Ñ");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                '?'
                + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&")
                + (BillTrackerFK < 1 ? "" : !withParents ? "BillTrackerFK=" + BillTrackerFK.ToString() + "&" : "BillTrackerBillTrackerFK=" + this.BillTrackerBillTrackerFK.ToStringUrlParameters(withParents: withParents) + "&")
                + (String.IsNullOrEmpty(Filename) ? "Filename=&" : "Filename=" + Filename + "&")
                + (FileSize == null ? "FileSize=&" : "FileSize=" + FileSize.ToString() + "&")
                + (String.IsNullOrEmpty(MimeType) ? "MimeType=&" : "MimeType=" + MimeType + "&")
                + (String.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")
                + (AttachmentType == null ? "" : !withParents ? "AttachmentType=" + AttachmentType.ToString() + "&" : "BillTrackerAttachmentTypeAttachmentType=" + this.BillTrackerAttachmentTypeAttachmentType.ToStringUrlParameters(withParents: withParents) + "&")
                + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted="+IsDeleted.ToString()+"&"
                + "SysRowVersion="+SysRowVersion.ToString()+"&"
                + (String.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
                + "&";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("?", "").Replace("&", "").Replace("&", "");
        }
        #endif
        #endregion
        #region Navigational Properties

        /// <summary>
        /// Relationship: link_BillTrackerAttachment_1
        /// PrimaryKey: tbBillTracker.pvEntryID
        /// ForeignKey: tbBillTrackerAttachment.pvBillTrackerFK
        /// </summary>
        [ForeignKey("BillTrackerFK")]
        [InverseProperty("BillTrackerAttachmentBillTrackerFKs")]
        public virtual BillTracker BillTrackerBillTrackerFK
        {
            get
            {
                if (BillTrackerFK >= 1)
                {
                    if (pvBillTrackerBillTrackerFK == null)
                        pvBillTrackerBillTrackerFK = DTO.BillTracker_X("SELECT * FROM dbo.tbBillTracker WHERE pvEntryID=" + BillTrackerFK.ToString()).FirstOrDefault();
                    return pvBillTrackerBillTrackerFK;
                }
                else return null;
            }
        }
        /// <summary>
        /// Relationship: link_BillTrackerAttachment_2
        /// PrimaryKey: tbBillTrackerAttachmentType.pvEntryID
        /// ForeignKey: tbBillTrackerAttachment.pvAttachmentType
        /// </summary>
        [InverseProperty("BillTrackerAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual BillTrackerAttachmentType BillTrackerAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType != null)
                {
                    if (pvBillTrackerAttachmentTypeAttachmentType == null)
                        pvBillTrackerAttachmentTypeAttachmentType = DTO.BillTrackerAttachmentType_X("SELECT * FROM dbo.tbBillTrackerAttachmentType WHERE pvEntryID=" + AttachmentType.ToString()).FirstOrDefault();
                    return pvBillTrackerAttachmentTypeAttachmentType;
                }
                else return null;
            }
        }
        #endregion
        #region Public SP helpers
        #if REPEAT // built in BillTrackerAttachment.Mapped.cs
        public static string SysDataSP { private get; set; } = "p_SysData";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec dbo." + SysDataSP + " @SP=dbo.p_BillTrackerAttachment_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SP=p_BillTrackerAttachment_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SP=p_BillTrackerAttachment_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SP=p_BillTrackerAttachment_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@previousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SP=p_BillTrackerAttachment_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@nextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }

    public partial class BillTrackerAttachment_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvEntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvEntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvBillTrackerFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvBillTrackerFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvFilename_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvFilename_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvFileSize_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvFileSize_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvMimeType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvMimeType_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvNotes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pvNotes_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvAttachmentType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> pvAttachmentType_2;

        #if REPEAT // built in BillTrackerAttachment.Mapped.cs
        public BillTrackerAttachment_Search()
        {
        }
        public string SysDataSP { private get; set; } = "p_SysData";
        public string Search()
        {
            return "exec " + SysDataSP + " @SP=p_BillTrackerAttachment_Search,@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString())) + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString())) + (BillTrackerFK_1 == null ? "" : ",@BillTrackerFK_1=" + Utils.valNull(BillTrackerFK_1.ToString())) + (BillTrackerFK_2 == null ? "" : ",@BillTrackerFK_2=" + Utils.valNull(BillTrackerFK_2.ToString())) + (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1,false)) + (FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString())) + (FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString())) + (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1,false)) + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1,false)) + (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString())) + (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString()));
        }
        #endif
    }
}
