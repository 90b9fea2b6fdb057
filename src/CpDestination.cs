/*
 * Maps one row of dbo.tbCpDestination, whose DestinationAddress key points to a CourierAddress
 * row. Instance members render the row as query-string-like text, lazily fetch that address, and
 * query the CpDestinationSchedule and CpRider rows whose DestinationFK equals this EntryID. Static
 * members share one database prefix, SysDataSP, and use it to build exec strings for
 * CpDestination_log_executeSql with user and session ids from MyCode.Utils.GetSessionValue.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table($"tb{nameof(CpDestination)}", Schema =$@"dbo")]
    public class CpDestination
    {
        public int EntryID { get; set; }
        public string DestinationName { get; set; }
        public int DestinationAddress { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Cache for CourierAddressDestinationAddress; once filled it is kept even if
        /// DestinationAddress later changes.
        /// </summary>
        private CourierAddress CourierAddressDestinationAddresss;
        
        /// <summary>
        /// Static, so every CpDestination and every static query builder shares one prefix; it
        /// starts as SysDataSPs.API.
        /// </summary>
        private static string _SysDataSP = SysDataSPs.API;
        public string  _ModelName => nameof(CpDestination);
        public string _TableName => $@"tb{_ModelName}";
        public string _SelectSQL => $@"Exec {_TableName}_log_executeSql ";

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("?","").Replace("&","").Replace("\"","");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Only "EntryID" actually changes, becoming "_id", and this includes the nested
            // address text when withParents is true; the DestinationAddress replacement leaves the
            // text as it was.
            return ToStringUrlParameters(withParents).Replace("?","").Replace("&","").Replace("\"","").Replace("EntryID","_id").Replace("DestinationAddress","DestinationAddress");  
        }
        
        public string ToStringUrlParameters(bool withParents = false) // withParents is set to false by default.
        {
            // An empty DestinationName, keys below 1 and null audit fields are skipped, while
            // IsDeleted and SysRowVersion are always written. With withParents the address key is
            // replaced by the CourierAddress rendering followed by "}-&", which forces the lazy
            // lookup.
            return $"?{(EntryID >= 1? "EntryID=" + EntryID +"&" : "")}{(string.IsNullOrEmpty(DestinationName) ? "" :  "DestinationName=" + DestinationName +"&")}{(DestinationAddress < 1 ? "" : withParents ? "CourierAddressDestinationAddress=" + CourierAddressDestinationAddress.ToStringUrlParameters(withParents) + "}-&" : "DestinationAddress=" + DestinationAddress +"&")}{(CreatedBy == null ? "" :  "CreatedBy=" + CreatedBy +"&")}{(CreatedOn == null ? "" :  "CreatedOn=" + CreatedOn +"&")}{(UpdatedBy == null ? "" :  "UpdatedBy=" + UpdatedBy +"&")}{(UpdatedOn == null ? "" :  "UpdatedOn=" + UpdatedOn +"&")}IsDeleted={IsDeleted}&SysRowVersion={SysRowVersion}&{(string.IsNullOrEmpty(SysRef) ? "" :  "SysRef=" + SysRef +"&")}\"";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?","").Replace("\"","").Replace("&","");  
        }
        public virtual async System.Threading.Tasks.Task<ICollection<CpDestinationSchedule>> CpDestinationScheduleDestinationFKs(string sqlFilter = "") 
        {
            // sqlFilter is appended after the DestinationFK condition, so a non-empty filter must
            // start with its own space and connective, such as " AND ...".
            return DTO.CpDestinationSchedule_X($@"SELECT * FROM dbo.tbCpDestinationSchedule WHERE DestinationFK={EntryID}"  + sqlFilter);
        }
        
public virtual async System.Threading.Tasks.Task<ICollection<CpRider>> CpRiderDestinationFKs(string sqlFilter = "") 
        {
            return DTO.CpRider_X($@"SELECT * FROM dbo.tbCpRider WHERE DestinationFK={EntryID}"  + sqlFilter);

        }   
        

        [InversePropertyAttribute("CpDestinationDestinationAddresss"), ForeignKeyAttribute("DestinationAddress")]
        public virtual CourierAddress CourierAddressDestinationAddress
        {
            get
            {
                // A key below 1 gives null with no query. Otherwise the first matching
                // CourierAddress is cached; when none matches the field stays null, so each read
                // queries again.
                return DestinationAddress < 1 ? null : CourierAddressDestinationAddresss 
                ??= DTO.CourierAddress_X($@"SELECT * FROM tbCourierAddress WHERE entryid="+ DestinationAddress).FirstOrDefault();
            }
        }

        public static string SysDataSP
        {
            // The getter is private: other code can set the prefix for all later query strings but
            // cannot read it.
            private get
            {
                return _SysDataSP; 
            }
            set
            {
                _SysDataSP = value;
            }
        }

	    public static string ALL(string search = "" , int pageNo = 1, int pageSize = 25)
        {
            // Page values use the invariant culture, so pageNo 1 and pageSize 25 end the string
            // with ", @PageNo=1, @PageSize=25". The valNull result for search sits right after the
            // @SessionID quote.
            return $@"exec {SysDataSP}.dbo.[CpDestination_log_executeSql] @UserEntryID='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{MyCode.Utils.valNull(search)}, @PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// The four Row methods build the same call and differ only in which named parameter
        /// carries id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.[CpDestination_log_executeSql] @UserEntryID='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{MyCode.Utils.valNull(search)}, @RowFirstID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.[CpDestination_log_executeSql] @UserEntryID='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{MyCode.Utils.valNull(search)}, @RowLastID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.[CpDestination_log_executeSql] @UserEntryID='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{MyCode.Utils.valNull(search)}, @RowPreviousID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"exec {SysDataSP}.dbo.[CpDestination_log_executeSql] @UserEntryID='{MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{MyCode.Utils.valNull(search)}, @RowNextID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

    }
}
