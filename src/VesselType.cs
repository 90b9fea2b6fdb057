/*
 * Maps rows of tbVesselType to an object and turns that object into text: query-string, JSON-style
 * and flat strings built from the field values, SQL that loads the Vessel rows pointing at this
 * type, and EXEC commands for a stored procedure that pages and steps through the table. ToString,
 * ToStringJson and ToStringUrl all start from ToStringUrlParameters, so any change to its format
 * reaches all three. The static SysDataSP name is shared by ALL and the Row methods across the
 * whole process. VesselType_Search keeps its own procedure name per instance and turns whichever
 * filter properties are set into a single EXEC command.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections;
using System.Diagnostics;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbVesselType",Schema="dbo")]
	public partial class VesselType
	{

		#region Default Constrotors

		public VesselType() 
		{
		} //Constructor

		#endregion

		#region Model Properties

		public string _ModelName
		{
			get
			{
				return "VesselType";
			}
		}

		public string _TableName
		{
			get
			{
				return "tbVesselType";
			}
		}

		/// <summary>
		/// WITH (NOLOCK) is a SQL Server table hint that reads without taking shared locks, so this
		/// select can return rows from uncommitted transactions.
		/// </summary>
		public string _SelectSQL
		{
			get
			{
				return "SELECT * FROM tbVesselType WITH (NOLOCK)";
			}
		}

		#endregion

		#region Native Properties

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VesselTypeName;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		

		#endregion

		
		#region Methods

		/// <summary>
		/// Removes every '=' from the parameter string and rewrites "://" as "::/", so EntryID 5
		/// and name Tank give "&amp;EntryID5&amp;VesselTypeNameTank&amp;CreatedBy&amp;…".
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace(",\"","{\"").Replace("://","::/").Replace("=","");
		}

		/// <summary>
		/// Drops the leading '&amp;', then turns each '=' into a quote-colon-quote and each '&amp;'
		/// into a quote-comma-quote, so EntryID 5 and name Tank give
		/// {"EntryID":"5","VesselTypeName":"Tank",…,"SysRowVersion":"0"}.
		/// </summary>
		public string ToStringJson(bool withParents=true)
		{
			return "{\"" + ToStringUrlParameters(withParents).Substring(1)
					.Replace("=","\":\"")
					.Replace("&","\",\"") + "\"}";
		}

		/// <summary>
		/// Every column is always emitted as a key, and an unset value leaves "Key=" with nothing
		/// after it. An EntryID below 1 is treated as unset, so 0 gives "&amp;EntryID=". IsDeleted
		/// prints as True or False, and the dates use DateTime.ToString under the current culture.
		/// The withParents flag has no effect here because this type has no parent references.
		/// </summary>
		public string ToStringUrlParameters(bool withParents=false)
		{
			return "&EntryID="+(EntryID>=1?EntryID.ToString()+"":"") + //11
				(string.IsNullOrEmpty(VesselTypeName) ? "&VesselTypeName=" : "&VesselTypeName="+VesselTypeName+"") + //11
				(!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy="+CreatedBy.ToString()+"") + //11
				(!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn="+CreatedOn.ToString()+"") + //11
				(!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy="+UpdatedBy.ToString()+"") + //11
				(!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn="+UpdatedOn.ToString()+"") + //11
				"&IsDeleted="+IsDeleted.ToString() + //2
				"&SysRowVersion="+SysRowVersion.ToString() + //18
				""; //0
		}

		/// <summary>
		/// Strips every '&amp;', so "&amp;EntryID=5&amp;VesselTypeName=Tank" becomes
		/// "EntryID=5VesselTypeName=Tank". The second Replace then finds no "=&amp;" left to match.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("&","").Replace("=&","");
		}

        #endregion

        #region Parents

        #endregion

        #region Childrens

        /// <summary>
        /// The filter must pass CRUD.IsFilterCondition, otherwise an Exception is thrown. The text
        /// " AND VesselTypeFK = &lt;EntryID&gt;" is appended straight to Vessel's select text, so
        /// the SQL is only valid if that text already ends in a WHERE clause. For a new object with
        /// EntryID 0, the query asks for VesselTypeFK = 0.
        /// </summary>
        public virtual async Task<ICollection<Vessel>> VesselVesselTypeFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return await DTO.Vessel(new Vessel()._SelectSQL + " AND VesselTypeFK = " + EntryID.ToString()+ (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}

        #endregion

        #region Json Web Config
        /// <summary>
        /// Static and shared by every caller in the process: setting it changes the procedure that
        /// every later ALL and Row call executes. The getter is private, so only this class reads
        /// the value.
        /// </summary>
        private static string _Sys_DATA_SP = "sys_sp_select";
		public static string SysDataSP
		{
			private get
			{
				return _Sys_DATA_SP;
			}
			set
			{
				_Sys_DATA_SP = value;
			}
		}
		#endregion

        #region Basic Queries

        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
			return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "53") + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "53") + ", @TableName='tbVesselType'"+", @Search=" + Utils.valNull(search)+", @PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+", @PageSize="+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "53") + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "53") + ", @TableName='tbVesselType'" + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "53") + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "53") + ", @TableName='tbVesselType'" + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "53") + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "53") + ", @TableName='tbVesselType'" + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "53") + ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "53") + ", @TableName='tbVesselType'" + ", @Search=" + Utils.valNull(search) + ", @CurrentRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    	public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    	public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    	public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    	public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    	// Names of the users who created and last updated the row (set before a save; not columns).
    	public string CreatedByName { get; set; }
    	public string UpdatedByName { get; set; }
    	public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    	public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    	public string VesselTypeName { get { return _VesselTypeName; } set { _VesselTypeName = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselType_Search
    {
        #region Default Constuctor 

        public VesselType_Search()
        {

        } //Constructor

        #endregion

        #region Model Properties
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VesselTypeName_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VesselTypeName_2;
		
		/// <summary>
		/// Unlike the static one on VesselType, this name is held per instance. The Bind(Exclude)
		/// attribute on the class keeps MVC model binding from filling it in from request data.
		/// </summary>
		private string _Sys_DATA_SP = "sys_sp_select";
		public string SysDataSP
		{
			private get
			{
				return _Sys_DATA_SP;
			}
			set
			{
				_Sys_DATA_SP = value;
			}
		}
		#endregion

        #region Methods
        public string Search() 
        {
			return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "53") + ", @SessionFK="+Utils.GetSessionValue(Sessions.SessionID, "53")+", @TableName='tbVesselType'"+(EntryID_1.HasValue ? ",@EntryID_1="+Utils.valNull(EntryID_1.ToString(),true):"")+(EntryID_2.HasValue ? ",@EntryID_2="+Utils.valNull(EntryID_2.ToString(),true):"")+(VesselTypeName_1==null?"": ",@VesselTypeName_1="+Utils.valNull(VesselTypeName_1,false));
		}

        #endregion
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
    	public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    	public string VesselTypeName_1 { get { return _VesselTypeName_1; } set { _VesselTypeName_1 = value; } }
    }
} //Namespace
