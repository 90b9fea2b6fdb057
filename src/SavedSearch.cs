/*
 * Represents one row of tbSavedSearch and turns it into query-string or JSON-style text. It lazily
 * loads the parent UserData row through DTO.UserData_X. It also builds EXEC statements for the
 * stored procedure named in SysDataSP, covering paging, first/last/previous/next navigation and
 * filtered search. Every statement builder splices SysDataSP and the session's user and session
 * values in as they stand, so SysDataSP must hold the procedure name before any builder runs.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services;
namespace ErpWeb.Services.Models {
	// ░░░ ░░░░░░░░░░░░░ ░░░  SavedSearch  ░░░ ░░░░░░░░░░░░░ ░░░
	[System.ComponentModel.DataAnnotations.Schema.Table("tbSavedSearch", Schema="dbo")]
	public partial class SavedSearch {				// SavedSearch
		public string _ModelName { get { return "SavedSearch"; } }
		public string _TableName { get { return "tbSavedSearch"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbSavedSearch"; } }

		/// <summary>
		/// Values below 1 count as unsaved: serialization then writes SavedSearchID with no value,
		/// and ToString drops it.
		/// </summary>
		public int EntryID			{get; set;}
		public int UserDataFK			{get; set;}
		public string SearchName			{get; set;}
		public string SearchSQL			{get; set;}
		public int? CreatedBy			{get; set;}
		public DateTime? CreatedOn			{get; set;}
		public int? UpdatedBy			{get; set;}
		public DateTime? UpdatedOn			{get; set;}
		public bool IsDeleted			{get; set;}
		public long SysRowVersion			{get; set;}
		public string SysRef			{get; set;}


        public override string ToString() {
            // For example, EntryID 7 with UserDataFK 3 turns
            // "?SavedSearchID=7&UserDataFK=3&IsDeleted=False..." into
            // "ID=7&UserDataFK=3&IsDeleted=False...".
            return this.ToStringUrlParameters(false).Replace("?SavedSearchID=", "ID=").Replace("SavedSearch_", "").Replace("ID=0", "");
        }       

		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("?SavedSearchID=", "ID=").
				Replace("SavedSearch_", "").
				Replace("%2b", "+").
				Replace("%40", "@").
				Replace("%2F", "/");
		}

        /// <summary>
        /// Null or empty strings and unset nullables are left out, while IsDeleted and
        /// SysRowVersion are always written. Values are not URL-encoded, and dates use the current
        /// culture's format. With withParents, UserDataFK is replaced by "&amp;UserData_" followed
        /// by the parent's own parameter string.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return  (
                "?" + ((EntryID<1)? "SavedSearchID=": "SavedSearchID="+ EntryID.ToString() + "") +

				((UserDataFK < 1)? "" : 
					(withParents)? 
						 "&UserData_"+ UserDataUserDataFK.ToStringUrlParameters(withParents) : 
						 "&UserDataFK="+ UserDataFK.ToString()
						) +

				((string.IsNullOrEmpty(SearchName))? "" : "&SearchName=" + SearchName) +

				((string.IsNullOrEmpty(SearchSQL))? "" : "&SearchSQL=" + SearchSQL) +

				((!CreatedBy.HasValue)? "" : "&CreatedBy=" + CreatedBy.ToString()) +

				((!CreatedOn.HasValue)? "" : "&CreatedOn=" + CreatedOn.ToString()) +

				((!UpdatedBy.HasValue)? "" : "&UpdatedBy=" + UpdatedBy.ToString()) +

				((!UpdatedOn.HasValue)? "" : "&UpdatedOn=" + UpdatedOn.ToString()) +
				"&IsDeleted=" + IsDeleted.ToString() +
				"&SysRowVersion=" + SysRowVersion.ToString() +

				((string.IsNullOrEmpty(SysRef))? "" : "&SysRef=" + SysRef) +
				""
			);
        }

        /// <summary>
        /// Replace removes every question mark, including any inside SearchName or SearchSQL, not
        /// only the leading one.
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters(false).Replace("?", "");
		} // end


/*
░░░ ░░░░░░░░░░░░░░░░░░░░░ Parent Table Relationship: ░░░░░░░░░░░░░░░░░░░░░ ░░░

░░░░░░░░░░░░░░ FK_SavedSearch_UserDataFK ░░░░░░░░░░░░░░░
Source Table: tbSavedSearch, Source Column: UserDataFK
Target Table: tbUserData, Target Column: UserDataID

*/


		// UserDataFK
		/////////////////////////////////////////////////////

		UserData userDataUserDataFK;

		/// <summary>
		/// Binds this navigation to UserDataFK and pairs it with the SavedSearchUserDataFKs
		/// collection on UserData.
		/// </summary>
		[ForeignKey("UserDataFK")]
		[InverseProperty("SavedSearchUserDataFKs")]
		public virtual UserData UserDataUserDataFK {
			get {							// GET inner
				// A key below 1 returns null without a query.
				if (UserDataFK < 1) {return null;}
				// Only a non-null result is cached, so a missing parent is looked up again on
				// every access.
				if (userDataUserDataFK == null) {
					userDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = "+ UserDataFK.ToString()).FirstOrDefault();
				}
				return userDataUserDataFK;
			}								// GET inner
		}

		/////////////////////////////////////////////////////




		// STATIC
		/////////////////////////////////////////////////////
		
		static string Connection = Sessions.ConnectionString();

		public static string ALL(string search="", int pageNo=1, int pageSize=25) {
			return "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", "+ Utils.valNull(search) +" , "+ pageNo.ToString(CultureInfo.InvariantCulture) +", "+ pageSize.ToString(CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// Same shape as ALL, but the fifth argument is a navigation code (0 here) and the sixth is
        /// the current row id.
        /// </summary>
        public static string RowFirst(int id, string search="") {
            return  "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", "+ Utils.valNull(search) +" , 0, "+ id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes code 2, next to the row id.
        /// </summary>
        public static string RowLast(int id, string search="") {
            return  "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", "+ Utils.valNull(search) +" , 2, "+ id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes code 3, next to the row id.
        /// </summary>
        public static string RowPrevious(int id, string search="") {
            return  "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", "+ Utils.valNull(search) +" , 3, "+ id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes code 4, next to the row id.
        /// </summary>
        public static string RowNext(int id, string search="") {
            return  "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", "+ Utils.valNull(search) +" , 4, "+ id.ToString(CultureInfo.InvariantCulture);
        }

        /////////////////////////////////////////////////////


		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}													// SavedSearch

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SavedSearch_Search {				// SavedSearch_Search

		string Connection = Sessions.ConnectionString();

		public int? EntryID_1			{get; set;}
		public int? EntryID_2			{get; set;}
		public int? UserDataFK_1			{get; set;}
		public int? UserDataFK_2			{get; set;}
		public string SearchName_1			{get; set;}
		public string SearchName_2			{get; set;}
		public string SearchSQL_1			{get; set;}
		public string SearchSQL_2			{get; set;}

		public string Search() {
            return "EXEC "+ SysDataSP +" @JSON, " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + "" +((!EntryID_1.HasValue) ? "" : ", @EntryID_1="+ Utils.valNull(EntryID_1.ToString(), true)) +((!EntryID_2.HasValue) ? "" : ", @EntryID_2="+ Utils.valNull(EntryID_2.ToString(), true)) +((!UserDataFK_1.HasValue) ? "" : ", @UserDataFK_1="+ Utils.valNull(UserDataFK_1.ToString(), true)) +((!UserDataFK_2.HasValue) ? "" : ", @UserDataFK_2="+ Utils.valNull(UserDataFK_2.ToString(), true)) +((SearchName_1 == null) ? "" : ", @SearchName_1="+ Utils.valNull(SearchName_1, false)) +((SearchSQL_1 == null) ? "" : ", @SearchSQL_1="+ Utils.valNull(SearchSQL_1, false));
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}													// SavedSearch_Search


}
