using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    //Ref: Occupation /////////////////////////////////
    #if REPEAT // built in Occupation.Mapped.cs
    [Table("tbOccupation", Schema = "dbo")]
    #endif
    public partial class Occupation
    {
        #region Properties
        #if REPEAT // built in Occupation.Mapped.cs
        public int EntryID { get; set; }
        public string OccupationName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif
        #endregion

        #region NavigationProperties

        #if REPEAT // built in Occupation.Mapped.cs
        public virtual async Task<ICollection<NoncorporateOccupation>> NoncorporateOccupationOccupationFKs(string sqlFilter = "") => await DTO.NoncorporateOccupation_X($@"SELECT * FROM tbNoncorporateOccupation WHERE [OccupationFK] = {EntryID}" + sqlFilter);
        #endif
        #endregion

        #region Persistance

        private static string sysDataSP = "[dbo].[uspFetchOccupation]";
        #if REPEAT // built in Occupation.Mapped.cs
        public String _ModelName { get { return "Occupation"; } }
        public String _TableName => $@"[dbo].[tbOccupation]";
        public String _SelectSQL => $@"Select * from " + _TableName;
        #endif

        #if REPEAT // built in Occupation.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $@"exec " + SysDataSP + $@" @SessionUserFK = "
                    + Utils.GetSessionValue<int>(Sessions.UserEntryID) + $@", @SessionID = " + Utils.GetSessionValue<int>(Sessions.SessionID) + $@","
                    + $@"@Search = " + (Utils.valNull(search)) + $@","
                    + $@"@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + $@","
                    + $@"@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in Occupation.Mapped.cs
        public static string RowFirst(int id, string search = "") => $@"exec " + SysDataSP + $@" @SessionUserFK = "
                    + Utils.GetSessionValue<int>(Sessions.UserEntryID) + $@", @SessionID = " + Utils.GetSessionValue<int>(Sessions.SessionID) + $@","
                    + $@"@Search = " + (Utils.valNull(search)) + $@","
                    + $@"@PageFirstEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in Occupation.Mapped.cs
        public static string RowLast(int id, string search = "") => $@"exec " + SysDataSP + $@" @SessionUserFK = "
                    + Utils.GetSessionValue<int>(Sessions.UserEntryID) + $@", @SessionID = " + Utils.GetSessionValue<int>(Sessions.SessionID) + $@","
                    + $@"@Search = " + (Utils.valNull(search)) + $@","
                    + $@"@PageLastEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in Occupation.Mapped.cs
        public static string RowPrevious(int id, string search = "") => $@"exec " + SysDataSP + $@" @SessionUserFK = "
                    + Utils.GetSessionValue<int>(Sessions.UserEntryID) + $@", @SessionID = " + Utils.GetSessionValue<int>(Sessions.SessionID) + $@","
                    + $@"@Search = " + (Utils.valNull(search)) + $@","
                    + $@"@PagePreviousEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in Occupation.Mapped.cs
        public static string RowNext(int id, string search = "") => $@"exec " + SysDataSP + $@" @SessionUserFK = "
                    + Utils.GetSessionValue<int>(Sessions.UserEntryID) + $@", @SessionID = " + Utils.GetSessionValue<int>(Sessions.SessionID) + $@","
                    + $@"@Search = " + (Utils.valNull(search)) + $@","
                    + $@"@PageNextEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        public static String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #endregion

        #region ToString

        #if REPEAT // built in Occupation.Mapped.cs
        public override string ToString() => ToStringUrlParameters().Replace("\"", @"").Replace("?", @"&").Replace("'", @"");
        #endif

        #if REPEAT // built in Occupation.Mapped.cs
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("\"", @"").Replace("?", @"&").Replace("{iReF}", "child").Replace("child0&", "").Replace(@": &", @": null");
        #endif

        #if REPEAT // built in Occupation.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
                => "?"
                + (EntryID >= 1 ? $"EntryID={EntryID}&" : $"EntryID=null&")
                + (String.IsNullOrEmpty(OccupationName) ? $"OccupationName=null&" : $"OccupationName={OccupationName}&")
                + (!CreatedBy.HasValue ? $"CreatedBy=null&" : $"CreatedBy={CreatedBy}&")
                + (!CreatedOn.HasValue ? $"CreatedOn=null&" : $"CreatedOn={CreatedOn}&")
                + (!UpdatedBy.HasValue ? $"UpdatedBy=null&" : $"UpdatedBy={UpdatedBy}&")
                + (!UpdatedOn.HasValue ? $"UpdatedOn=null&" : $"UpdatedOn={UpdatedOn}&")
                + $"IsDeleted={IsDeleted}&"
                + $"SysRowVersion={SysRowVersion}"
                + $"&{{iReF}}iReF={{iReF}}";
        #endif

        #if REPEAT // built in Occupation.Mapped.cs
        public string ToStringUrl() => ToStringUrlParameters().Replace("?", "").Replace("{iReF}", "").Replace("&", "");
        #endif
        #endregion ToString
    }
}
