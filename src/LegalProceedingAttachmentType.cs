/*
 * Maps one row of dbo.tbLegalProceedingAttachmentType to plain properties, writes it as
 * marker-delimited key=value text in three escaped forms, loads the attachment rows that point at
 * it, and builds EXEC statements for listing and for moving row by row. Every SQL builder is
 * static and calls the stored procedure named by the shared static SysDataSP. That name must
 * therefore be assigned before any builder runs, and it applies to all callers at once. ToString,
 * ToStringJson and ToStringUrl all start from ToStringUrlParameters and differ only in the
 * replacements applied afterwards.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq.Expressions;
using System.Net.Http;
using System.Web.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbLegalProceedingAttachmentType", Schema = "dbo")]
    public partial class LegalProceedingAttachmentType
    {
		#region NonDatabase Properties

		//--------------------------------
		//Non Database Properties
		//--------------------------------
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private int _EntryID;
        /// <summary>
        /// Identity of the row. Values below 1 are treated as not yet stored, so
        /// ToStringUrlParameters writes null and the child-attachment lookup returns null instead
        /// of querying.
        /// </summary>
        public int EntryID 
			{ 
			get { return _EntryID;} 
			set
				{
                _EntryID = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private string _LegalProceedingAttachmentTypeName;
        /// <summary>
        /// A null or empty name is written as two single quotes by ToStringUrlParameters.
        /// ToStringUrl then strips these to nothing, and ToStringJson turns them into one escaped
        /// single quote.
        /// </summary>
        public string LegalProceedingAttachmentTypeName 
			{ 
			get { return _LegalProceedingAttachmentTypeName;} 
			set
				{
                _LegalProceedingAttachmentTypeName = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private bool _IsRequired;
        public bool IsRequired 
			{ 
			get { return _IsRequired;} 
			set
				{
                _IsRequired = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private Nullable<int> _CreatedBy;
        /// <summary>
        /// Audit fields are nullable, and a missing value is written as the literal text null
        /// rather than left out.
        /// </summary>
        public Nullable<int> CreatedBy 
			{ 
			get { return _CreatedBy;} 
			set
				{
                _CreatedBy = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private Nullable<DateTime> _CreatedOn;
        /// <summary>
        /// Written with the parameterless DateTime.ToString, so the text follows the current thread
        /// culture. The SQL builders below instead format their numbers with InvariantCulture.
        /// </summary>
        public Nullable<DateTime> CreatedOn 
			{ 
			get { return _CreatedOn;} 
			set
				{
                _CreatedOn = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private Nullable<int> _UpdatedBy;
        public Nullable<int> UpdatedBy 
			{ 
			get { return _UpdatedBy;} 
			set
				{
                _UpdatedBy = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private Nullable<DateTime> _UpdatedOn;
        public Nullable<DateTime> UpdatedOn 
			{ 
			get { return _UpdatedOn;} 
			set
				{
                _UpdatedOn = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private bool _IsDeleted;
        public bool IsDeleted 
			{ 
			get { return _IsDeleted;} 
			set
				{
                _IsDeleted = value;
				}
			}
		
		
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

		private long _SysRowVersion;
        /// <summary>
        /// Always written as a number, including zero, because it has no null or empty branch in
        /// ToStringUrlParameters.
        /// </summary>
        public long SysRowVersion 
			{ 
			get { return _SysRowVersion;} 
			set
				{
                _SysRowVersion = value;
				}
			}

		//--------------------------------
		//End Of Non Database Properties
		//--------------------------------
		#endregion
		
		private static string _SysDataSP = "";
		
		
		public string _ModelName
		{
			get { return "LegalProceedingAttachmentType_M";}
		}
			
		public string _TableName
		{
			get { return "tbLegalProceedingAttachmentType";}
		}
			
		/// <summary>
		/// Lists the same nine columns, in the same order, as the properties above, so a new table
		/// column has to be added both here and as a property.
		/// </summary>
		public string _SelectSQL
		{
			get { return "SELECT EntryID, LegalProceedingAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM dbo.tbLegalProceedingAttachmentType";}
		}

		/// <summary>
		/// Backslashes are escaped before quotes so that the backslashes added for quotes are not
		/// doubled again. Only the leading marker is then removed; the trailing ~+~( stays because
		/// no closing parenthesis comes before it.
		/// </summary>
		public override string ToString()
		{
            return ToStringUrlParameters().Replace("\\", "\\\\").Replace("\"", "\\\"").Replace(")~+~(", "");
		}

        /// <summary>
        /// Doubled quotes are collapsed to one before every quote is backslash-escaped, so an empty
        /// name ('') ends as \' and not \'\'. withParents is passed on, but this class writes no
        /// parent data. Braces are dropped and the leading marker is kept.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("''", "'").Replace("'", "\\'").Replace("{", "");
        }

		/// <summary>
		/// Builds the shared base text: a leading marker, one &amp;Name=value pair per column in
		/// declaration order, then a trailing marker. Example: EntryID 0, empty name, IsRequired
		/// false, null audit fields, IsDeleted false and SysRowVersion 5 give
		/// )~+~(&amp;EntryID=null&amp;LegalProceedingAttachmentTypeName=''&amp;IsRequired=False&amp;CreatedBy=null...&amp;IsDeleted=False&amp;SysRowVersion=5~+~(.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
            return ")~+~(" +
                 "&EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString() + "")
                 + "&LegalProceedingAttachmentTypeName=" + (string.IsNullOrEmpty(LegalProceedingAttachmentTypeName) ? "''" : "" + LegalProceedingAttachmentTypeName + "")
                 + "&IsRequired=" + (IsRequired.ToString() + "")
                 + "&CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString() + "")
                 + "&CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString() + "")
                 + "&UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString() + "")
                 + "&UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString() + "")
                 + "&IsDeleted=" + (IsDeleted.ToString() + "")
                 + "&SysRowVersion=" + (SysRowVersion.ToString() + "")
                 + "~+~("
				;
		}
		
		/// <summary>
		/// Removes the full leading marker first, then the bare trailing one, then empty-quote
		/// pairs. For the example above this yields
		/// &amp;EntryID=null&amp;LegalProceedingAttachmentTypeName=&amp;IsRequired=False... with no
		/// markers left.
		/// </summary>
		public string ToStringUrl()
		{
            return ToStringUrlParameters().Replace(")~+~(", "").Replace("~+~(", "").Replace("''", "");
		}

		#region Generated Foreign Keys

		/// <summary>
		/// Loads tbLegalProceedingAttachment rows whose AttachmentType equals this EntryID, with
		/// EntryID bound as a SQL parameter. A non-empty sqlFilter is added as an extra condition
		/// inside AND ( ), so an OR within it cannot widen the match beyond this type. The rows
		/// pass through DTO.LegalProceedingAttachment to form the returned collection.
		/// </summary>
		public virtual async Task<ICollection<LegalProceedingAttachment>> LegalProceedingAttachmentAttachmentTypes(string sqlFilter = "")
		{
			// An unsaved row has no attachments to find, so the database is not queried and the
			// caller gets null, not an empty collection.
			if (EntryID < 1)
			{
				return null;
			}
			return DTO.LegalProceedingAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLegalProceedingAttachment] WHERE AttachmentType=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		#endregion

		#region Parent DataSource(s)


        #endregion

		#region SQLs

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC "
            + SysDataSP
			+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ", @Logic=" + Utils.valNull(search)
			+ ", @SubLogic='', @DataSource='LegalProceedingAttachmentType_ALL', @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
			+ ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

        /// <summary>
        /// Requests the single row with the given id through the _ONE branch.
        /// </summary>
        public static string RowFirst(int id, string search = "")
		{
			return "EXEC "
            + SysDataSP
			+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ", @Logic=" + Utils.valNull(search)
			+ ", @SubLogic='', @DataSource='LegalProceedingAttachmentType_ONE', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC "
            + SysDataSP
			+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ", @Logic=" + Utils.valNull(search)
			+ ", @SubLogic='TOP 1', @DataSource='LegalProceedingAttachmentType_LAST', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The procedure's _PREV branch decides which row comes before id; this code only passes
		/// the id and the search text.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC "
            + SysDataSP
			+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ", @Logic=" + Utils.valNull(search)
			+ ", @SubLogic='', @DataSource='LegalProceedingAttachmentType_PREV', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same shape as RowPrevious, using the _NEXT branch.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC "
            + SysDataSP
			+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			+ ", @Logic=" + Utils.valNull(search)
			+ ", @SubLogic='', @DataSource='LegalProceedingAttachmentType_NEXT', @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	}
}
