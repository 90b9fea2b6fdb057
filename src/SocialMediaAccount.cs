/*
 * Maps the tbSocialMediaAccount table to the SocialMediaAccount model, which points to its parent
 * SocialMedia row through SocialMediaFK. Properties can be dumped as query-string style text,
 * where withParents swaps the numeric key for the parent's own dump. The parent itself is loaded
 * lazily through DTO.SocialMedia_X and kept in a field. The class also queries the child rows
 * keyed by this EntryID and builds EXEC command strings for the shared data procedure from the
 * session user and session IDs.
 */
using System.Linq;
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
	/// <summary>Stores all SocialMediaAccount entities</summary>
	[Table("tbSocialMediaAccount", Schema = "dbo")]
    public partial class SocialMediaAccount
    {
        #region Props

        #region Field Declarations
		/// <summary>Holds the value of the tbSocialMediaAccount.EntryID field.</summary>
        private int m_EntryID;

		/// <summary>Holds the value of the tbSocialMediaAccount.SocialMediaFK field.</summary>
        private int m_SocialMediaFK;

		/// <summary>Holds the value of the tbSocialMediaAccount.AccountName field.</summary>
        private string m_AccountName;

		/// <summary>Holds the value of the tbSocialMediaAccount.AccountUrl field.</summary>
        private string m_AccountUrl;

		/// <summary>Holds the value of the tbSocialMediaAccount.FirstName field.</summary>
        private string m_FirstName;

		/// <summary>Holds the value of the tbSocialMediaAccount.LastName field.</summary>
        private string m_LastName;

		/// <summary>Holds the value of the tbSocialMediaAccount.BirthDate field.</summary>
        private DateTime? m_BirthDate;

		/// <summary>Holds the value of the tbSocialMediaAccount.Password field.</summary>
        private string m_Password;

		/// <summary>Holds the value of the tbSocialMediaAccount.Notes field.</summary>
        private string m_Notes;

		/// <summary>Holds the value of the tbSocialMediaAccount.CreatedBy field.</summary>
        private int? m_CreatedBy;

		/// <summary>Holds the value of the tbSocialMediaAccount.CreatedOn field.</summary>
        private DateTime? m_CreatedOn;

		/// <summary>Holds the value of the tbSocialMediaAccount.UpdatedBy field.</summary>
        private int? m_UpdatedBy;

		/// <summary>Holds the value of the tbSocialMediaAccount.UpdatedOn field.</summary>
        private DateTime? m_UpdatedOn;

		/// <summary>Holds the value of the tbSocialMediaAccount.IsDeleted field.</summary>
        private bool m_IsDeleted;

		/// <summary>Holds the value of the tbSocialMediaAccount.SysRowVersion field.</summary>
        private Int64 m_SysRowVersion;

		/// <summary>Holds the value of the tbSocialMediaAccount.SysRef field.</summary>
        private string m_SysRef;

		/// <summary> Holds the Type.SocialMedia object prop that represents the model object SocialMedia</summary>
        private SocialMedia m_SocialMediaSocialMediaFK;
        #endregion

		#region SettersAndGetters
		/// <summary>
		/// Fixed model name, table name and base query for generic callers. NOLOCK reads can
		/// include uncommitted rows, and the trailing space lets a WHERE clause follow.
		/// </summary>
		public string _ModelName
		{
			get { return @"SocialMediaAccount"; }
		}
		public string _TableName 
		{
			get { return @"tbSocialMediaAccount"; }
		}
		public string _SelectSQL
		{
			get { return @"SELECT [tbSocialMediaAccount].* FROM [tbSocialMediaAccount] WITH (NOLOCK) "; }
		}
		#endregion
        #endregion

		#region Functions
		/// <summary>
		/// Uses the default withParents = false, so it shows only the SocialMediaFK number and
		/// never loads the parent.
		/// </summary>
		public override string ToString() 
		{ 
			return ToStringUrlParameters().Replace("&amp;","&").Replace("%3d","=").Replace("?","");
		}
			
        /// <summary>
        /// withParents defaults to true here, so a SocialMediaFK of 1 or more makes this call read
        /// the parent property, which can query the database on first use.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;","&").Replace("%3d",":")
                .Replace("%2c","-").Replace("%20"," ")
                .Replace("&#174","");
        }

        /// <summary>
        /// AccountName, FirstName, LastName, BirthDate and Password are always emitted, even when
        /// empty (e.g. "FirstName=&amp;amp;"), while AccountUrl, Notes and SysRef are dropped when
        /// empty. A set Password is always written as six asterisks. With withParents and
        /// SocialMediaFK 7, the parent's own text is embedded with its leading "?", e.g.
        /// "SocialMediaSocialMediaFK=?EntryID=7&amp;amp;...&amp;amp;&amp;amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return  "?"+
					(EntryID < 1 ? "" : "EntryID=" + EntryID + "&amp;") +
					((SocialMediaFK >= 1)?(!withParents) ? "SocialMediaFK=" + SocialMediaFK + "&amp;" : "SocialMediaSocialMediaFK=" + SocialMediaSocialMediaFK.ToStringUrlParameters(withParents) + "&amp;" : "") +
					(string.IsNullOrEmpty(AccountName) ? "AccountName=&amp;" : "AccountName=" + AccountName + "&amp;") +
					(string.IsNullOrEmpty(AccountUrl) ? "" : "AccountUrl=" + AccountUrl + "&amp;") +
					(string.IsNullOrEmpty(FirstName) ? "FirstName=&amp;" : "FirstName=" + FirstName + "&amp;") +
					(string.IsNullOrEmpty(LastName) ? "LastName=&amp;" : "LastName=" + LastName + "&amp;") +
					(!BirthDate.HasValue ? "BirthDate=&amp;" : "BirthDate=" + BirthDate + "&amp;") +
					(string.IsNullOrEmpty(Password) ? "Password=&amp;" : "Password=******&amp;") +
					(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&amp;") +
					(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&amp;") +
					(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&amp;") +
					(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&amp;") +
					(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&amp;") + 
					("IsDeleted=" + IsDeleted + "&amp;") +
					("SysRowVersion=" + SysRowVersion + "&amp;") +
					(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&amp;") + 
					"";
        }

        /// <summary>
        /// Strips every "?" and separator, nested parent text included, so the pairs run together
        /// without delimiters.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&amp;","").Replace("&","");
        }
	
        /// <summary>
        /// These Entity Framework attributes tie this navigation to the SocialMediaFK column and
        /// name the inverse member on SocialMedia.
        /// </summary>
        [ForeignKey("SocialMediaFK")]
        [InverseProperty("SocialMediaAccountSocialMediaFKs")]
		public virtual SocialMedia SocialMediaSocialMediaFK 
		{
			// A SocialMediaFK below 1 returns null without a query. Otherwise the first read runs
			// the lookup, and later reads return the stored object. If no row matches, null is
			// stored, so the next read queries again.
			get
			{
				if (SocialMediaFK < 1)
					return null;
					
				return m_SocialMediaSocialMediaFK ?? (m_SocialMediaSocialMediaFK = DTO.SocialMedia_X(@"SELECT * FROM tbSocialMedia WHERE [tbSocialMedia].EntryID = " + SocialMediaFK.ToString()).FirstOrDefault());
			}
		} 
	
		/// <summary>
		/// sqlFilter follows the EntryID number directly and needs its own leading connector, e.g.
		/// " AND IsDeleted = 0".
		/// </summary>
		public virtual async Task<ICollection<SocialMediaTalneViotachment>> SocialMediaTalneViotachmentSocialMediaAccountFKs(string sqlFilter = "")
		{
			return await DTO.SocialMediaTalneViotachmentAsync(@"select * from [tbSocialMediaTalneViotachment] where [tbSocialMediaTalneViotachment].SocialMediaAccountFK = " + EntryID.ToString()  + 
				sqlFilter + " ;\n");
		}

		#endregion

		#region SP's
        /// <summary>
        /// Static and publicly readable here, so one assignment changes the procedure used by all
        /// later commands from this class.
        /// </summary>
        public static string SysDataSP { get; set; } = @"[dbo].[spAdmSysData]";
        /// <summary>
        /// Re-evaluated on each access, so every command uses the session values at the moment it
        /// is built. The SessionID goes through Utils.SingleQuotesExceptNull, and the UserID does
        /// not.
        /// </summary>
        private static string _SysDataSP => @"EXEC " + SysDataSP + @" 
						       @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",
						       @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID));

		public static string ALL(string search="", int pageNo = 1, int pageSize=25)
        { 
			return _SysDataSP + ", @SearchString=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)+ @", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
        /// <summary>
        /// Adds only the search text and the selected EntryID; RowLast, RowPrevious and RowNext add
        /// the same two parameters.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        { 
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
    	public string Notes { get; set; }
    	public string SysRef { get; set; }
    	public long SysRowVersion { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public string AccountName { get; set; }
    	public string AccountUrl { get; set; }
    	public DateTime? BirthDate { get; set; }
    	public string FirstName { get; set; }
    	public string LastName { get; set; }
    	public string Password { get; set; }
    	/// <summary>
    	/// Values below 1 mean no parent: the navigation property returns null, and
    	/// ToStringUrlParameters leaves the key out.
    	/// </summary>
    	public int SocialMediaFK { get; set; }
    }
	
}
