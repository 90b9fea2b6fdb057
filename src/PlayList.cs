/*
 * Builds the command text for the play list stored procedure and turns a play list row into
 * query-string style text. The static builders each concatenate one EXEC call carrying the
 * signed-in user's ID and session ID from session state, then either paging values or one
 * navigation key. The instance text methods all derive from ToStringUrlParameters, which can pull
 * in the device parent through a lazily loaded, cached property. The child list is read through an
 * Entity Framework context opened and disposed per call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPlayList", Schema = "dbo")]
    public partial class PlayList
    {
		#region SqlFields // Name of table and Stored Procedures to use in this class
		/// <summary>
		/// Static, so one assignment changes the procedure used by every later ALL and Row call
		/// across all instances; the getter is private, so other code can replace it but not read
		/// it.
		/// </summary>
		public static string SysDataSP {private get; set;} = "dbo.PlayList";
		public string _ModelName {get{return "PlayList";}}
		public string _TableName {get{return "dbo.PlayList";}}
		public static string TableSource {get{return "dbo.PlayList";}} // the table of _TableName, for CRUD.WsBrarerexAccountStmtTrans-PlayList.cs
		public string _SelectSQL {get{return "SELECT * FROM tbPlayList ";}} // SQL Query to run as base to get all data 
		#endregion    //#region SqlFields 

        #region Search
            public static string ALL(string search = "",int pageNo = 1, int pageSize = 25) // Procedure to get all the data 
            { 
                return "EXEC " + SysDataSP + " @_CreatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID) //audit trail
                    + " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                    + " ,@_Search = " + Utils.valNull(search)
                    + " ,@_PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                    + " ,@_PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }       //ALL


            /// <summary>
            /// RowFirst, RowLast, RowPrevious and RowNext share this prefix, and the name of the
            /// key parameter carrying id is the only thing that tells them apart.
            /// </summary>
            public static string RowFirst(int id, string search = "") // Procedure to get the First entry of data 
            { 
                return "EXEC " + SysDataSP + " @_CreatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID) //audit trail
                    + " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                    + " ,@_Search = " + Utils.valNull(search)
                    + " ,@_CurrentFirstRowKeyID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
            }       //RowFirst


            public static string RowLast(int id, string search = "") // Procedure to get the Last entry of data 
            { 
                return "EXEC " + SysDataSP + " @_CreatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID) //audit trail
                    + " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                    + " ,@_Search = " + Utils.valNull(search)
                    + " ,@_CurrentLastRowKeyID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
            }       //RowLast


            public static string RowPrevious(int id, string search = "") // Procedure to get the Previous entry of data 
            { 
                return "EXEC " + SysDataSP + " @_CreatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID) //audit trail
                    + " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                    + " ,@_Search = " + Utils.valNull(search)
                    + " ,@_CurrentRowKeyID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
            }       //RowPrevious


            public static string RowNext(int id, string search = "") // Procedure to get the Next entry of data 
            { 
                return "EXEC " + SysDataSP + " @_CreatedBy=" + Utils.GetSessionValue(Sessions.UserEntryID) //audit trail
                    + " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                    + " ,@_Search = " + Utils.valNull(search)
                    + " ,@_CurrentNextRowKeyID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
            }       //RowNext

        #endregion      //#region Search  

        #region Methods // Instance Methods

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "&amp;").Replace(">", "&gt;").Replace("?", "");
        }

        /// <summary>
        /// Unlike ToString, this includes the device parent by default, which can trigger its
        /// database load, and it also escapes braces. Because the parent's text begins with ?,
        /// removing every question mark removes that nested one too.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace(">", "&gt;").Replace("{", "&lbrace;").Replace("}", "&rbrace;").Replace("?", "");
        }

        /// <summary>
        /// A field is written only when set: ids below 1, empty strings and nullable stamps without
        /// a value are skipped, while IsDeleted and SysRowVersion are always written. For EntryID
        /// 5, name A, IsDeleted false and SysRowVersion 3 the result is
        /// ?_EntryID=5&amp;_PlayListName=A&amp;_IsDeleted=False&amp;_SysRowVersion=3&amp;&amp;amp;.
        /// With withParents true, the device is written as GarvaliaDeviceFK= (no underscore)
        /// followed by the parent's own parameter text.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (this.EntryID < 1 ?  "" :  "_EntryID=" +  this.EntryID + "&")  //InternalId
            + (string.IsNullOrEmpty(this.PlayListName)  ?  "" :  "_PlayListName=" +  this.PlayListName + "&")
            + (this.GarvaliaDeviceFK < 1 ?  "" :  withParents == false ?  "_GarvaliaDeviceFK=" + this.GarvaliaDeviceFK.ToString() + "&" : "GarvaliaDeviceFK=" + GarvaliaDeviceGarvaliaDeviceFK.ToStringUrlParameters(withParents) + "&")  //GarvaliaDevice
            + (!this.CreatedBy.HasValue?  "" :   "_CreatedBy=" +  this.CreatedBy + "&")  //user stamp
            + (!this.CreatedOn.HasValue?  "" :   "_CreatedOn=" +  this.CreatedOn + "&")  //date stamp
            + (!this.UpdatedBy.HasValue?  "" :   "_UpdatedBy=" +  this.UpdatedBy + "&")  //user stamp
            + (!this.UpdatedOn.HasValue?  "" :   "_UpdatedOn=" +  this.UpdatedOn + "&")  //date stamp
            + "_IsDeleted=" + this.IsDeleted + "&"  //Active flag
            + "_SysRowVersion=" + this.SysRowVersion + "&"
            + (string.IsNullOrEmpty(this.SysRef) ?  "" :  "_SysRef=" +  this.SysRef + "&")
            + "&amp;"
            ;
        } // end to string for url parameters
        
        /// <summary>
        /// Strips &amp;amp; and then every remaining &amp;, so the fields run together with no
        /// separator; the parent is never included.
        /// </summary>
        public string ToStringUrl()
        {
            return  this.ToStringUrlParameters()
                           .Replace(@"?EntryID=", "")
                           .Replace(@"&amp;", "")
                           .Replace("&", "");
        } // With no parents

        #endregion      //#region Methods // Instance Methods

        #region Parents

        private GarvaliaDevice GarvaliaDeviceGarvaliaDeviceFK__;
        /// <summary>
        /// Returns null without querying when GarvaliaDeviceFK is below 1; otherwise it runs one
        /// query and caches the first row. A missing row leaves the cache null, so each later
        /// access queries again.
        /// </summary>
        [ForeignKey("GarvaliaDeviceFK")]
        [InverseProperty("PlayListGarvaliaDeviceFKs")]
        public virtual GarvaliaDevice GarvaliaDeviceGarvaliaDeviceFK { get { return GarvaliaDeviceFK >= 1 ? (GarvaliaDeviceGarvaliaDeviceFK__ ?? (GarvaliaDeviceGarvaliaDeviceFK__ = DTO.GarvaliaDevice_X("SELECT * FROM tbGarvaliaDevice WHERE entryID=" + this.GarvaliaDeviceFK).FirstOrDefault())) : null; }}

        #endregion	//#region Parents  

        #region Childs
        /// <summary>
        /// Get all the data for PlayListFK with specified filter
        /// </summary>
        /// <param name="sqlFilter">Filter such as "Name='John'".</param>
        public virtual async Task<ICollection<VideoPlayList>> VideoPlayListPlayListFKs(string sqlFilter = "")
        {
            // An explicit filter is kept as given; with none, a saved row gets
            // PlayListFK=<EntryID>, for example PlayListFK=7. With no filter and an EntryID of 0,
            // an empty filter reaches the procedure.
            if (sqlFilter == "" && this.EntryID > 0) { sqlFilter = "PlayListFK=" + this.EntryID; }

            // The filter goes in as the value of @_Filter through the {0} placeholder rather than
            // being spliced into the command text. Results are untracked, and the context is
            // disposed once the list has been read.
            using (var ctx = new ErpDb(Global.CnnErpDb))
                    return await ctx.VideoPlayListPlayListFKs.SqlQuery("VideoPlayList_X @_Filter={0} ", sqlFilter).AsNoTracking().ToListAsync();
        } //VideoPlayListPlayListFK FK Transaction Set VideoPlayListPlayListFK 

        #endregion    //#region Childs

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        /// <summary>
        /// Values below 1 mean no device: the parent property returns null and the URL text omits
        /// the field.
        /// </summary>
        public int GarvaliaDeviceFK { get; set; }
        public bool IsDeleted { get; set; }
        public string PlayListName { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }   //PlayList
}
