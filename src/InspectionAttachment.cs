using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in InspectionAttachment.Mapped.cs
    [Table(@"tbInspectionAttachment", Schema = "dbo")]
    #endif
    public partial class InspectionAttachment
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _InspectionFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private static string _StaticModelName = @"InspectionAttachment";


        #region Model Structure

        #if REPEAT // built in InspectionAttachment.Mapped.cs
        public string _ModelName { get { return @"InspectionAttachment"; } }
        public string _TableName { get { return @"tbInspectionAttachment"; } }
        public string _SelectSQL { get { return @"SELECT EntryID,InspectionFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion FROM dbo.tbInspectionAttachment "; } }
        #endif

        #if REPEAT // built in InspectionAttachment.Mapped.cs
        public override string ToString() { return this.ToStringUrlParameters(false).Replace(@"'",@"`").Replace(@"&",@""+@";").Replace(@"= NULL",@""); }
        public string ToStringJson(bool withParents=true) { return this.ToStringUrlParameters(withParents).Replace(@"'",@"`").Replace(@"&",@""+@";").Replace(@"= NULL",@"IS NULL").Replace(@":[SPACE]-1,",@":null,").Replace(@"&",@", ").Replace(@"=",@":"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "EntryID="+(EntryID<1?@"null":@""+EntryID.ToString()+@"")+(InspectionFK<1? "":(withParents?(@"&InspectionFK="+InspectionInspectionFK.ToStringUrlParameters(withParents)+@""):(@"&InspectionFK="+InspectionFK.ToString()+@"")))+"&Filename="+(String.IsNullOrEmpty(Filename)?@"null":@""+Filename+@"")+"&FileSize="+((FileSize == null) ?@"null":@""+FileSize.ToString()+@"")+"&MimeType="+(String.IsNullOrEmpty(MimeType)?@"null":@""+MimeType+@"")+"&Notes="+(String.IsNullOrEmpty(Notes)?@"null":@""+Notes+@"")+(AttachmentType==null?"":(withParents?(@"&AttachmentType="+InspectionAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+@""):(@"&AttachmentType="+AttachmentType.ToString()+@"")))+"&CreatedBy="+((CreatedBy == null) ?@"null":@""+CreatedBy.ToString()+@"")+"&CreatedOn="+((CreatedOn == null) ?@"null":@""+CreatedOn.ToString()+@"")+"&UpdatedBy="+((UpdatedBy == null) ?@"null":@""+UpdatedBy.ToString()+@"")+"&UpdatedOn="+((UpdatedOn == null) ?@"null":@""+UpdatedOn.ToString()+@"")+"&IsDeleted="+IsDeleted+"&SysRowVersion="+SysRowVersion+"&SysRef="+(String.IsNullOrEmpty(SysRef)?@"null":@""+SysRef+@"")+"";
        }
        #endif

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(@"=null&",@"").Replace(@"&",@"").Replace(@"=",@"");
        }



        [InverseProperty(@"InspectionAttachmentInspectionFKs")]
        [ForeignKey(@"InspectionFK")]
        public virtual Inspection InspectionInspectionFK
        {
            get
            {
                if (InspectionFK >= 1)
                    return _InspectionInspectionFK ?? (_InspectionInspectionFK = DTO.Inspection_X(@"SELECT * FROM tbInspection WHERE EntryID=" + InspectionFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        private Inspection _InspectionInspectionFK;

        [ForeignKey(@"AttachmentType")]
        [InverseProperty(@"InspectionAttachmentAttachmentTypes")]
        public virtual InspectionAttachmentType InspectionAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType != null)
                    return _InspectionAttachmentTypeAttachmentType ?? (_InspectionAttachmentTypeAttachmentType = DTO.InspectionAttachmentType_X(@"SELECT * FROM tbInspectionAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        private InspectionAttachmentType _InspectionAttachmentTypeAttachmentType;

        #endregion




        #region js References

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @ModelName=" + Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @", @RowsPerPage=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @ModelName=" + Utils.valNull(search) + @", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @ModelName=" + Utils.valNull(search) + @", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @ModelName=" + Utils.valNull(search) + @", @RowPreviousFK=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @ModelName=" + Utils.valNull(search) + @", @RowNextFK=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        public int Id { get; set; }
    }



    public partial class InspectionAttachment_Search
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _InspectionFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _InspectionFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_2;


        #region Model Structure

        private string _ModelName = @"InspectionAttachment";

        #endregion




        #region Search

        #if REPEAT // built in InspectionAttachment_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? @", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? @", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "") + (InspectionFK_1.HasValue ? @", @InspectionFK_1=" + Utils.valNull(this.InspectionFK_1.ToString(), true) : "") + (InspectionFK_2.HasValue ? @", @InspectionFK_2=" + Utils.valNull(this.InspectionFK_2.ToString(), true) : "") + (this.Filename_1 != null ? @", @Filename_1=" + Utils.valNull(this.Filename_1, false) : "") + (FileSize_1.HasValue ? @", @FileSize_1=" + Utils.valNull(this.FileSize_1.ToString(), true) : "") + (FileSize_2.HasValue ? @", @FileSize_2=" + Utils.valNull(this.FileSize_2.ToString(), true) : "") + (this.MimeType_1 != null ? @", @MimeType_1=" + Utils.valNull(this.MimeType_1, false) : "") + (this.Notes_1 != null ? @", @Notes_1=" + Utils.valNull(this.Notes_1, false) : "") + (AttachmentType_1.HasValue ? @", @AttachmentType_1=" + Utils.valNull(this.AttachmentType_1.ToString(), true) : "") + (AttachmentType_2.HasValue ? @", @AttachmentType_2=" + Utils.valNull(this.AttachmentType_2.ToString(), true) : "");
        }
        #endif

        #endregion

    }
}
