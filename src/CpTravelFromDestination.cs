/*
 * Maps one row of tbCpTravelFromDestination, which links a rider and a driver-from-destination
 * record and carries optional pickup and drop-off times, audit fields, a soft-delete flag and a
 * row version. Instances serialize themselves through ToStringUrlParameters, and the ToString,
 * ToStringJson and ToStringUrl variants reshape that output by string replacement. The two parent
 * records load on first read through DTO lookups and are then cached per instance. The static ALL
 * and Row methods build request text for paging and row-by-row navigation, each naming the
 * procedure held in the shared static SysDataSP.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model class for table(view) CpTravelFromDestination
    /// </summary>
    [Table("tbCpTravelFromDestination", Schema ="dbo")]
    public class CpTravelFromDestination  
    { 
        #region ==========  Properties  ==========
       
        /// <summary>
        /// Backing fields, hidden from the debugger so only the properties show. The row version is
        /// kept as a long, and the SysDataType attribute on its property marks it as a database
        /// timestamp.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _RiderFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CpDriverFromDestinationFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _Pickup;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DropOff;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        /// <summary>
        /// This is the soft-delete flag; it is serialized as the bool's own text, True or False, in
        /// quotes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        /// <summary>
        /// EntryID - Identity
        /// </summary>
        [Key]
        public int EntryID
        {
            // EntryID is the [Key]. Values below 1 are serialized as an unquoted 0, the same rule
            // the serializer uses for both foreign keys.
            get {   return _EntryID; }
            set { _EntryID = value; }
        }

        /// <summary>
        /// RiderFK
        /// </summary>
        public int RiderFK
        {
            get {
                    return _RiderFK; }
            set { _RiderFK = value; }
        }

        /// <summary>
        /// CpDriverFromDestinationFK
        /// </summary>
        public int CpDriverFromDestinationFK
        {
            get {   return _CpDriverFromDestinationFK; }
            set { _CpDriverFromDestinationFK = value; }
        }

        /// <summary>
        /// Pickup
        /// </summary>
        public DateTime? Pickup
        {
            get {   return _Pickup;
 }
            set { _Pickup = value; }
        }

        /// <summary>
        /// DropOff
        /// </summary>
        public DateTime? DropOff
        {
            get {   return _DropOff;
 }
            set { _DropOff = value; }
        }

        /// <summary>
        /// CreatedBy
        /// </summary>
        public int? CreatedBy
        {
            get {   return _CreatedBy;
 }
            set { _CreatedBy = value; }
        }

        /// <summary>
        /// CreatedOn
        /// </summary>
        public DateTime? CreatedOn
        {
            get {   return _CreatedOn;
 }
            set { _CreatedOn = value; }
        }

        /// <summary>
        /// UpdatedBy
        /// </summary>
        public int? UpdatedBy
        {
            get {   return _UpdatedBy;
 }
            set { _UpdatedBy = value; }
        }

        /// <summary>
        /// UpdatedOn
        /// </summary>
        public DateTime? UpdatedOn
        {
            get {   return _UpdatedOn;
 }
            set { _UpdatedOn = value; }
        }

        /// <summary>
        /// IsDeleted
        /// </summary>
        public bool IsDeleted
        {
            get {   return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        /// <summary>
        /// This is a free-text reference; both null and empty are serialized as "---".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        
        /// <summary>
        /// SysRef
        /// </summary>
        public string SysRef
        {
            get {   return _SysRef; }
            set { _SysRef = value; }    
        }

        /// <summary>
        /// SysRowVersion
        /// </summary>
        [SysDataType("timestamp")]
        public long SysRowVersion
        {
            get {   return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        /// <summary>
        /// Get _ModelName - Model name
        /// </summary>
        public string _ModelName { get { return "CpTravelFromDestination"; } }

        /// <summary>
        /// Get _TableName - Database table name
        /// </summary>
        public string _TableName { get { return "tbCpTravelFromDestination"; } }

        /// <summary>
        /// Get _SelectSQL - Database sp SELECT procedure name
        /// </summary>
        public string _SelectSQL { get { return this.GetType().Name; } }

        /// <summary>
        /// Database sysdata SP name for WebSql
        /// </summary>
        private static string _SysDataSP = "sysdataspCpTravelFromDestination";
        /// <summary>
        /// Because it is static, assigning it changes the procedure named by every later ALL and
        /// Row call in the process, not just for one instance. Only this class can read it.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endregion

        #region ==========  Constructor & ToString  ==========
        
        /// <summary>
        /// This is the readable form. It drops the opening {"param":{ and the success marker, and
        /// adds a space after each comma between two quoted values, so "EntryID":"7","RiderFK":"3"
        /// reads "EntryID":"7", "RiderFK":"3". Parents are not expanded.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("{\"param\":{", "{").Replace("\"success\":true}","").Replace("\",\"","\", ");
        }

        /// <summary>
        /// By default this expands both parents inline, removes the same wrapper parts as ToString,
        /// and turns each "---" placeholder into "-". Expanding reads both parent lookup
        /// properties, each of which may query once when its key is 1 or more and nothing is cached
        /// yet.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("{\"param\":{", "{").Replace("\"success\":true}", "").Replace("\"---\"", "\"-\"").Replace("null","\"null\"").Replace("\"null\"","null");
        }

        /// <summary>
        /// This is the core serializer that the other ToString variants start from. Keys below 1
        /// become an unquoted 0, and other IDs are quoted. With withParents true, a foreign key is
        /// replaced by the parent's own serialization, built with the same flag and wrapped in
        /// quotes. Null values and an empty SysRef become "---". Dates and the row version use the
        /// current culture's ToString. For example, EntryID 7, RiderFK 0 and Pickup null give
        /// {"param":{"EntryID":"7","RiderFK":0,... with "Pickup":"---", and the text ends
        /// ,"success":true}.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{\"param\":{"
            + $"\"EntryID\":{(EntryID < 1 ? "0" : "\"" + EntryID.ToString() + "\"")}"
            + $",\"RiderFK\":{(RiderFK < 1 ? "0" : (withParents?"\""+CpRiderRiderFK.ToStringUrlParameters(withParents)+"\"":"\"" + RiderFK.ToString() + "\""))}"
            + $",\"CpDriverFromDestinationFK\":{(CpDriverFromDestinationFK < 1 ? "0" : (withParents ? "\"" + CpDriverFromDestinationCpDriverFromDestinationFK.ToStringUrlParameters(withParents) + "\"" : "\"" + CpDriverFromDestinationFK.ToString() + "\""))}"
            + $",\"Pickup\":{(Pickup == null ? "\"---\"" : "\"" + Pickup.ToString() + "\"")}"
            + $",\"DropOff\":{(DropOff == null ? "\"---\"" : "\"" + DropOff.ToString() + "\"")}"
            + $",\"CreatedBy\":{(CreatedBy == null ? "\"---\"" : "\"" + CreatedBy.ToString() + "\"")}"
            + $",\"CreatedOn\":{(CreatedOn == null ? "\"---\"" : "\"" + CreatedOn.ToString() + "\"")}"
            + $",\"UpdatedBy\":{(UpdatedBy == null ? "\"---\"" : "\"" + UpdatedBy.ToString() + "\"")}"
            + $",\"UpdatedOn\":{(UpdatedOn == null ? "\"---\"" : "\"" + UpdatedOn.ToString() + "\"")}"
            + $",\"IsDeleted\":\"{IsDeleted.ToString()}\""
            + $",\"SysRowVersion\":\"{SysRowVersion.ToString()}\""
            + $",\"SysRef\":{(string.IsNullOrEmpty(SysRef) ? "\"---\"" : "\"" + SysRef + "\"")}"
            + "}"
                            + ",\"success\":true}";

        }
        /// <summary>
        /// This is the flat form. It removes the {"param":{ opening, the success marker and every
        /// double quote, so EntryID 7 and RiderFK 3 appear as EntryID:7,RiderFK:3.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("{\"param\":{", "").Replace("\"success\":true}", "").Replace("\"", "");
        }

        /* Sys Parent lookup links */

        /// <summary>
        /// CpRiderRiderFK
        /// </summary>
        [InverseProperty("CpTravelFromDestinationRiderFKs")]
        [ForeignKey("RiderFK")]
        public virtual CpRider CpRiderRiderFK { get { return (RiderFK < 1 ? null : (_CpRiderRiderFK == null? (_CpRiderRiderFK = DTO.CpRider_X("{\"param\":{" + "\"EntryID\":" + RiderFK.ToString()).FirstOrDefault()     
                ):_CpRiderRiderFK)); } }        

        /// <summary>
        /// Cache for CpRiderRiderFK. The getter returns null without a query when RiderFK is below
        /// 1. Otherwise, on first read it passes DTO.CpRider_X the text {"param":{"EntryID":
        /// followed by the key, and keeps the first row returned. If no row comes back, the cache
        /// stays null and the next read queries again. Once a row is cached, it is returned even
        /// after RiderFK is changed.
        /// </summary>
        private CpRider _CpRiderRiderFK;
        

        /// <summary>
        /// CpDriverFromDestinationCpDriverFromDestinationFK
        /// </summary>
        [InverseProperty("CpTravelFromDestinationCpDriverFromDestinationFKs")]
        [ForeignKey("CpDriverFromDestinationFK")]
        public virtual CpDriverFromDestination CpDriverFromDestinationCpDriverFromDestinationFK { get { return (CpDriverFromDestinationFK < 1 ? null : (_CpDriverFromDestinationCpDriverFromDestinationFK == null? (_CpDriverFromDestinationCpDriverFromDestinationFK = DTO.CpDriverFromDestination_X("{\"param\":{" + "\"EntryID\":" + CpDriverFromDestinationFK.ToString()).FirstOrDefault()     
                ):_CpDriverFromDestinationCpDriverFromDestinationFK)); } }        

        /// <summary>
        /// Cache for CpDriverFromDestinationCpDriverFromDestinationFK. It is filled the same way
        /// through DTO.CpDriverFromDestination_X, keyed by CpDriverFromDestinationFK, with the same
        /// handling of keys below 1, empty results and later key changes.
        /// </summary>
        private CpDriverFromDestination _CpDriverFromDestinationCpDriverFromDestinationFK;
        #endregion

        #region ==========  Search  ==========
        /// <summary>
        /// Builds the request for one page: the procedure name, the user entry ID and session ID
        /// from the session, the search text passed through Utils.valNull inside quotes, then
        /// pageNo and pageSize formatted with invariant culture. For example, ALL("bus", 2, 50)
        /// ends with ,"pageNo":2,"pageSize":50, and no closing brace is added here.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "{\"SysSQL\":\"" + SysDataSP + "\""
                    +   ",\"SessionID\":" + Utils.GetSessionValue(Sessions.UserEntryID) 
                    +   ",\"SessionMenu\":" + Utils.GetSessionValue(Sessions.SessionID) 
                    +   ",\"tSearch\":\"" + Utils.valNull(search) + "\""
                    +   ",\"pageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    +   ",\"pageSize\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        #region ==========  Search Row  ==========
        /// <summary>
        /// Uses the same header as ALL but without paging, and adds a rowFirst key carrying id. The
        /// other three row methods differ only in the name of that last key.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "{\"SysSQL\":\"" + SysDataSP + "\""
                    +   ",\"SessionID\":" + Utils.GetSessionValue(Sessions.UserEntryID) 
                    +   ",\"SessionMenu\":" + Utils.GetSessionValue(Sessions.SessionID) 
                    +   ",\"tSearch\":\"" + Utils.valNull(search) + "\""
                    +   ",\"rowFirst\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same request, with the id under rowLast.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "{\"SysSQL\":\"" + SysDataSP + "\""
                    +   ",\"SessionID\":" + Utils.GetSessionValue(Sessions.UserEntryID) 
                    +   ",\"SessionMenu\":" + Utils.GetSessionValue(Sessions.SessionID) 
                    +   ",\"tSearch\":\"" + Utils.valNull(search) + "\""
                    +   ",\"rowLast\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same request, with the id under rowPrevious.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "{\"SysSQL\":\"" + SysDataSP + "\""
                    +   ",\"SessionID\":" + Utils.GetSessionValue(Sessions.UserEntryID) 
                    +   ",\"SessionMenu\":" + Utils.GetSessionValue(Sessions.SessionID) 
                    +   ",\"tSearch\":\"" + Utils.valNull(search) + "\""
                    +   ",\"rowPrevious\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }
        /// <summary>
        /// Same request, with the id under rowNext.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "{\"SysSQL\":\"" + SysDataSP + "\""
                    +   ",\"SessionID\":" + Utils.GetSessionValue(Sessions.UserEntryID) 
                    +   ",\"SessionMenu\":" + Utils.GetSessionValue(Sessions.SessionID) 
                    +   ",\"tSearch\":\"" + Utils.valNull(search) + "\""
                    +   ",\"rowNext\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
