/*
 * Maps a tbSkypeUser row and turns it into query-string text. ToStringUrlParameters is the core
 * serializer, and ToString, ToStringJson and ToStringUrl reshape its output with chained
 * replacements. UserDataUserDataFK loads the linked UserData row through DTO and keeps it, and
 * ToStringUrlParameters embeds that parent's own parameter string when withParents is true. The
 * static ALL and Row methods build search query strings from session values and the static
 * SysDataSP.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbSkypeUser", Schema="dbo")]
    public partial class SkypeUser
    {
        public string _ModelName => "SkypeUser";

        public const string TableName = "tbSkypeUser";
        public string _TableName => "tbSkypeUser";

        public string _SelectSQL => "spSkypeUserSysUI";

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?","").Replace(">","?").Replace("&","");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // The order of replacements matters: "&" becomes "{}" before "%26" is decoded to "&",
            // so ampersands that come from escaped values survive while separators do not.
            return ToStringUrlParameters(withParents).Replace("?","").Replace(">","?").Replace("&","{}").Replace("%26", "&").Replace("%20", " ");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present value adds "Name=value&". EntryID below 1, empty strings and null
            // nullables are left out, but IsDeleted, SysRowVersion and the empty CurrentPage are
            // always written. Dates use the current culture's format. Example: EntryID 5, SkypeId
            // "ab" and everything else unset gives
            // "?EntryID=5&SkypeId=ab&IsDeleted=False&SysRowVersion=0&CurrentPage=&".
            return "?" + (EntryID < 1 ? "" : $"EntryID={EntryID}&") 
                       + (String.IsNullOrEmpty(SkypeId) ? "" : $"SkypeId={SkypeId}&") 
                       + (!UserDataFK.HasValue ? "" : withParents ?  $"{UserDataUserDataFK.ToStringUrlParameters(withParents)}&" : $"UserDataFK={UserDataFK}&") 
                       + (!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy}&") 
                       + (!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn}&") 
                       + (!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy}&") 
                       + (!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn}&") 
                       + $"IsDeleted={IsDeleted}&"
                       + $"SysRowVersion={SysRowVersion}&"
                       + (String.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}&")
                       + $"CurrentPage=&"
                       ;
        }
        
        public string ToStringUrl()
        {
            // "CurrentPage=&" must be removed before the "&" separators go, because once they are
            // stripped that text no longer matches.
            return ToStringUrlParameters().Replace("?","").Replace("CurrentPage=&","").Replace("&","");
        }

		/// <summary>
		/// This method and the next two pass a SELECT on a child table to DTO, adding sqlFilter
		/// after "&amp;" only when it is non-empty. They contain no await, so the query runs before
		/// the task is returned.
		/// </summary>
		public async virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SkypeMessage>> SkypeMessagePostedBys(string sqlFilter = "")
        {
            return DTO.SkypeMessage_X("SELECT * FROM tbSkypeMessage WHERE EntryID=0" + (String.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter));
        }
        
		public async virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SkypeParticipants>> SkypeParticipantsSkypeUserFKs(string sqlFilter = "")
        {
            return DTO.SkypeParticipants_X("SELECT * FROM tbSkypeParticipants WHERE EntryID=0" + (String.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter));
        }
        
		public async virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<SkypeTopic>> SkypeTopicStartedBys(string sqlFilter = "")
        {
            return DTO.SkypeTopic_X("SELECT * FROM tbSkypeTopic WHERE EntryID=0" + (String.IsNullOrEmpty(sqlFilter) ? "" : "&" + sqlFilter));
        }
        
        private UserData _UserDataUserDataFK;
        [ForeignKey("UserDataFK")]
        [InverseProperty("SkypeUserUserDataFKs")]
		public virtual UserData UserDataUserDataFK 
        {
            get 
            {
                // The first read with a key runs the query and stores the first row. Later reads
                // return the stored object. If the query finds no row, the stored value stays null
                // and the next read queries again.
                if (UserDataFK.HasValue)
              	{
                	return _UserDataUserDataFK ?? (_UserDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + UserDataFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Page numbers use the invariant culture, so server culture never alters them. The
            // search text goes through Utils.valNull and is then escaped, so reserved characters
            // in it cannot break the query string.
            return $"?Operation={Operations.Search}&Id={SysDataSP}&spUserID={Utils.GetSessionValue(Sessions.UserEntryID)}&spSessionID={Utils.GetSessionValue(Sessions.SessionID)}&SearchAll={System.Uri.EscapeDataString(Utils.valNull(search))}&PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}&PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        
        public static string RowFirst(int id, string search = "")
        {
            // The four Row methods build the same string and differ only in the spFilter prefix:
            // none here, "-" for RowLast, "<" for RowPrevious and ">" for RowNext. For example,
            // RowPrevious(7) ends in "spFilter=<7".
            return $"?Operation={Operations.Search}&Id={SysDataSP}&spUserID={Utils.GetSessionValue(Sessions.UserEntryID)}&spSessionID={Utils.GetSessionValue(Sessions.SessionID)}&SearchAll={System.Uri.EscapeDataString(Utils.valNull(search))}&spFilter={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"?Operation={Operations.Search}&Id={SysDataSP}&spUserID={Utils.GetSessionValue(Sessions.UserEntryID)}&spSessionID={Utils.GetSessionValue(Sessions.SessionID)}&SearchAll={System.Uri.EscapeDataString(Utils.valNull(search))}&spFilter=-{id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"?Operation={Operations.Search}&Id={SysDataSP}&spUserID={Utils.GetSessionValue(Sessions.UserEntryID)}&spSessionID={Utils.GetSessionValue(Sessions.SessionID)}&SearchAll={System.Uri.EscapeDataString(Utils.valNull(search))}&spFilter=<{id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"?Operation={Operations.Search}&Id={SysDataSP}&spUserID={Utils.GetSessionValue(Sessions.UserEntryID)}&spSessionID={Utils.GetSessionValue(Sessions.SessionID)}&SearchAll={System.Uri.EscapeDataString(Utils.valNull(search))}&spFilter=>{id.ToString(CultureInfo.InvariantCulture)}";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 count as unset in ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SkypeId { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// When this key is null, UserDataUserDataFK returns null without querying.
        /// </summary>
        public int? UserDataFK { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
