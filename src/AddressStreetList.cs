/*
 * Maps one row of the dbo table tbAddressStreetList onto backing fields and public pass-through
 * properties. It renders itself as a URL-style key=value string, and ToString, ToStringJson and
 * ToStringUrl are all made from that string by replacing characters. The parent town and street
 * are fetched lazily through DTO queries and cached on first read. Adjoining rows come from stored
 * procedures keyed on EntryID. The static methods only build EXEC command text for the shared
 * SysDataSP procedure, using the current session's user and session IDs, and the caller runs that
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressStreetList", Schema = "dbo")]
    public partial class AddressStreetList
    {

        public AddressStreetList()
        {
        }


        #region Properties
                /// <summary>
                /// A value below 1 is left out of ToStringUrlParameters. The adjoin procedures
                /// receive it whatever its value.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        /// <summary>
        /// Non-nullable, so a value below 1 stands for "no town": the navigation getter returns
        /// null and the parameter string omits the field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _AddressTownFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _StreetAreaName;
        /// <summary>
        /// Lat and Lng are omitted from the parameter string when exactly 0, so a real zero
        /// coordinate looks the same as an unset one there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Lat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _Lng;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        /// <summary>
        /// Unlike most fields, SysRowVersion and IsDeleted are always written to the parameter
        /// string, even when 0 or false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _GoogleStreetName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressStreetFK;


           /// <summary>
           /// These three constant strings name the model and table, and _SelectSQL reads the whole
           /// table with no filter.
           /// </summary>
           public string _ModelName
            {
                get {
                    return "AddressStreetList";
                }
            }
            public string _TableName
            {
                get {
                    return "tbAddressStreetList";
                }
            }
            public string _SelectSQL
            {
                get {
                    return "SELECT * FROM [tbAddressStreetList]";
                }
            }

        #endregion Properties

        #region ToString

        /// <summary>
        /// Stripping '=', '&amp;' and '?' makes keys and values run together. For example, EntryID
        /// 5 with nothing else set gives "?EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;",
        /// which becomes "EntryID5IsDeletedFalseSysRowVersion0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=", "")
              .Replace("&", "").Replace("?", "");
        }
        

        /// <summary>
        /// Defaults to withParents true, so reading it loads both parents. The replacements also
        /// reach inside the nested parent strings. The two parent keys are quoted only when a comma
        /// comes before them, which happens only after an earlier field was written; if EntryID is
        /// below 1, the town key follows '{' and stays unquoted.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", ":")
              .Replace("&", ",").Replace("?", "{").Replace(",AddressTownAddressTownFK:", ",\"AddressTownAddressTownFK\":").Replace(",AddressStreetAddressStreetFK:", ",\"AddressStreetAddressStreetFK\":");
        }

        /// <summary>
        /// Each field is appended as key=value&amp; only when set; nulls, empty strings, zero
        /// coordinates and town IDs below 1 are skipped. With withParents, each foreign key is
        /// replaced by the parent's own parameter string, and reading it triggers the lazy load of
        /// that parent.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
            + (AddressTownFK < 1 ? "" : withParents ? "AddressTownAddressTownFK="+AddressTownAddressTownFK.ToStringUrlParameters(withParents) +"&": "AddressTownFK=" + AddressTownFK.ToString() + "&")
            + (string.IsNullOrEmpty(StreetAreaName) ? "" : "StreetAreaName=" + StreetAreaName + "&")
            + (Lat == 0 ? "" : "Lat=" + Lat.ToString() + "&")
            + (Lng == 0 ? "" : "Lng=" + Lng.ToString() + "&")
            + (CreatedBy==null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (CreatedOn==null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (UpdatedBy==null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (UpdatedOn==null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + ("IsDeleted=") + IsDeleted + "&"
            + ("SysRowVersion=") + SysRowVersion + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + (string.IsNullOrEmpty(GoogleStreetName) ? "" : "GoogleStreetName=" + GoogleStreetName + "&")
            + (AddressStreetFK==null ? "" : withParents ? "AddressStreetAddressStreetFK="+AddressStreetAddressStreetFK.ToStringUrlParameters(withParents) +"&": "AddressStreetFK=" + AddressStreetFK.ToString() + "&")
            + "";
        }

        /// <summary>
        /// Keeps '=' but drops '?' and '&amp;', for example
        /// "EntryID=5IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "")
                .Replace("&", "");
        }
        #endregion

         #region Navigation

        /// <summary>
        /// Cache filled on the first read and never cleared here. If AddressTownFK changes after
        /// the first read, the earlier town is still returned.
        /// </summary>
        private
        AddressTown _AddressTownAddressTownFK;

        [ForeignKey("AddressTownFK")]
        [InverseProperty("AddressStreetListAddressTownFKs")]
        public virtual AddressTown AddressTownAddressTownFK
        {
            get
            {
                // The query runs only for IDs of 1 or more and takes the first row or null. A null
                // result is not cached, because '??' evaluates the query again while the field is
                // null, so a missing town is queried on every access.
                if (AddressTownFK >= 1)
                    return _AddressTownAddressTownFK
                    ?? (_AddressTownAddressTownFK = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID=" + AddressTownFK.ToString()).FirstOrDefault());
                return null;
            }
        }

        /// <summary>
        /// Same caching as the town. The guard here is only non-null, so 0 or negative IDs still
        /// reach the query.
        /// </summary>
        private AddressStreet _AddressStreetAddressStreetFK;

        [InverseProperty("AddressStreetListAddressStreetFKs")]
        [ForeignKey("AddressStreetFK")]
        public virtual AddressStreet AddressStreetAddressStreetFK
        {
            get
            {
                if (AddressStreetFK!=null)
                    return _AddressStreetAddressStreetFK
                    ?? (_AddressStreetAddressStreetFK = DTO.AddressStreet_X("SELECT * FROM tbAddressStreet WHERE EntryID=" + AddressStreetFK.ToString()).FirstOrDefault());
                return null;
            }
        }

        public virtual async Task<ICollection<AddressStreetAdjoin>> AddressStreetAdjoinAdjoin0s(string sqlFilter = "")
        {
            // sqlFilter is appended directly after the entry ID, so whatever it holds becomes part
            // of the EXEC text. Each row is passed through AddUser before it is returned.
            IEnumerable<AddressStreetAdjoin> items = (await ErpWeb.Services.MyCode.Utils.GetModelsAsync<AddressStreetAdjoin>(0, "EXEC dbo.spAddressStreetList_Adjoin0 @pEntry_ID=" + EntryID+""+sqlFilter)).Select(x => x.AddUser());
            // A list is materialised only when the sequence is not already a collection.
            return items as ICollection<AddressStreetAdjoin> ?? items.ToList();
        }
        /// <summary>
        /// Same pattern as the first adjoin method, calling the Adjoin1 procedure.
        /// </summary>
        public virtual async Task<ICollection<AddressStreetAdjoin>> AddressStreetAdjoinAdjoin1s(string sqlFilter = "")
        {
            IEnumerable<AddressStreetAdjoin> items = (await ErpWeb.Services.MyCode.Utils.GetModelsAsync<AddressStreetAdjoin>(0, "EXEC dbo.spAddressStreetList_Adjoin1 @pEntry_ID=" + EntryID+""+sqlFilter)).Select(x => x.AddUser());
            return items as ICollection<AddressStreetAdjoin> ?? items.ToList();
        }
        /// <summary>
        /// Same pattern again, calling the Adjoin2 procedure.
        /// </summary>
        public virtual async Task<ICollection<AddressStreetAdjoin>> AddressStreetAdjoinAdjoin2s(string sqlFilter = "")
        {
            IEnumerable<AddressStreetAdjoin> items = (await ErpWeb.Services.MyCode.Utils.GetModelsAsync<AddressStreetAdjoin>(0, "EXEC dbo.spAddressStreetList_Adjoin2 @pEntry_ID=" + EntryID+""+sqlFilter)).Select(x => x.AddUser());
            return items as ICollection<AddressStreetAdjoin> ?? items.ToList();
        }
        #endregion
        #region SysDataSP
        /// <summary>
        /// Static, so setting SysDataSP changes the procedure for every instance and every later
        /// ALL or Row call in the process. The getter is private, so only this class reads the
        /// name.
        /// </summary>
        static string _SysDataSP = "SysDataSPAddressStreetListSelect";

        public static string SysDataSP
        {
            private get { return AddressStreetList._SysDataSP; }
            set { AddressStreetList._SysDataSP = value; }
        }
        #endregion SysDataSP

        #region Services
        public static string ALL(string search = "", int pageNo = 1, int pageSize=25)
        {
            return "EXEC " + SysDataSP
                + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) 
                + ", @pSearch=" + Utils.valNull(search) 
                + ", @pPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ", @pPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); 
        }
        #region RowIndex
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @pSearch=" + Utils.valNull(search)
                + ", @pMethod='first'"
                + ", @pEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @pSearch=" + Utils.valNull(search)
                + ", @pMethod='last'"
                + ", @pEntryID=" + id.ToString(CultureInfo.InvariantCulture); 
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @pSearch=" + Utils.valNull(search)
                + ", @pMethod='prev'"
                + ", @pEntryID=" + id.ToString(CultureInfo.InvariantCulture); 
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @pUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @pSearch=" + Utils.valNull(search)
                + ", @pMethod='next'"
                + ", @pEntryID=" + id.ToString(CultureInfo.InvariantCulture); 
        }
        #endregion rowindex
        #endregion Services
        /// <summary>
        /// Plain pass-throughs with no checks, so the sentinel meanings above (IDs below 1, zero
        /// coordinates, null or empty strings) are only applied by the string and navigation
        /// members.
        /// </summary>
        public int? AddressStreetFK { get { return _AddressStreetFK; } set { _AddressStreetFK = value; } }
        public int AddressTownFK { get { return _AddressTownFK; } set { _AddressTownFK = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string GoogleStreetName { get { return _GoogleStreetName; } set { _GoogleStreetName = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public decimal Lat { get { return _Lat; } set { _Lat = value; } }
        public decimal Lng { get { return _Lng; } set { _Lng = value; } }
        public string StreetAreaName { get { return _StreetAreaName; } set { _StreetAreaName = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    } // AddressStreetList
}
