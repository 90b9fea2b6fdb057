/*
 * Maps rows of tbSocialPreferenceType to an entity and builds T-SQL EXEC text for a stored
 * procedure whose name sits in SysDataSP (default "sysdata"). The entity keeps its data in private
 * backing fields behind plain properties. ToStringUrlParameters renders those fields as a
 * marker-laden string, and ToString, ToStringJson and ToStringUrl rewrite that string by token
 * replacement. Every command builder, static or on the search class, starts with the same prefix:
 * the entity name, then the session's user and session IDs from Utils.GetSessionValue. Each
 * builder then appends its own arguments. The search class holds its own instance SysDataSP,
 * separate from the static one.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	#region SocialPreferenceType
	[Table(name: "tbSocialPreferenceType", Schema = "dbo")]
	public partial class SocialPreferenceType
	{
        /// <summary>
        /// All fields start at their defaults, so EntryID is 0 and ToStringUrlParameters writes
        /// #Add_Null# for it until a key is assigned.
        /// </summary>
        public SocialPreferenceType() { }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SocialPreferenceTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;

		/// <summary>
		/// Static, so assigning it through SysDataSP changes the procedure named by every later ALL
		/// and Row* call in the process.
		/// </summary>
		private static string _SysDataSP = "sysdata";
        
        /// <summary>
        /// Equals the quoted entity name that each command builder passes as the procedure's first
        /// argument.
        /// </summary>
        public String _ModelName { get => "SocialPreferenceType"; }
        public String _TableName { get => "tbSocialPreferenceType"; }
        /// <summary>
        /// Lists the columns in backing-field order; the text ends with a space after the table
        /// name.
        /// </summary>
        public String _SelectSQL { get => @"select tbSocialPreferenceType.EntryID
, tbSocialPreferenceType.SocialPreferenceTypeName
, tbSocialPreferenceType.CreatedBy
, tbSocialPreferenceType.CreatedOn
, tbSocialPreferenceType.UpdatedBy
, tbSocialPreferenceType.UpdatedOn
, tbSocialPreferenceType.IsDeleted
, tbSocialPreferenceType.SysRowVersion
 from tbSocialPreferenceType "; }

        /// <summary>
        /// Strips every '&amp;'. Example: EntryID 5, name "A", nullables null, IsDeleted false,
        /// SysRowVersion 0 gives
        /// "/EntryID=5SocialPreferenceTypeName=A#Add_Null##Add_Null##Add_Null##Add_Null#IsDeleted=FalseSysRowVersion=0".
        /// The markers stay because they are never replaced.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(oldValue: "#colon#", newValue: ":").Replace(oldValue: "#double_Quotes#", newValue: "/").Replace(oldValue: "&", newValue: "");
        }

        /// <summary>
        /// Keeps the '&amp;' separators. ToStringUrlParameters emits none of the replaced tokens
        /// itself, so these replacements only change text already present in property values, for
        /// example a name containing #openBrace#.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(oldValue: "#colon#", newValue: ":").Replace(oldValue: "#double_Quotes#", newValue: "/").Replace(oldValue: "#Add_with#", newValue: "&").Replace(oldValue: "#openBrace#", newValue: "{").Replace(oldValue: "#closeBrace#", newValue: "}");
        }

        /// <summary>
        /// EntryID below 1 is written as #Add_Null#, and a null or empty name as #Add_Empty#. A
        /// null nullable is written as #Add_Null#. IsDeleted and SysRowVersion are always written.
        /// Values go in unescaped, and dates use the current culture's DateTime.ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "/" +
                        ((EntryID >= 1) ? "&EntryID=" + EntryID.ToString() + "&" : "#Add_Null#") +
                         (string.IsNullOrEmpty(SocialPreferenceTypeName) ? "#Add_Empty#" : "SocialPreferenceTypeName=" + SocialPreferenceTypeName + "&") +
                         (CreatedBy==null ? "#Add_Null#" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                         (CreatedOn==null ? "#Add_Null#" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                         (UpdatedBy==null ? "#Add_Null#" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                         (UpdatedOn==null ? "#Add_Null#" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                        "IsDeleted=" + IsDeleted.ToString() + "&" +
                        "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                        "";
        }

        /// <summary>
        /// Removes every '/', every "= " and every '&amp;', so "/&amp;EntryID=5&amp;" becomes
        /// "EntryID=5". A name " A" becomes "SocialPreferenceTypeNameA", and slashes inside
        /// culture-formatted dates disappear too.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(oldValue: "/", newValue: "").Replace(oldValue: "= ", newValue: "").Replace(oldValue: "&", newValue: "");
        }

		#region Methods

		#region SocialPreferenceSocialPreferenceTypeFKs
		/// <summary>
		/// Returns a new empty list whatever sqlFilter holds; since it is virtual, a derived class
		/// can override it.
		/// </summary>
		public virtual async Task<ICollection<SocialPreference>> SocialPreferenceSocialPreferenceTypeFKs(string sqlFilter = "")
		{
			return new List<SocialPreference>();
		}
		#endregion SocialPreferenceSocialPreferenceTypeFKs
		
		#endregion Methods

		#region SqlMethods

		#region SysSocialPreferenceType
        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but not read it.
        /// </summary>
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " EXEC " + SysDataSP + " 'SocialPreferenceType' " +
                " , @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID, "''") +
                " , @SessionID_ = " + Utils.GetSessionValue(Sessions.SessionID, "''") +
                " , @Search_ =  " + Utils.valNull(search) +
                " , @PageNo_ =  " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                " , @PageSize_ =  " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds exactly the same text as RowLast, RowPrevious and RowNext for the same id and
        /// search; nothing in the string names the direction.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 'SocialPreferenceType' " +
                " , @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID, "''") +
                " , @SessionID_ = " + Utils.GetSessionValue(Sessions.SessionID, "''") +
                " , @Search_ =  " + Utils.valNull(search) +
                " , @Id_ = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same command text as RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return" EXEC " + SysDataSP + " 'SocialPreferenceType' " +
                " , @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID, "''") +
                " , @SessionID_ = " + Utils.GetSessionValue(Sessions.SessionID, "''") +
                " , @Search_ =  " + Utils.valNull(search) +
                " , @Id_ = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same command text as RowFirst.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 'SocialPreferenceType' " +
                " , @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID, "''") +
                " , @SessionID_ = " + Utils.GetSessionValue(Sessions.SessionID, "''") +
                " , @Search_ =  " + Utils.valNull(search) +
                " , @Id_ = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same command text as RowFirst.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 'SocialPreferenceType' " +
                " , @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID, "''") +
                " , @SessionID_ = " + Utils.GetSessionValue(Sessions.SessionID, "''") +
                " , @Search_ =  " + Utils.valNull(search) +
                " , @Id_ = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion SysSocialPreferenceType

        #endregion SqlMethods
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public Nullable<Int32> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public Nullable<DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// ToStringUrlParameters treats values below 1 as absent.
        /// </summary>
        public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public String SocialPreferenceTypeName { get { return _SocialPreferenceTypeName; } set { _SocialPreferenceTypeName = value; } }
        /// <summary>
        /// Always emitted by ToStringUrlParameters, even when 0.
        /// </summary>
        public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public Nullable<Int32> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public Nullable<DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
	#endregion SocialPreferenceType

}

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SocialPreferenceType_Search
	{
		#region Attributes

        /// <summary>
        /// Backing fields for the search criteria; Search reads them through the properties at the
        /// end of the class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SocialPreferenceTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SocialPreferenceTypeName_2;

		/// <summary>
		/// Per instance and independent of the static SocialPreferenceType.SysDataSP, so setting
		/// one does not affect the other.
		/// </summary>
		private string _SysDataSP = "sysdata";

        /// <summary>
        /// The class-level Bind(Exclude = "SysDataSP") stops MVC model binding from filling this
        /// from request data; only code can set it.
        /// </summary>
        public string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }
		#endregion Attributes

		#region Methods
		
		public string Search()
        {
            return " EXEC " + SysDataSP + " 'SocialPreferenceType' " +
                " , @UserEntryID_ = " + Utils.GetSessionValue(Sessions.UserEntryID, "''") +
                " , @SessionID_ = " + Utils.GetSessionValue(Sessions.SessionID, "''") +
                ((EntryID_1==null) ? "" : " , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), isNumeric: true)) +
                ((EntryID_2==null) ? "" : " , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), isNumeric: true)) +
                ((SocialPreferenceTypeName_1==null) ? "" : " , @SocialPreferenceTypeName_1 = " + Utils.valNull(SocialPreferenceTypeName_1)) +
                "";
        }

		#endregion Methods

	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public Nullable<Int32> EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
	    public Nullable<Int32> EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
	    public String SocialPreferenceTypeName_1 { get { return _SocialPreferenceTypeName_1; } set { _SocialPreferenceTypeName_1 = value; } }
	}
}
