/*
 * Maps a row of dbo.tbCourierAgentAttachmentType (type name, required flag, audit fields, row
 * version) and turns it into text and command strings. Static methods build "select * from" text
 * naming a stored procedure, followed by session user and session values and then search, id or
 * paging arguments, separated by spaces. The procedure name sits in one static field shared by
 * every caller. A second class gathers optional filter values and builds the same kind of string
 * from whichever are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    ///<summary>
    ///Purpose: Courier agent attachment type table
    ///</summary>
	[Table("tbCourierAgentAttachmentType", Schema = "dbo")]
	public partial class CourierAgentAttachmentType
	{
		private int _EntryID;
		private String _CourierAgentAttachmentTypeName;
		private bool _IsRequired;
		private int? _CreatedBy;

		private DateTime? _CreatedOn;

		private int? _UpdatedBy;

		private DateTime? _UpdatedOn;

		private bool _IsDeleted;

		private long _SysRowVersion;

		/// <summary>
		/// Static, so assigning SysDataSP changes the procedure named by ALL and every Row method
		/// for all callers at once.
		/// </summary>
		private static String _SysDataSP = "dbo.spGetData";

        public String _ModelName
        {
            get { return "CourierAgentAttachmentType"; }
        }

        /// <summary>
        /// Sql TableName
        /// </summary>
        public string _TableName
        {
            get { return "tbCourierAgentAttachmentType"; }
        }

        /// <summary>
        /// Sql Select
        /// </summary>
        public string _SelectSQL
        {
            // Reads from the view vwCourierAgentAttachmentType rather than the mapped table; the
            // appended empty string adds nothing.
            get
            {
                return "select * from vwCourierAgentAttachmentType " +
                "";
            }
        }

		/// <summary>
		/// Deletes every ", " from the ToStringUrlParameters text, so fields run together: EntryID
		/// 5, name Id, nothing else set gives
		/// {EntryID:5CourierAgentAttachmentTypeName:'Id'IsRequired:FalseIsDeleted:FalseSysRowVersion:0}.
		/// </summary>
		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("{ ", "{").Replace(" }", "}")?.Replace(", ", "");
		}

		/// <summary>
		/// Keeps the ", " separators and swaps single quotes for double quotes, so text values come
		/// out as "Id" while keys stay unquoted.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("{ ", "{").Replace(" }", "}")?.Replace("facebook_profile", "facebookProfile").Replace("t_shirt_size", "tShirtSize").Replace("'", "\"");
		}

		/// <summary>
		/// Leaves out EntryID below 1, a null or empty name and unset nullable audit fields;
		/// IsRequired, IsDeleted and SysRowVersion always appear. Dates use DateTime's default
		/// ToString, so the current culture sets their format. No space precedes the closing brace.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{ " 
				+ ((EntryID >= 1) ? ("EntryID:" + EntryID + ", "): "")
				+ ((string.IsNullOrEmpty(CourierAgentAttachmentTypeName)) ? "": ("CourierAgentAttachmentTypeName:'"+CourierAgentAttachmentTypeName + "', "))
				+ "IsRequired:" + IsRequired + ", "
				+ ((!CreatedBy.HasValue) ? "": ("CreatedBy:" + CreatedBy + ", "))
				+ ((!CreatedOn.HasValue) ? "": ("CreatedOn:'" + CreatedOn + "', "))
				+ ((!UpdatedBy.HasValue) ? "": ("UpdatedBy:" + UpdatedBy + ", "))
				+ ((!UpdatedOn.HasValue) ? "": ("UpdatedOn:'" + UpdatedOn + "', "))
				+ "IsDeleted:" + IsDeleted + ", "
				+ "SysRowVersion:" + SysRowVersion + "" 
				+ "}";
		}

		/// <summary>
		/// Drops the opening "{ " and every ", ", but the closing brace stays since no " }" occurs;
		/// the example above ends in SysRowVersion:0}.
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false)
				?.Replace("{ ","")
				?.Replace(" }","")
				?.Replace(", ","");
		}

		/// <summary>
		/// Passes this row's EntryID, the name AttachmentType and the optional filter to
		/// DataHelper.ObjectListAsync and awaits its list.
		/// </summary>
		public virtual async Task<ICollection<CourierAgentAttachment>> CourierAgentAttachmentAttachmentTypes(String sqlFilter = "")
		{
			return await DataHelper.ObjectListAsync<CourierAgentAttachment>(null, "AttachmentType", EntryID, sqlFilter);
		}
		/// <summary>
		/// Output order is procedure, user value, session value, valNull(search), page number, page
		/// size; defaults give 1 and 25, written in the invariant culture.
		/// </summary>
		public static string ALL(string search = "",int pageNo = 1,int pageSize = 25)
		{
			return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+" " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

   		/// <summary>
   		/// Same layout as ALL with the id replacing the paging numbers; RowLast, RowPrevious and
   		/// RowNext build identical text from the same arguments.
   		/// </summary>
   		public static string RowFirst(int id, string search = "")
		{
			return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+" " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		

   		public static string RowLast(int id, string search = "")
		{
			return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+" " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

   		public static string RowPrevious(int id, string search = "")
		{
			return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+" " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

   		public static string RowNext(int id, string search = "")
		{
			return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+" " + ErpWeb.Services.MyCode.Utils.valNull(search) + " " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// This, SysRef and CourierAgentAttachment_AttachmentType are auto-properties that
		/// ToStringUrlParameters does not write.
		/// </summary>
		public string CourierAgentAttachmentTypeDescription { get; set; }
		public string CourierAgentAttachmentTypeName { get { return _CourierAgentAttachmentTypeName; } set { _CourierAgentAttachmentTypeName = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string SysRef { get; set; }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public string CourierAgentAttachment_AttachmentType { get; set; }
	}

    ///<summary>
    ///Purpose: Courier agent attachment type table Search Filter Class
    ///</summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourierAgentAttachmentType_Search
    {
		private int? _EntryID_1;
		private String _CourierAgentAttachmentTypeName_1;
		private bool? _IsRequired_1;
		private int? _EntryID_2;
		private String _CourierAgentAttachmentTypeName_2;
		private bool? _IsRequired_2;


		public  CourierAgentAttachmentType_Search(){}
		/// <summary>
		/// Per instance, unlike the static field above; the getter is private and the Bind
		/// attribute keeps MVC model binding from setting it.
		/// </summary>
		String _SysDataSP = "dbo.spGetData"; 
		public String SysDataSP {
			private get { return _SysDataSP; }
			set {_SysDataSP = value;}
		}

		/// <summary>
		/// After the procedure, user and session values it appends EntryID_1, EntryID_2,
		/// CourierAgentAttachmentTypeName_1 and IsRequired_1 in that order, each with a leading
		/// space and only when not null, so an unset one shifts later values forward. The name goes
		/// through valNull with false, the rest with true; only EntryID_2 = 7 adds valNull("7",
		/// true).
		/// </summary>
		public string Search()
		{
		   return "select * from "+SysDataSP+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+" "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)+""+((EntryID_1 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)+"" : "")+""+((EntryID_2 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)+"" : "")+""+((CourierAgentAttachmentTypeName_1 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(CourierAgentAttachmentTypeName_1, false)+"" : "")+""+((IsRequired_1 != null)? " " + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)+"" : "")+"";
		}

        public string CourierAgentAttachmentTypeName_1 { get { return _CourierAgentAttachmentTypeName_1; } set { _CourierAgentAttachmentTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
    }

}
