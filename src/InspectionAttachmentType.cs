using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{

    [Table(@"tbInspectionAttachmentType", Schema = "dbo")]
    public partial class InspectionAttachmentType
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _InspectionAttachmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;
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

        private static string _StaticModelName = @"InspectionAttachmentType";


        #region Model Structure

        public string _ModelName { get { return @"InspectionAttachmentType"; } }
        public string _TableName { get { return @"tbInspectionAttachmentType"; } }
        public string _SelectSQL { get { return @"SELECT EntryID,InspectionAttachmentTypeName,IsRequired,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion FROM dbo.tbInspectionAttachmentType "; } }

        public override string ToString() { return this.ToStringUrlParameters(false).Replace(@"'",@"`").Replace(@"&",@""+@";").Replace(@"= NULL",@""); }
        public string ToStringJson(bool withParents=true) { return this.ToStringUrlParameters(withParents).Replace(@"'",@"`").Replace(@"&",@""+@";").Replace(@"= NULL",@"IS NULL").Replace(@":[SPACE]-1,",@":null,").Replace(@"&",@", ").Replace(@"=",@":"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "EntryID="+(EntryID<1?@"null":@""+EntryID.ToString()+@"")+"&InspectionAttachmentTypeName="+(String.IsNullOrEmpty(InspectionAttachmentTypeName)?@"null":@""+InspectionAttachmentTypeName+@"")+"&IsRequired="+IsRequired+"&CreatedBy="+((CreatedBy == null) ?@"null":@""+CreatedBy.ToString()+@"")+"&CreatedOn="+((CreatedOn == null) ?@"null":@""+CreatedOn.ToString()+@"")+"&UpdatedBy="+((UpdatedBy == null) ?@"null":@""+UpdatedBy.ToString()+@"")+"&UpdatedOn="+((UpdatedOn == null) ?@"null":@""+UpdatedOn.ToString()+@"")+"&IsDeleted="+IsDeleted+"&SysRowVersion="+SysRowVersion+"";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(@"=null&",@"").Replace(@"&",@"").Replace(@"=",@"");
        }



        public virtual async Task<ICollection<InspectionAttachment>> InspectionAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return (await DataAccess.Current.ToListAsync<InspectionAttachment>("SELECT * FROM dbo.tbInspectionAttachment WHERE AttachmentType=" + EntryID + (sqlFilter == "" ? "" : " and " + sqlFilter) + ""));

        }

        #endregion




        #region js References

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + @", @ModelName=@""" + Utils.valNull(search) + @""", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @", @RowsPerPage=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + @", @ModelName=@""" + Utils.valNull(search) + @""", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + @", @ModelName=@""" + Utils.valNull(search) + @""", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + @", @ModelName=@""" + Utils.valNull(search) + @""", @RowPreviousFK=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + @", @ModelName=@""" + Utils.valNull(search) + @""", @RowNextFK=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

    }



    public partial class InspectionAttachmentType_Search
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _InspectionAttachmentTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _InspectionAttachmentTypeName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;


        #region Model Structure

        private string _ModelName = @"InspectionAttachmentType";

        #endregion




        #region Search

        public string Search()
        {
            return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1.HasValue ? @", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? @", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.InspectionAttachmentTypeName_1 != null ? @", @InspectionAttachmentTypeName_1=" + Utils.valNull(this.InspectionAttachmentTypeName_1, false) : "") + (IsRequired_1.HasValue ? @", @IsRequired_1=" + Utils.valNull(this.IsRequired_1.ToString(), true) : "");
        }

        #endregion

    }
}
