/*
 * Maps one row of tbCustomerGroupMembersManagement, which ties a customer group membership to a
 * department for a period that starts on DateStarted and may end on DateStopped. The member class
 * reads these rows through its child query. This class reads back to that member and to its
 * Department through two lazily loaded getters. The text builders and static EXEC-string builders
 * follow the same pattern as the member model. The only extra output is the date range.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbCustomerGroupMembersManagement",Schema="dbo")]
	public partial class CustomerGroupMembersManagement
	{
		/// <summary>
		/// Backing fields for the public properties, hidden from the debugger display.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int _CustomerGroupMembersFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int _DepartmentFK;
		/// <summary>
		/// DateStarted is not nullable, so an unset value is DateTime.MinValue and is still written
		/// by ToStringUrlParameters.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime _DateStarted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _DateStopped;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] Int64 _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] string _SysRef;

        /// <summary>
        /// Parent caches filled on first access by the two getters. A lookup that returns no row
        /// leaves its cache null.
        /// </summary>
        CustomerGroupMembers _CustomerGroupMembersCustomerGroupMembersFK;
        Department _DepartmentDepartmentFK;


		/// <summary>
		/// Constant model name, table name and base query for this type.
		/// </summary>
		public string _ModelName { get { return "CustomerGroupMembersManagement"; }}
		public string _TableName { get { return "tbCustomerGroupMembersManagement"; }}
		public string _SelectSQL { get { return "SELECT * FROM \"tbCustomerGroupMembersManagement\" "; }}

		public CustomerGroupMembersManagement() {}

		/// <summary>
		/// Default procedure name, shared across the class through the static SysDataSP setter.
		/// </summary>
		static string _SysDataSP="app_DATA_CustomerGroupMembersManagement";

        /// <summary>
        /// Drops "?", "&amp;" and every "null" substring from the flat parameter string, so
        /// name=value pairs run together without separators.
        /// </summary>
        public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("null","")
				.Replace("&","");
		}

		/// <summary>
		/// Uses the parameter string with parents by default. "&amp;" becomes a comma, "?" and
		/// "null" are removed, ":," becomes a space and doubled quotes collapse. The nested member
		/// string also carries that member's own customer and group strings.
		/// </summary>
		public string ToStringJson(bool  withParents=true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("?", "")
				.Replace("null","")
				.Replace("&",",")						// replace with comma folding parameters into object array
				.Replace(":,"," ")						// correct first place now with :,
				.Replace("\"\"","\"");
		}


		/// <summary>
		/// Writes pairs in a fixed order and skips keys below 1 and null nullable values.
		/// DateStarted, IsDeleted, SysRowVersion and SysRef are always present. For example,
		/// EntryID 4, DepartmentFK 2, no member key and no stop date give
		/// "?&amp;EntryID=4&amp;DepartmentFK=2&amp;DateStarted=...&amp;IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=".
		/// The dates use the current culture's default format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents=false)
        {
            return
				"?" +																							
				(EntryID < 1 ? "" :"&EntryID=" + EntryID + "") +
				(CustomerGroupMembersFK < 1 ? "" :(withParents? "&CustomerGroupMembersCustomerGroupMembersFK=" + CustomerGroupMembersCustomerGroupMembersFK.ToStringUrlParameters(withParents) + "" : "&CustomerGroupMembersFK=" + CustomerGroupMembersFK + "")) +
				(DepartmentFK < 1 ? "" :(withParents? "&DepartmentDepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "" : "&DepartmentFK=" + DepartmentFK + "")) +

				"&DateStarted=" + DateStarted + "" +
				(DateStopped == null ? "" : "&DateStopped=" + DateStopped + "") +
				(CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "") +
				(CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "") +
				(UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "") +
				(UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "") +
				"&IsDeleted=" + IsDeleted + "" +
				"&SysRowVersion=" + SysRowVersion + "" +
				(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef="+SysRef+"") +   
				"";
        }

		/// <summary>
		/// Same as ToString except that "null" substrings are kept.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("&","");
		}


		/// <summary>
		/// Loads the owning membership by EntryID once the key is 1 or more, and returns the cached
		/// object on later calls. For a key below 1 it returns null without querying.
		/// </summary>
		[ForeignKey("CustomerGroupMembersFK")]
		[InverseProperty("CustomerGroupMembersManagementCustomerGroupMembersFKs")]
        public virtual CustomerGroupMembers CustomerGroupMembersCustomerGroupMembersFK
        {
            get
            {
                if (CustomerGroupMembersFK >= 1)
                {
                    if (_CustomerGroupMembersCustomerGroupMembersFK == null){_CustomerGroupMembersCustomerGroupMembersFK = DTO.CustomerGroupMembers_X("SELECT * FROM \"tbCustomerGroupMembers\" WHERE EntryID = " + CustomerGroupMembersFK.ToString() + "").FirstOrDefault();}
                    return _CustomerGroupMembersCustomerGroupMembersFK;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Same lazy loading for the department, keyed by DepartmentFK and reading tbDepartment.
        /// </summary>
        [InverseProperty("CustomerGroupMembersManagementDepartmentFKs")]
		[ForeignKey("DepartmentFK")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                if (DepartmentFK >= 1)
                {
                    if (_DepartmentDepartmentFK == null){_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM \"tbDepartment\" WHERE EntryID = " + DepartmentFK.ToString() + "").FirstOrDefault();}
                    return _DepartmentDepartmentFK;
                }
                else
                {
                    return null;
                }
            }
        }

		/// <summary>
		/// Write-only from outside, and static, so setting it redirects every EXEC string this
		/// class builds.
		/// </summary>
		public static string SysDataSP {private get {return _SysDataSP; } set {_SysDataSP=value;}}
        /// <summary>
        /// Builds the paged '~All~' call. The session user and session IDs go first, the filter
        /// goes through valNull, and the page values are formatted with the invariant culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Mode = '~All~', @Filter = "+Utils.valNull(search)+", @PageNo = "+pageNo.ToString(CultureInfo.InvariantCulture)+", @PageSize = "+pageSize.ToString(CultureInfo.InvariantCulture)+ "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Mode = '~RFirst~', @Filter = " + Utils.valNull(search)+", @ID = "+id.ToString(CultureInfo.InvariantCulture)+"";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Mode = '~RLast~', @Filter = " + Utils.valNull(search)+", @ID = "+id.ToString(CultureInfo.InvariantCulture)+"";
        
		}
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Mode = '~RPrevious~', @Filter = " + Utils.valNull(search)+", @ID = "+id.ToString(CultureInfo.InvariantCulture)+"";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Mode = '~RNext~', @Filter = " + Utils.valNull(search)+", @ID = "+id.ToString(CultureInfo.InvariantCulture)+"";

		}
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int CustomerGroupMembersFK { get { return _CustomerGroupMembersFK; } set { _CustomerGroupMembersFK = value; } }
		public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
		public DateTime? DateStopped { get { return _DateStopped; } set { _DateStopped = value; } }
		public int DepartmentFK { get { return _DepartmentFK; } set { _DepartmentFK = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
