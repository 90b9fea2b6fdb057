/*
 * Maps one row of tbCustomerGroupMembers, which pairs a customer with a customer group. It also
 * builds the text and SQL used to show, query and page through such rows. The scalar properties
 * hold the column values. ToString, ToStringJson and ToStringUrl all reshape the output of
 * ToStringUrlParameters. The two parent getters load the Customer and CustomerGroup through DTO on
 * first use and keep them afterwards. The static methods only build EXEC strings for the procedure
 * named by SysDataSP and do not run them. They read the current user and session IDs through
 * Utils.GetSessionValue.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbCustomerGroupMembers",Schema="dbo")]
	public partial class CustomerGroupMembers
	{
		/// <summary>
		/// Backing fields for the public properties further down. Hiding them from the debugger
		/// stops each value from showing twice.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int _CustomerFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int _CustomerGroupFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] Int64 _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] string _SysRef;

        /// <summary>
        /// Caches for the parent rows, filled by the matching getters. A cache is set only when its
        /// lookup returns a row.
        /// </summary>
        Customer _CustomerCustomerFK;
        CustomerGroup _CustomerGroupCustomerGroupFK;


		/// <summary>
		/// Fixed names and base query for this model, returned as constants and not read from the
		/// mapping attributes.
		/// </summary>
		public string _ModelName { get { return "CustomerGroupMembers"; }}
		public string _TableName { get { return "tbCustomerGroupMembers"; }}
		public string _SelectSQL { get { return "SELECT * FROM \"tbCustomerGroupMembers\" "; }}

		public CustomerGroupMembers() {}

		/// <summary>
		/// Default procedure name. It is static, so a value set through SysDataSP applies to every
		/// call that builds an EXEC string from this class.
		/// </summary>
		static string _SysDataSP="app_DATA_CustomerGroupMembers";

        /// <summary>
        /// Takes the parameter string without parent objects and strips "?", "&amp;" and every
        /// "null" substring, so pairs run together without separators, e.g.
        /// "EntryID=5CustomerFK=3IsDeleted=FalseSysRowVersion=0SysRef=".
        /// </summary>
        public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("null","")
				.Replace("&","");
		}

		/// <summary>
		/// Turns the "&amp;" separators into commas, drops "?" and "null", collapses doubled quotes
		/// and replaces ":," with a space. With parents on, the nested parent strings are expanded
		/// in place and get the same treatment.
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
		/// Builds "?&amp;Name=value" pairs in a fixed column order. Keys below 1 and null nullable
		/// columns are left out. IsDeleted, SysRowVersion and SysRef are always written, with
		/// SysRef empty when unset. With withParents, each foreign key is replaced by the parent's
		/// own parameter string, which reads that parent through its getter. For example, EntryID 5
		/// with no keys and no audit values gives
		/// "?&amp;EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=". Dates and numbers
		/// use the default ToString of the current culture.
		/// </summary>
		public string ToStringUrlParameters(bool withParents=false)
        {
            return
				"?" +																							
				(EntryID < 1 ? "" :"&EntryID=" + EntryID + "") +
				(CustomerFK < 1 ? "" :(withParents? "&CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "" : "&CustomerFK=" + CustomerFK + "")) +
				(CustomerGroupFK < 1 ? "" :(withParents? "&CustomerGroupCustomerGroupFK=" + CustomerGroupCustomerGroupFK.ToStringUrlParameters(withParents) + "" : "&CustomerGroupFK=" + CustomerGroupFK + "")) +

				(CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "") +
				(CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "") +
				(UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "") +
				(UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "") +
				"&IsDeleted=" + IsDeleted + "" +
				"&SysRowVersion=" + SysRowVersion + "" +
				(string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef="+SysRef+"") +   
				"";
        }

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("&","");
		}



		/// <summary>
		/// Returns the management rows that point at this member's EntryID. sqlFilter is appended
		/// right after the WHERE condition, so it must start with its own connector. For example,
		/// EntryID 7 and " AND IsDeleted = 0" give "... WHERE  CustomerGroupMembersFK = 7 AND
		/// IsDeleted = 0".
		/// </summary>
		public virtual async Task<ICollection<CustomerGroupMembersManagement>> CustomerGroupMembersManagementCustomerGroupMembersFKs(string sqlFilter = "")
		{
			return DTO.CustomerGroupMembersManagement_X("SELECT * FROM \"tbCustomerGroupMembersManagement\" WHERE  CustomerGroupMembersFK = " + EntryID.ToString() + "" + sqlFilter);
		}

		/// <summary>
		/// For a key of 1 or more, the getter loads the customer by EntryID on first access and
		/// returns the cached object after that. For a key below 1 it returns null. When the lookup
		/// finds no row, nothing is cached and the next access queries again.
		/// </summary>
		[ForeignKey("CustomerFK")]
		[InverseProperty("CustomerGroupMembersCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if (CustomerFK >= 1)
                {
                    if (_CustomerCustomerFK == null){_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM \"tbCustomer\" WHERE EntryID = " + CustomerFK.ToString() + "").FirstOrDefault();}
                    return _CustomerCustomerFK;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Same lazy loading as the customer getter, keyed by CustomerGroupFK and reading
        /// tbCustomerGroup.
        /// </summary>
        [InverseProperty("CustomerGroupMembersCustomerGroupFKs")]
		[ForeignKey("CustomerGroupFK")]
        public virtual CustomerGroup CustomerGroupCustomerGroupFK
        {
            get
            {
                if (CustomerGroupFK >= 1)
                {
                    if (_CustomerGroupCustomerGroupFK == null){_CustomerGroupCustomerGroupFK = DTO.CustomerGroup_X("SELECT * FROM \"tbCustomerGroup\" WHERE EntryID = " + CustomerGroupFK.ToString() + "").FirstOrDefault();}
                    return _CustomerGroupCustomerGroupFK;
                }
                else
                {
                    return null;
                }
            }
        }

		/// <summary>
		/// The getter is private, so outside code can only replace the procedure name. Nothing here
		/// can read it back.
		/// </summary>
		public static string SysDataSP {private get {return _SysDataSP; } set {_SysDataSP=value;}}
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
		public int CustomerFK { get { return _CustomerFK; } set { _CustomerFK = value; } }
		public int CustomerGroupFK { get { return _CustomerGroupFK; } set { _CustomerGroupFK = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public string Where { get; set; }
	}
}
