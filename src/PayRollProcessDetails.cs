using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in PayRollProcessDetails.Mapped.cs
    [Table("tbPayRollProcessDetails", Schema = "dbo")]
    #endif
    public partial class PayRollProcessDetails
    {
        #if REPEAT // built in PayRollProcessDetails.Mapped.cs
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public int EntryID { get; set; } = 0;
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public int PayRollProcessFK { get; set; } = 0;
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public int ReviewedBy { get; set; } = 0;
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public DateTime ReviewedOn { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public string Notes { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public bool IsApproved { get; set; } = false;
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? CreatedBy { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public DateTime? CreatedOn { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? UpdatedBy { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public DateTime? UpdatedOn { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public bool IsDeleted { get; set; } = false;
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public long SysRowVersion { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public string SysRef { get; set; }
        #endif

        #if REPEAT // built in PayRollProcessDetails.Mapped.cs
        private static string SysDataSP = @"fPayRollProcessDetails";
        #endif

        #if REPEAT // built in PayRollProcessDetails.Mapped.cs
        public string _ModelName { get { return @"PayRollProcessDetails"; } }
        public string _TableName { get { return @"pPayRollProcessDetails"; } }
        public string _SelectSQL { get { return @"SELECT * FROM vPayRollProcessDetails"; } }
        #endif
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(@"{""" + _ModelName + @""":{", @"{")
                .Replace(@",""_zTableInfo"":""table""", @"")
                .Replace(@"""", "");
        }
        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents).Replace(@"{""" + _ModelName + @""":{", @"{")
                .Replace(@",""_zTableInfo"":""table""", @"")
                .Replace("SysRef", @"_ZRef")
                .Replace(@"""", @"""""")
                .Replace(@"\", @"\\");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"{""" + _ModelName + @""":{"
                + (EntryID < 1 ? "" : ",EntryID:" + @"""" + EntryID.ToString() + @"""")
                + (PayRollProcessFK < 1 ? "" : withParents ? @",_PayRollProcessFK:" + PayRollProcessPayRollProcessFK.ToStringUrlParameters(withParents) + "" : @",_PayRollProcessFK:" + @"""" + PayRollProcessFK.ToString() + "" + @"""")
                + (ReviewedBy < 1 ? "" : withParents ? @",_ReviewedBy:" + UserDataReviewedBy.ToStringUrlParameters(withParents) + "" : @",_ReviewedBy:" + @"""" + ReviewedBy.ToString() + "" + @"""")
                + @",ReviewedOn:" + @"""" + ReviewedOn.ToString() + @""""
                + (string.IsNullOrEmpty(Notes) ? "" : @",Notes:" + @"""" + Notes + @"""")
                + @",IsApproved:" + @"""" + IsApproved.ToString() + @""""
                + (!CreatedBy.HasValue ? "" : @",CreatedBy:" + @"""" + CreatedBy.ToString() + @"""")
                + (!CreatedOn.HasValue ? "" : @",CreatedOn:" + @"""" + CreatedOn.ToString() + @"""")
                + (!UpdatedBy.HasValue ? "" : @",UpdatedBy:" + @"""" + UpdatedBy.ToString() + @"""")
                + (!UpdatedOn.HasValue ? "" : @",UpdatedOn:" + @"""" + UpdatedOn.ToString() + @"""")
                + @",IsDeleted:" + @"""" + IsDeleted.ToString() + @""""
                + @",SysRowVersion:" + @"""" + SysRowVersion.ToString() + @""""
                + (string.IsNullOrEmpty(SysRef) ? "" : @",SysRef:" + @"""" + SysRef + @"""")
                + @",""_zTableInfo"":""table""}}";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(@"{""" + _ModelName + @""":{", "")
                .Replace(@",""_zTableInfo"":""table""}}", "")
                .Replace(@"""", "");
        }

        private PayRollProcess n_PayRollProcessPayRollProcessFK = null;

        #if REPEAT // built in PayRollProcessDetails.Mapped.cs
        [ForeignKey("PayRollProcessFK"), InverseProperty("PayRollProcessDetailsPayRollProcessFKs")]
        public virtual PayRollProcess PayRollProcessPayRollProcessFK
        {
            get
            {
                return PayRollProcessFK < 1 ? null : n_PayRollProcessPayRollProcessFK ?? (n_PayRollProcessPayRollProcessFK = DTO.PayRollProcess_X(@"SELECT * FROM tbPayRollProcess WHERE EntryID = " + PayRollProcessFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        private UserData n_UserDataReviewedBy = null;

        #if REPEAT // built in PayRollProcessDetails.Mapped.cs
        [ForeignKey("ReviewedBy"), InverseProperty("PayRollProcessDetailsReviewedBys")]
        public virtual UserData UserDataReviewedBy
        {
            get
            {
                return ReviewedBy < 1 ? null : n_UserDataReviewedBy ?? (n_UserDataReviewedBy = DTO.UserData_X(@"SELECT * FROM tbUserData WHERE EntryID = " + ReviewedBy.ToString()).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in PayRollProcessDetails.Mapped.cs
        public static string
            ALL(string search="", int pageNo=1, int pageSize=25)
        { return @"select * from " + SysDataSP + @"(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"," + MyCode.Utils.valNull(search) + @"," + pageNo.ToString(CultureInfo.InvariantCulture) + @"," + pageSize.ToString(CultureInfo.InvariantCulture) + ")"; }
        public static string
            RowFirst(int id, string search="")
        { return @"select * from " + SysDataSP + @"(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"," + MyCode.Utils.valNull(search) + @",1," + id.ToString(CultureInfo.InvariantCulture) + ")"; }
        public static string
            RowLast(int id, string search="")
        { return @"select * from " + SysDataSP + @"(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"," + MyCode.Utils.valNull(search) + @",2," + id.ToString(CultureInfo.InvariantCulture) + ")"; }
        public static string
            RowPrevious(int id, string search="")
        { return @"select * from " + SysDataSP + @"(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"," + MyCode.Utils.valNull(search) + @",3," + id.ToString(CultureInfo.InvariantCulture) + ")"; }
        public static string
            RowNext(int id, string search="")
        { return @"select * from " + SysDataSP + @"(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @"," + MyCode.Utils.valNull(search) + @",4," + id.ToString(CultureInfo.InvariantCulture) + ")"; }
        #endif
    }

    public partial class PayRollProcessDetails_Search
    {
        #if REPEAT // built in PayRollProcessDetails_Search.cs
        private string SysDataSP = @"fPayRollProcessDetails";
        #endif

        #if REPEAT // built in PayRollProcessDetails_Search.cs
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? EntryID_1 { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? EntryID_2 { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? PayRollProcessFK_1 { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? PayRollProcessFK_2 { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? ReviewedBy_1 { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public int? ReviewedBy_2 { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public DateTime? ReviewedOn_1 { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public DateTime? ReviewedOn_2 { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public string Notes_1 { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public string Notes_2 { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public bool? IsApproved_1 { get; set; }
        [field: DebuggerBrowsable(DebuggerBrowsableState.Never)] public bool? IsApproved_2 { get; set; }
        #endif

        #if REPEAT // built in PayRollProcessDetails_Search.cs
        public string Search()
        {
            return @"select * from " + SysDataSP + @"(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ") WHERE 1=1 "
                + (!EntryID_1.HasValue ? "" : @"and EntryID >= " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : @"and EntryID <= " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (!PayRollProcessFK_1.HasValue ? "" : @"and PayRollProcessFK >= " + MyCode.Utils.valNull(PayRollProcessFK_1.ToString(), true))
                + (!PayRollProcessFK_2.HasValue ? "" : @"and PayRollProcessFK <= " + MyCode.Utils.valNull(PayRollProcessFK_2.ToString(), true))
                + (!ReviewedBy_1.HasValue ? "" : @"and ReviewedBy >= " + MyCode.Utils.valNull(ReviewedBy_1.ToString(), true))
                + (!ReviewedBy_2.HasValue ? "" : @"and ReviewedBy <= " + MyCode.Utils.valNull(ReviewedBy_2.ToString(), true))
                + (!ReviewedOn_1.HasValue ? "" : @"and ReviewedOn >= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ReviewedOn_1)))
                + (!ReviewedOn_2.HasValue ? "" : @"and ReviewedOn <= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ReviewedOn_2)))
                + (Notes_1 == null ? "" : @"and Notes like '%' + " + MyCode.Utils.valNull(Notes_1, false) + " + '%'")
                + (!IsApproved_1.HasValue ? "" : @"and IsApproved = " + MyCode.Utils.valNull(IsApproved_1.ToString(), true));
        }
        #endif
    }
}
