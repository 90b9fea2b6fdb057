using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
    [Table("tbWhtDeductionAttachment", Schema = "dbo")]
    public partial class WhtDeductionAttachment
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
                
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int              _WhtDeductionFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string              _Filename;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?              _FileSize;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string              _MimeType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string              _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?              _AttachmentType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?              _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?            _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?              _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?            _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool               _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long               _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string              _SysRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string              _SysGroup;


        #region Local Objects for Linq Lazy Loading like Lookup 

        #region FK  _WhtDeductionFK

        private WhtDeduction _EXTENSION_WhtDeductionFK;

        #if REPEAT // built in WhtDeductionAttachment.Mapped.cs
        [ForeignKey("WhtDeductionFK")] 
        [InverseProperty("WhtDeductionAttachmentWhtDeductionFKs")]
        public virtual WhtDeduction WhtDeductionWhtDeductionFK
        {
            get
            {                
                if (WhtDeductionFK >= 1) return _EXTENSION_WhtDeductionFK ?? (_EXTENSION_WhtDeductionFK = DTO.WhtDeduction_X("SELECT * FROM tbWhtDeduction WHERE EntryID=" + WhtDeductionFK.ToString()).FirstOrDefault());
                else return null;
            }
        }
        #endif

        #endregion
        #region FK  _AttachmentType

                private WhtDeductionAttachmentType _EXTENSION_AttachmentType;

        			#if REPEAT // built in WhtDeductionAttachment.Mapped.cs
        			[InverseProperty("WhtDeductionAttachmentAttachmentTypes")] 
                    [ForeignKey("AttachmentType")] 
                    public virtual WhtDeductionAttachmentType WhtDeductionAttachmentTypeAttachmentType
                    {
                        get
                        {
                
                            if (AttachmentType.HasValue)  return _EXTENSION_AttachmentType ?? (_EXTENSION_AttachmentType = DTO.WhtDeductionAttachmentType_X("SELECT * FROM tbWhtDeductionAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
                            else return null;
                        }
                    }
        			#endif




        #endregion


        #endregion 



        #region METHODS ... 

        #region SysData CONFIG...

        #if REPEAT // built in WhtDeductionAttachment.Mapped.cs
        public string _ModelName { get { return "WhtDeductionAttachment"; } }
        public string _TableName { get { return "tbWhtDeductionAttachment"; } }
        public string _SelectSQL { get { return "  sp_WhtDeductionAttachment_Header "; } }
        #endif
        
        #endregion

        #region ToString() and ToStringUrl()

        #if REPEAT // built in WhtDeductionAttachment.Mapped.cs
        public override String ToString()
        {
            return ToStringUrlParameters(false).Replace("\\", "☺").Replace("&", "☻").Replace("?", "");
        }
        #endif

        

        #if REPEAT // built in WhtDeductionAttachment.Mapped.cs
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\\", "☺").Replace("&", "☻").Replace("?", "").Replace("/", "☺☺")
                .Replace(":", "Ǣ").Replace("#", "═");
        }
        #endif



        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return ""
                + "?"
                 + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                 + (WhtDeductionFK < 1 ? "" : withParents ? "WhtDeductionFK" + WhtDeductionWhtDeductionFK.ToStringUrlParameters(withParents) + "&" : "WhtDeductionFK=" + WhtDeductionFK.ToString() + "&")
                 + (String.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
                 + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&")
                 + (String.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
                 + (String.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                 + (!AttachmentType.HasValue ? "" : withParents ? "WhtDeductionAttachmentType" + WhtDeductionAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")
                 + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                 + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                 + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                 + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                 + "IsDeleted=" + IsDeleted.ToString() + "&"
                 + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                 + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                ;
        }
        

        /// <summary>
        /// Creates a parameters for opening the edit page with a selected row
        /// </summary>
        #if REPEAT // built in WhtDeductionAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif
        
        #endregion

        #region Static SysData SP Operations...
        
        private static string _SysDataSP = "tbWhtDeductionAttachment";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }        

        #endregion

        #region Querying - WhtDeductionAttachment Rows via SP

        #if REPEAT // built in WhtDeductionAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ("EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+ ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture));
        }
        #endif


        #if REPEAT // built in WhtDeductionAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
                return ("EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture));
        }
        #endif

        #if REPEAT // built in WhtDeductionAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
                return ("EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture));
        }
        #endif

        #if REPEAT // built in WhtDeductionAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
                return ("EXEC " + SysDataSP+ " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture));
        }
        #endif

        #if REPEAT // built in WhtDeductionAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
                return ("EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(CultureInfo.InvariantCulture));
        }
        #endif

        #endregion


        #endregion 
    }



    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtDeductionAttachment_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?     _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?     _WhtDeductionFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string     _Filename_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?     _FileSize_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string     _MimeType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string     _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?     _AttachmentType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?     _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?     _WhtDeductionFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string     _Filename_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?     _FileSize_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string     _MimeType_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string     _Notes_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?     _AttachmentType_2;


        private string _SysDataSP = "tbWhtDeductionAttachment";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #region METHODS ... 

        
        /// <summary>
        /// Creates SQL Where syntax based on the nullable fields of this model.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + ErpWeb.Services.MyCode.Utils.valNull("1=1"
                        + (EntryID_1.HasValue ?                      " AND EntryID >="                                     + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                        + (EntryID_2.HasValue ?                      " AND EntryID <= "                                    + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                        + (WhtDeductionFK_1.HasValue ?               " AND WhtDeductionFK >= "                             + ErpWeb.Services.MyCode.Utils.valNull(WhtDeductionFK_1.ToString(), true) : "")
                        + (WhtDeductionFK_2.HasValue ?               " AND WhtDeductionFK <= "                             + ErpWeb.Services.MyCode.Utils.valNull(WhtDeductionFK_2.ToString(), true) : "")
                        + (Filename_1 != null ?                      " AND Filename LIKE "                                 + ErpWeb.Services.MyCode.Utils.valNull(Filename_1) : "")
                        + (FileSize_1.HasValue ?                     " AND FileSize >= "                                   + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : "")
                        + (FileSize_2.HasValue ?                     " AND FileSize <= "                                   + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "")
                        + (MimeType_1 != null ?                      " AND MimeType LIKE "                                 + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1) : "")
                        + (Notes_1 != null ?                         " AND Notes LIKE "                                    + ErpWeb.Services.MyCode.Utils.valNull(Notes_1) : "")
                        + (AttachmentType_1.HasValue ?               " AND AttachmentType >= "                             + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "")
                        + (AttachmentType_2.HasValue ?               " AND AttachmentType <= "                             + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : ""))
            ;
        }


        #endregion 

    }
}
