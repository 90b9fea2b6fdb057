using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class SupportAttachment_Search
    {
        #if REPEAT // built in SupportAttachment_Search.cs
        public int? EntryID_1 { get; set; }
        public int? SupportFK_1 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? SupportFK_2 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif
        private string strFrom = global::A.OTWB.B(613639);
        #if REPEAT // built in SupportAttachment_Search.cs
        public SupportAttachment_Search() { }
        public string Search()
        {
            return (global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (SupportFK_1 == null ? "" : global::A.OTWB.B(613686) + ErpWeb.Services.MyCode.Utils.valNull(SupportFK_1.ToString(), true)) + (SupportFK_2 == null ? "" : global::A.OTWB.B(613721) + ErpWeb.Services.MyCode.Utils.valNull(SupportFK_2.ToString(), true)) + (Filename_1 == null ? "" : global::A.OTWB.B(24225) + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) + (FileSize_1 == null ? "" : global::A.OTWB.B(24258) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? "" : global::A.OTWB.B(24291) + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : global::A.OTWB.B(24324) + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : global::A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + (AttachmentType_1 == null ? "" : global::A.OTWB.B(24357) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? "" : global::A.OTWB.B(24402) + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)));
        }
        #endif
    }
    [Table("tbSupportAttachmentType", Schema="dbo")]
    public partial class SupportAttachmentType
    {
        public int EntryID { get; set; }
        public string SupportAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        private static string strFrom = global::A.OTWB.B(614055);
        public string _ModelName
        {
            get
            {
                return global::A.OTWB.B(613756);
            }
        }

        public string _TableName
        {
            get
            {
                return global::A.OTWB.B(613799);
            }
        }

        public string _SelectSQL
        {
            get
            {
                return global::A.OTWB.B(613846);
            }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents=false)
        {
            return global::A.OTWB.B(8419) + ((EntryID < 1) ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)) + (string.IsNullOrEmpty(SupportAttachmentTypeName) ? global::A.OTWB.B(613992) : global::A.OTWB.B(613931) + SupportAttachmentTypeName + global::A.OTWB.B(6461)) + global::A.OTWB.B(24846) + IsRequired.ToString() + global::A.OTWB.B(6461) + ((CreatedBy == null) ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) + ((CreatedOn == null) ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) + ((UpdatedBy == null) ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) + ((UpdatedOn == null) ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(24877);
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }
        public virtual async Task<ICollection<SupportAttachment>> SupportAttachmentAttachmentTypes(string sqlFilter = "")
        {
            ErpDb db = new ErpDb();
            Task<ICollection<SupportAttachment>> task = db.Database.SqlQuery<SupportAttachment>(global::A.OTWB.B(614580) + sqlFilter + global::A.OTWB.B(614597) + this.EntryID).ToListAsync().ContinueWith(items => (ICollection<SupportAttachment>)items.Result.Cast<SupportAttachment>().ToList());
            ICollection<SupportAttachment> result = await task;
            ICollection<SupportAttachment> result2 = ((task.Status == TaskStatus.RanToCompletion) ? result : null);
            return result2;
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SupportAttachmentType_Search
    {
        public int? EntryID_1 { get; set; }
        public string SupportAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string SupportAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_2 { get; set; }
        private string strFrom = global::A.OTWB.B(614055);
        public SupportAttachmentType_Search() { }
        public string Search()
        {
            return (global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (SupportAttachmentTypeName_1 == null ? "" : global::A.OTWB.B(614110) + ErpWeb.Services.MyCode.Utils.valNull(SupportAttachmentTypeName_1, false)) + (IsRequired_1 == null ? "" : global::A.OTWB.B(25044) + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
    #if REPEAT // built in SuspensionType.cs
    [Table("tbSuspensionType", Schema="dbo")]
    #endif
    public partial class SuspensionType
    {
        #if REPEAT // built in SuspensionType.cs
        public int EntryID { get; set; }
        public string SuspensionTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public byte? PayDeductionPercent { get; set; }
        public bool IsNokRequired { get; set; }
        #endif
        private static string strFrom = global::A.OTWB.B(614443);
        #if REPEAT // built in SuspensionType.cs
        public string _ModelName
        {
            get
            {
                return global::A.OTWB.B(614177);
            }
        }
        #endif

        #if REPEAT // built in SuspensionType.cs
        public string _TableName
        {
            get
            {
                return global::A.OTWB.B(614206);
            }
        }
        #endif

        #if REPEAT // built in SuspensionType.cs
        public string _SelectSQL
        {
            get
            {
                return global::A.OTWB.B(614239);
            }
        }
        #endif

        #if REPEAT // built in SuspensionType.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }
        public string ToStringUrlParameters(bool withParents=false)
        {
            return global::A.OTWB.B(8419) + ((EntryID < 1) ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)) + (string.IsNullOrEmpty(SuspensionTypeName) ? global::A.OTWB.B(614357) : global::A.OTWB.B(614310) + SuspensionTypeName + global::A.OTWB.B(6461)) + ((CreatedBy == null) ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) + ((CreatedOn == null) ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) + ((UpdatedBy == null) ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) + ((UpdatedOn == null) ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(6461) + ((PayDeductionPercent == null) ? global::A.OTWB.B(404026) : global::A.OTWB.B(403977) + PayDeductionPercent.ToString() + global::A.OTWB.B(6461)) + global::A.OTWB.B(614406) + IsNokRequired.ToString() + global::A.OTWB.B(24877);
        }
        #endif

        #if REPEAT // built in SuspensionType.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }
        public virtual async Task<ICollection<EmployeeSuspended>> EmployeeSuspendedSuspensionTypeFKs(string sqlFilter = "")
        {
            ErpDb db = new ErpDb();
            Task<ICollection<EmployeeSuspended>> task = db.Database.SqlQuery<EmployeeSuspended_virtual>(global::A.OTWB.B(614580) + sqlFilter + global::A.OTWB.B(404540) + this.EntryID).ToListAsync().ContinueWith(items => (ICollection<EmployeeSuspended>)items.Result.Cast<EmployeeSuspended>().ToList());
            ICollection<EmployeeSuspended> result = await task;
            ICollection<EmployeeSuspended> result2 = ((task.Status == TaskStatus.RanToCompletion) ? result : null);
            return result2;
        }
        #endif

        #if REPEAT // built in SuspensionType.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
    public partial class SuspensionType_Search
    {
        #if REPEAT // built in SuspensionType_Search.cs
        public int? EntryID_1 { get; set; }
        public string SuspensionTypeName_1 { get; set; }
        public byte? PayDeductionPercent_1 { get; set; }
        public bool? IsNokRequired_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string SuspensionTypeName_2 { get; set; }
        public byte? PayDeductionPercent_2 { get; set; }
        public bool? IsNokRequired_2 { get; set; }
        #endif
        private string strFrom = global::A.OTWB.B(614443);
        public SuspensionType_Search() { }
        #if REPEAT // built in SuspensionType_Search.cs
        public string Search()
        {
            return (global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1 == null ? "" : global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (SuspensionTypeName_1 == null ? "" : global::A.OTWB.B(614484) + ErpWeb.Services.MyCode.Utils.valNull(SuspensionTypeName_1, false)) + (PayDeductionPercent_1 == null ? "" : global::A.OTWB.B(404455) + ErpWeb.Services.MyCode.Utils.valNull(PayDeductionPercent_1.ToString(), true)) + (PayDeductionPercent_2 == null ? "" : global::A.OTWB.B(404510) + ErpWeb.Services.MyCode.Utils.valNull(PayDeductionPercent_2.ToString(), true)) + (IsNokRequired_1 == null ? "" : global::A.OTWB.B(614537) + ErpWeb.Services.MyCode.Utils.valNull(IsNokRequired_1.ToString(), true)));
        }
        #endif
    }
}
