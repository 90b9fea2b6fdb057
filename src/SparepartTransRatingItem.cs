/*
 * Maps rows of tbSparepartTransRatingItem to an object and renders that object as text, building
 * each text form from the one string made by ToStringUrlParameters. The class also builds SQL
 * strings: a foreign-key query that it hands to DTO.SparepartTransRating_X, and static EXEC
 * statements for list and row-navigation stored procedures. Those static builders all read the
 * schema name from the static SysDataSP field, so setting it changes every later statement in the
 * process. SparepartTransRatingItem_Search builds its EXEC statement from optional criteria held
 * on each instance, using its own per-instance schema name.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web.Configuration;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Diagnostics;




namespace ErpWeb.Services.Models
{
    [Table("tbSparepartTransRatingItem", Schema = "dbo")]
    public class SparepartTransRatingItem
    {
        #region

        public SparepartTransRatingItem()
  		{
		}

        #region Variables
         
        /// <summary>
        /// Backs EntryID, which _SelectSQL reads from the [ID] column. Like every setter here, it
        /// assigns only when the value differs and has no other effect.
        /// </summary>
        int IDField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int EntryID { get { return this.IDField; } set { if ((this.IDField != value)) this.IDField = value; } }
        

        string SparepartTransRatingItemNameField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string SparepartTransRatingItemName { get { return this.SparepartTransRatingItemNameField; } set { if ((this.SparepartTransRatingItemNameField != value)) this.SparepartTransRatingItemNameField = value; } }
        

        int? CreatedByField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? CreatedBy { get { return this.CreatedByField; } set { if ((this.CreatedByField != value)) this.CreatedByField = value; } }
        

        System.DateTime? CreatedOnField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public System.DateTime? CreatedOn { get { return this.CreatedOnField; } set { if ((this.CreatedOnField != value)) this.CreatedOnField = value; } }
        

        int? UpdatedByField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? UpdatedBy { get { return this.UpdatedByField; } set { if ((this.UpdatedByField != value)) this.UpdatedByField = value; } }
        

        System.DateTime? UpdatedOnField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public System.DateTime? UpdatedOn { get { return this.UpdatedOnField; } set { if ((this.UpdatedOnField != value)) this.UpdatedOnField = value; } }
        

        bool IsDeletedField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDeleted { get { return this.IsDeletedField; } set { if ((this.IsDeletedField != value)) this.IsDeletedField = value; } }
        

        /// <summary>
        /// Backs SysRowVersion, stored as a long.
        /// </summary>
        long VersionField;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public long SysRowVersion { get { return this.VersionField; } set { if ((this.VersionField != value)) this.VersionField = value; } }        
        #endregion

        public string _ModelName { get { return "SparepartTransRatingItem"; } }
        public string _TableName { get { return "tbSparepartTransRatingItem"; } }
        /// <summary>
        /// Selects all eight mapped columns with no WHERE clause, so it returns deleted rows as
        /// well.
        /// </summary>
        public string _SelectSQL { get { return "SELECT [ID],[SparepartTransRatingItemName],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion] FROM [tbSparepartTransRatingItem]"; } }

        /// <summary>
        /// Drops the model prefix and its trailing "&amp;". CreatedBy always emits a pair, so an
        /// "&amp;" always follows the prefix. For example, EntryID 5 with name Oil gives
        /// "EntryID=5&amp;SparepartTransRatingItemName=Oil&amp;CreatedBy=null&amp;...".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "'")
            .Replace("?Model=SparepartTransRatingItem&", "")
            .Replace("%20"," ");
        }

        /// <summary>
        /// Swaps double quotes for single quotes and maps "%3D", "%5B" and "%5D" to ":", "{" and
        /// "}". These sequences appear only if a field value contains them, because no value is
        /// encoded.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'")
            .Replace("?Model=SparepartTransRatingItem&", "")
            .Replace("%3D",":")
            .Replace("%5B","{")
            .Replace("%5D","}");
        }
     
        /// <summary>
        /// EntryID below 1 and an empty or null name are left out. Null CreatedBy, CreatedOn,
        /// UpdatedBy and UpdatedOn emit the literal text null. IsDeleted emits True or False, and
        /// dates use the current culture's ToString. Values are joined as they are, with no URL
        /// encoding.
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            return   "?Model=SparepartTransRatingItem" 
                + (EntryID<1?"":("&EntryID="+EntryID.ToString()+""))
                + (string.IsNullOrEmpty(SparepartTransRatingItemName) ? "" : ("&SparepartTransRatingItemName=" + SparepartTransRatingItemName + ""))
                + (CreatedBy==null?"&CreatedBy=null":("&CreatedBy="+CreatedBy.ToString()+""))
                + (CreatedOn==null?"&CreatedOn=null":("&CreatedOn="+CreatedOn.ToString()+""))
                + (UpdatedBy==null?"&UpdatedBy=null":("&UpdatedBy="+UpdatedBy.ToString()+""))
                + (UpdatedOn==null?"&UpdatedOn=null":("&UpdatedOn="+UpdatedOn.ToString()+""))
                + "&IsDeleted=" + IsDeleted.ToString() 
                + "&SysRowVersion=" + SysRowVersion.ToString()
                + ""; 
        }

        public string ToStringUrl()
        {
            // Removes the prefix without its "&", then turns every "&" into "?". The result reads
            // "?EntryID=5?SparepartTransRatingItemName=Oil?...", and any "&" inside the name
            // becomes "?" too.
            return ToStringUrlParameters().Replace("?Model=SparepartTransRatingItem", "").Replace("&", "?").Replace("%20", " ");
        }

        #endregion

        #region ForeignKeys
        
        /// <summary>
        /// Rejects the filter with a plain Exception when CRUD.IsFilterCondition refuses it. An
        /// accepted blank filter adds no AND clause, and the child rows are matched on this item's
        /// EntryID.
        /// </summary>
        public virtual async Task<ICollection<SparepartTransRating>> SparepartTransRatingSparepartTransRatingItemFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.SparepartTransRating_X("SELECT * FROM tbSparepartTransRating WHERE SparepartTransRatingItemFK=" + EntryID + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND " + sqlFilter));
        }

        #endregion        
        #region Static Methods

       
        /// <summary>
        /// Static, so one value is shared by every caller. The setter is public but the getter is
        /// private, so only this class reads it.
        /// </summary>
        private static string SysDataSPField = "SysData";
        public static string SysDataSP { private get { return SysDataSPField; } set { SysDataSPField = value;  } }

        
        /// <summary>
        /// Arguments go in this order: user entry ID from the session, the session ID passed
        /// through Utils.SingleQuotesExceptNull, the search text passed through Utils.valNull, then
        /// page number and size. The numbers use invariant culture, so page 2 of 25 ends in ", 2,
        /// 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC "+ SysDataSP +".[SparepartTransRatingItem_ALL] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", " + pageNo.ToString(CultureInfo.InvariantCulture)+", "+pageSize.ToString(CultureInfo.InvariantCulture)+"";
        }

		/// <summary>
		/// The four row-navigation builders share one argument list: user, session, search, then
		/// the current row's id. Only the procedure name differs between them.
		/// </summary>
		public static string RowFirst(int id, string search=""){ return "EXEC "+ SysDataSP +".[SparepartTransRatingItem_RowFirst] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", " + id.ToString(CultureInfo.InvariantCulture); }
        
        public static string RowLast(int id, string search=""){ return "EXEC "+ SysDataSP +".[SparepartTransRatingItem_RowLast] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", " + id.ToString(CultureInfo.InvariantCulture); }
        
        public static string RowPrevious(int id, string search=""){ return "EXEC "+ SysDataSP +".[SparepartTransRatingItem_RowPrevious] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", " + id.ToString(CultureInfo.InvariantCulture); }
        
        public static string RowNext(int id, string search=""){ return "EXEC " + SysDataSP +".[SparepartTransRatingItem_RowNext] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+", "+Utils.valNull(search)+", " + id.ToString(CultureInfo.InvariantCulture); }

    	#endregion Static Methods
    }
    
    
    
    /// <summary>
    /// Keeps MVC model binding from setting SysDataSP from request data, so only server code
    /// chooses the schema.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SparepartTransRatingItem_Search
	{
	    public SparepartTransRatingItem_Search() {}
 
        /// <summary>
        /// An instance field, unlike the static one on the model class, so each search object
        /// carries its own schema name.
        /// </summary>
        private string SysDataSPField = "SysData";
        public string SysDataSP { private get { return SysDataSPField; } set { SysDataSPField = value; } }

        /// <summary>
        /// A null value stays null through the ?. operator before Utils.valNull sees it.
        /// </summary>
        int? EntryIDField_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? EntryID_1 { get { return this.EntryIDField_1; } set { if ((this.EntryIDField_1 != value)) this.EntryIDField_1 = value; } }
        
        int? EntryIDField_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int? EntryID_2 { get { return this.EntryIDField_2; } set { if ((this.EntryIDField_2 != value)) this.EntryIDField_2 = value; } }
        
        string SparepartTransRatingItemNameField_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string SparepartTransRatingItemName_1 { get { return this.SparepartTransRatingItemNameField_1; } set { if ((this.SparepartTransRatingItemNameField_1 != value)) this.SparepartTransRatingItemNameField_1 = value; } }
        
        
        /// <summary>
        /// Arguments go in this order: user, session, EntryID_1, EntryID_2, then the name. The two
        /// IDs are sent to Utils.valNull with its second flag set to true, and the name is sent
        /// without it.
        /// </summary>
        public string Search()
        {
            return "EXEC "+ SysDataSP +".[SparepartTransRatingItem_Search] "+Utils.GetSessionValue(Sessions.UserEntryID)+", "+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))+ ", " + Utils.valNull(EntryID_1?.ToString(),true)+ ", " + Utils.valNull(EntryID_2?.ToString(),true)+ ", " + Utils.valNull(SparepartTransRatingItemName_1)+"";
            
        }

    }

}
