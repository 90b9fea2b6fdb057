/*
 * Maps the tbSocialMedia table to an entity whose auto properties hold each column, and builds
 * text forms of a row plus EXEC command strings for a stored procedure. Every text form starts
 * from ToStringUrlParameters and is then reshaped by plain string replacement. The static SP
 * methods and SocialMedia_Search.Search all begin with the same EXEC head. That head names the
 * procedure and passes the values Utils.GetSessionValue returns for the user and session IDs.
 * SocialMediaAccountSocialMediaFKs loads child account rows whose SocialMediaFK matches this row's
 * EntryID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	/// <summary>Stores all SocialMedia entities</summary>
	[Table("tbSocialMedia", Schema = "dbo")]
    public partial class SocialMedia
    {
        #region Props

        #region Field Declarations
		/// <summary>Holds the value of the tbSocialMedia.EntryID field.</summary>
        private int m_EntryID;

		/// <summary>Holds the value of the tbSocialMedia.SocialMediaName field.</summary>
        private string m_SocialMediaName;

		/// <summary>Holds the value of the tbSocialMedia.SocialMediaUrl field.</summary>
        private string m_SocialMediaUrl;

		/// <summary>Holds the value of the tbSocialMedia.CreatedBy field.</summary>
        private int? m_CreatedBy;

		/// <summary>Holds the value of the tbSocialMedia.CreatedOn field.</summary>
        private DateTime? m_CreatedOn;

		/// <summary>Holds the value of the tbSocialMedia.UpdatedBy field.</summary>
        private int? m_UpdatedBy;

		/// <summary>Holds the value of the tbSocialMedia.UpdatedOn field.</summary>
        private DateTime? m_UpdatedOn;

		/// <summary>Holds the value of the tbSocialMedia.IsDeleted field.</summary>
        private bool m_IsDeleted;

		/// <summary>Holds the value of the tbSocialMedia.SysRowVersion field.</summary>
        private Int64 m_SysRowVersion;
        #endregion

		#region SettersAndGetters

		public string _ModelName
		{
			get { return @"SocialMedia"; }
		}
		public string _TableName 
		{
			get { return @"tbSocialMedia"; }
		}
		/// <summary>
		/// Selects every column; the NOLOCK table hint makes SQL Server read without taking shared
		/// locks.
		/// </summary>
		public string _SelectSQL
		{
			get { return @"SELECT [tbSocialMedia].* FROM [tbSocialMedia] WITH (NOLOCK) "; }
		}
		#endregion
        #endregion

		#region Functions
		public override string ToString() 
		{ 
			// For EntryID 5 and name X this turns
			// "?EntryID=5&amp;SocialMediaName=X&amp;IsDeleted=False&amp;SysRowVersion=0&amp;" into
			// "EntryID=5&SocialMediaName=X&IsDeleted=False&SysRowVersion=0&". The trailing "&" is
			// kept, and any "?" inside a value is also removed.
			return ToStringUrlParameters().Replace("&amp;","&").Replace("%3d","=").Replace("?","");
		}
			
        public string ToStringJson(bool withParents = true)
        {
            // Only encoded sequences already inside values are rewritten, so the leading "?" and
            // the literal "=" after each name stay. For the row above this gives
            // "?EntryID=5&SocialMediaName=X&IsDeleted=False&SysRowVersion=0&".
            return ToStringUrlParameters(withParents).Replace("&amp;","&").Replace("%3d",":")
                .Replace("%2c","-").Replace("%20"," ")
                .Replace("&#174","");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1, null or empty strings and null nullable columns are left out,
            // while IsDeleted and SysRowVersion are always written. Values are not encoded, and
            // dates use the current culture's format through string concatenation. Every pair,
            // including the last, ends with "&amp;".
            return  "?"+
					(EntryID < 1 ? "" : "EntryID=" + EntryID + "&amp;") +
					(string.IsNullOrEmpty(SocialMediaName) ? "" : "SocialMediaName=" + SocialMediaName + "&amp;") +
					(string.IsNullOrEmpty(SocialMediaUrl) ? "" : "SocialMediaUrl=" + SocialMediaUrl + "&amp;") +
					(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&amp;") +
					(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&amp;") +
					(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&amp;") +
					(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&amp;") + 
					("IsDeleted=" + IsDeleted + "&amp;") +
					("SysRowVersion=" + SysRowVersion + "&amp;") + "";
        }

        public string ToStringUrl()
        {
            // Removing both "&amp;" and "&" runs the pairs together, e.g.
            // "EntryID=5SocialMediaName=X...", and also strips ampersands inside values.
            return ToStringUrlParameters().Replace("?","").Replace("&amp;","").Replace("&","");
        }
	
		public virtual async Task<ICollection<SocialMediaAccount>> SocialMediaAccountSocialMediaFKs(string sqlFilter = "")
		{
			// sqlFilter is appended right after the equality test, so a non-empty filter has to
			// begin with its own connector such as " AND ..." for the statement to stay valid.
			return await Utils.GetModelsAsync<SocialMediaAccount>(0, @"SELECT * FROM [tbSocialMediaAccount] where [tbSocialMediaAccount].SocialMediaFK = " + EntryID.ToString()  + 
				sqlFilter + " ;\n");
		}

		#endregion

		#region SP's
        /// <summary>
        /// Static with a private getter, so assigning it changes the procedure used by every later
        /// command from this class.
        /// </summary>
        public static string SysDataSP { private get; set; } = @"[dbo].[spAdmSysData]";
        /// <summary>
        /// Expression-bodied, so the session values are read again each time a command string is
        /// built. The session ID goes through Utils.SingleQuotesExceptNull, while the user ID is
        /// inserted as returned.
        /// </summary>
        private static string _SysDataSP => @"EXEC " + SysDataSP + @" 
						       @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",
						       @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID));

		public static string ALL(string search="", int pageNo = 1, int pageSize=25)
        { 
			// Page numbers use invariant digits, e.g. pageNo 2 and pageSize 25 end the command
			// with ", @PageNo=2, @PageSize=25".
			return _SysDataSP + ", @SearchString=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)+ @", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
        public static string RowFirst(int id, string search = "")
        { 
			// The id is written in invariant digits, so 42 gives ", @SelectedEntryID=42".
			return _SysDataSP + ", @SearchString=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @SelectedEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
        public static string RowLast(int id, string search = "")
        { 
			return _SysDataSP + ", @SearchString=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @SelectedEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

        public static string RowPrevious(int id, string search = "")
        { 
			return _SysDataSP + ", @SearchString=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @SelectedEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
        public static string RowNext(int id, string search = "")
        { 
			return _SysDataSP + ", @SearchString=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @SelectedEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	public int EntryID { get; set; }
    	public bool IsDeleted { get; set; }
    	public long SysRowVersion { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public string SocialMediaName { get; set; }
    	public string SocialMediaUrl { get; set; }
    }
	
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SocialMedia_Search
	{
		#region Props
		#region Field Declarations
		/// <summary>Holds the value of the Search.EntryID field.</summary>
		private Int32? m_EntryID_1;

		/// <summary>Holds the value of the Search.EntryID field.</summary>
        private Int32? m_EntryID_2;

		/// <summary>Holds the value of the Search.SocialMediaName field.</summary>
        private string m_SocialMediaName_1;

		/// <summary>Holds the value of the Search.SocialMediaUrl field.</summary>
        private string m_SocialMediaUrl_1;
		#endregion
        #endregion

		#region Functions
		#endregion

		#region SP's
        /// <summary>
        /// Per instance, unlike the entity's static setting. The class-level Bind Exclude keeps MVC
        /// model binding from setting it from request data.
        /// </summary>
        public string SysDataSP { private get; set; } = @"[dbo].[spAdmSysData]";
        private string _SysDataSP => @"EXEC " + SysDataSP + @" 
						       @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",
						       @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID));

		public string Search()
		{
			// A parameter is added only when its filter is set. The integer filters are passed
			// through valNull with true, and string filters are included whenever they are
			// non-null, even if empty. For example, EntryID_1 = 3 alone yields the head followed
			// by ", @EntryID_1=" and valNull("3", true).
			return _SysDataSP + 
				(EntryID_1.HasValue ? ", @EntryID_1="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true): "") + 
				(EntryID_2.HasValue ? ", @EntryID_2="+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true): "") + 
				(SocialMediaName_1 == null ? "" : ", @SocialMediaName_1=" + ErpWeb.Services.MyCode.Utils.valNull(SocialMediaName_1)) + 
				(SocialMediaUrl_1 == null ? "" : ", @SocialMediaUrl_1=" + ErpWeb.Services.MyCode.Utils.valNull(SocialMediaUrl_1));
		}
		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string SocialMediaName_1 { get; set; }
		public string SocialMediaUrl_1 { get; set; }
	}
}
