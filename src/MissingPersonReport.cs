using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbMissingPersonReport", Schema = "dbo")]
    public partial class MissingPersonReport
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _entryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _nonCorporateFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _reportedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _missingDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _missingLocation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _policeReportDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _foundDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _createdBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sysRef;
        private Noncorporate _noncorporateNonCorporateFK;
        private Noncorporate _noncorporateReportedBy;
        private AddressLocation _addressLocationMissingLocation;
        private static string _sysTag = "";

        #region Constructor

        #endregion

        #region Property

        public string _ModelName
        {
            get
            {
                return "[ErpWeb.Services.Models.MissingPersonReport]";
            }
        }

        public string _TableName
        {
            get
            {
                return "[tbMissingPersonReport]";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbMissingPersonReport WITH (NOLOCK)";
            }
        }
        #endregion

        #region Method

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", ",").Replace("=", ":").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ",").Replace("=", ":").Replace("\\", "").Replace("C#", "String").Replace("Nothing", "null");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string[] x = new string[21];
            x[0] = "";
            x[1] = (EntryID >= 1) ? ("&EntryID=" + EntryID.ToString()) : "&EntryID=0";
            x[2] = (NonCorporateFK < 1) ? "" : (withParents ? ("&Noncorporate_MissingPersonReportNonCorporateFKParent='" + NoncorporateNonCorporateFK.ToStringUrlParameters(withParents) + "'") : ("&NonCorporateFK=" + NonCorporateFK.ToString()));
            x[3] = (ReportedBy < 1) ? "" : (withParents ? ("&Noncorporate_MissingPersonReportReportedByParent='" + NoncorporateReportedBy.ToStringUrlParameters(withParents) + "'") : ("&ReportedBy=" + ReportedBy.ToString()));
            x[4] = "&MissingDate='";
            x[5] = MissingDate.ToString();
            x[6] = "'";
            x[7] = (MissingLocation < 1) ? "" : (withParents ? ("&AddressLocation_MissingPersonReportMissingLocationParent='" + AddressLocationMissingLocation.ToStringUrlParameters(withParents) + "'") : ("&MissingLocation=" + MissingLocation.ToString()));
            x[8] = !PoliceReportDate.HasValue ? "" : ("&PoliceReportDate='" + PoliceReportDate.ToString() + "'");
            x[9] = !FoundDate.HasValue ? "" : ("&FoundDate='" + FoundDate.ToString() + "'");
            x[10] = !CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString();
            x[11] = !CreatedOn.HasValue ? "" : "&CreatedOn='" + CreatedOn.ToString() + "'";
            x[12] = !UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString();
            x[13] = !UpdatedOn.HasValue ? "" : "&UpdatedOn='" + UpdatedOn.ToString() + "'";
            x[14] = "&IsDeleted=";
            x[15] = IsDeleted.ToString();
            x[16] = "&SysRowVersion=";
            x[17] = SysRowVersion.ToString();
            x[18] = "";
            x[19] = string.IsNullOrEmpty(SysRef) ? "&SysRef=\"\"" : ("&SysRef='" + SysRef + "'");
            x[20] = "";
            return string.Concat(x);
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("'", "");
        }

        public async virtual Task<ICollection<MissingPersonReportAttachment>> MissingPersonReportAttachmentMissingPersonReportFKs(string sqlFilter = "")
        {
            return await DTO.MissingPersonReportAttachment(new MissingPersonReportAttachment()._SelectSQL + " inner join [tbMissingPersonReport] on [tbMissingPersonReport].[EntryID] = [tbMissingPersonReportAttachment].[MissingPersonReportFK] where [tbMissingPersonReport].[EntryID] = " + EntryID.ToString() + " " + sqlFilter);
        }

        [ForeignKey("NonCorporateFK")]
        [InverseProperty("MissingPersonReportNonCorporateFKs")]
        public virtual Noncorporate NoncorporateNonCorporateFK
        {
            get
            {
                Noncorporate result;
                if (NonCorporateFK >= 1)
                {
                    result = (_noncorporateNonCorporateFK = ((_noncorporateNonCorporateFK != null) ? _noncorporateNonCorporateFK : DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE tbNoncorporate.EntryID=" + NonCorporateFK.ToString()).FirstOrDefault()));
                }
                else
                {
                    result = null;
                }
                return result;
            }
        }

        [InverseProperty("MissingPersonReportReportedBys")]
        [ForeignKey("ReportedBy")]
        public virtual Noncorporate NoncorporateReportedBy
        {
            get
            {
                Noncorporate result;
                if (ReportedBy >= 1)
                {
                    result = (_noncorporateReportedBy = ((_noncorporateReportedBy != null) ? _noncorporateReportedBy : DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE tbNoncorporate.EntryID=" + ReportedBy.ToString()).FirstOrDefault()));
                }
                else
                {
                    result = null;
                }
                return result;
            }
        }

        [InverseProperty("MissingPersonReportMissingLocations")]
        [ForeignKey("MissingLocation")]
        public virtual AddressLocation AddressLocationMissingLocation
        {
            get
            {
                AddressLocation result;
                if (MissingLocation >= 1)
                {
                    result = (_addressLocationMissingLocation = ((_addressLocationMissingLocation != null) ? _addressLocationMissingLocation : DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE tbAddressLocation.EntryID=" + MissingLocation.ToString()).FirstOrDefault()));
                }
                else
                {
                    result = null;
                }
                return result;
            }
        }
        #endregion

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @ModelName='MissingPersonReport'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@searchAllColumns=" + MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='MissingPersonReport'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@searchAllColumns=" + MyCode.Utils.valNull(search) + ",@RowFirstWhere=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='MissingPersonReport'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@searchAllColumns=" + MyCode.Utils.valNull(search) + ",@RowLastWhere=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='MissingPersonReport'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@searchAllColumns=" + MyCode.Utils.valNull(search) + ",@RowPreviousWhere=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='MissingPersonReport'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@searchAllColumns=" + MyCode.Utils.valNull(search) + ",@RowNextWhere=" + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? FoundDate { get; set; }
        public DateTime MissingDate { get; set; }
        public int MissingLocation { get; set; }
        public int NonCorporateFK { get; set; }
        public DateTime? PoliceReportDate { get; set; }
        public int ReportedBy { get; set; }
        public static string SysDataSP { get; set; }
    }


    public partial class MissingPersonReport_Search
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _nonCorporateFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _reportedBy_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _missingDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _missingLocation_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _policeReportDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _foundDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _nonCorporateFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _reportedBy_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _missingDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _missingLocation_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _policeReportDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _foundDate_2;
        private string _sysTag = "";
        #region Constructor
        #endregion

        #region Method
        #if REPEAT // built in MissingPersonReport_Search.cs
        public string Search()
        {
            string[] x = new string[20];
            x[0] = "exec " + SysDataSP + " @ModelName='MissingPersonReport'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (!(EntryID_1.HasValue) ? "" : ",@Search_EntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!(EntryID_2.HasValue) ? "" : ",@Search_EntryID_Max=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!(NonCorporateFK_1.HasValue) ? "" : ",@Search_NonCorporateFK=" + MyCode.Utils.valNull(NonCorporateFK_1.ToString(), true)) + (!(NonCorporateFK_2.HasValue) ? "" : ",@Search_NonCorporateFK_Max=" + MyCode.Utils.valNull(NonCorporateFK_2.ToString(), true)) + (!(ReportedBy_1.HasValue) ? "" : ",@Search_ReportedBy=" + MyCode.Utils.valNull(ReportedBy_1.ToString(), true)) + (!(ReportedBy_2.HasValue) ? "" : ",@Search_ReportedBy_Max=" + MyCode.Utils.valNull(ReportedBy_2.ToString(), true)) + (!(MissingDate_1.HasValue) ? "" : ",@Search_MissingDate_Min=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(MissingDate_1))) + (!(MissingDate_2.HasValue) ? "" : ",@Search_MissingDate_Max=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(MissingDate_2))) + (!(MissingLocation_1.HasValue) ? "" : ",@Search_MissingLocation=" + MyCode.Utils.valNull(MissingLocation_1.ToString(), true)) + (!(MissingLocation_2.HasValue) ? "" : ",@Search_MissingLocation_Max=" + MyCode.Utils.valNull(MissingLocation_2.ToString(), true)) + (!(PoliceReportDate_1.HasValue) ? "" : ",@Search_PoliceReportDate_Min=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PoliceReportDate_1))) + (!(PoliceReportDate_2.HasValue) ? "" : ",@Search_PoliceReportDate_Max=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PoliceReportDate_2))) + (!(FoundDate_1.HasValue) ? "" : ",@Search_FoundDate_Min=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(FoundDate_1))) + (!(FoundDate_2.HasValue) ? "" : ",@Search_FoundDate_Max=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(FoundDate_2)));
            return string.Concat(x);
        }
        #endif
        #endregion

    }
}
