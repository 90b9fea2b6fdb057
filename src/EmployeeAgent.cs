/*
 * Represents one row of tbEmployeeAgent, which links an employee (EmployeeFK) to an agent employee
 * (AgentFK). ToString, ToStringJson and ToStringUrl all take the text from ToStringUrlParameters
 * and only post-process it. Each Employee property loads its row on first read and keeps it, so
 * asking ToStringJson for parents runs those queries. ALL and the Row methods only build EXEC
 * text, for the procedure named in a static that every caller shares.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeeAgent", Schema = "dbo")]
    public partial class EmployeeAgent
    {
		#region Properties
		public string _ModelName { get { return "EmployeeAgent"; } }
		public string _TableName { get { return "tbEmployeeAgent"; } }
        /// <summary>
        /// The left join keeps link rows whose AgentFK matches no employee. _AgentLabel is the
        /// agent's first name and surname joined by a space, and CONCAT_WS skips whichever part is
        /// NULL.
        /// </summary>
        public string _SelectSQL { get { return "SELECT c.*,CONCAT_WS(' ',CONVERT(VARCHAR(500), AF.FirstName),CONVERT(VARCHAR(500), AF.Surname)) AS _AgentLabel FROM tbEmployeeAgent c LEFT JOIN tbEmployee AF ON AF.EntryID = c.AgentFK"; } }
        #endregion Properties

        #region Methods
        public override string ToString()
        {
            // Escaping CR and LF keeps the text on one line. With EntryID 0 and EmployeeFK 5 the
            // raw text starts "EntryID=, EmployeeFK=5", and removing "EntryID=," leaves "
            // EmployeeFK=5, ...".
            return ToStringUrlParameters().Replace("\r", "\\r").Replace("\n", "\\n").Replace("EntryID=,", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so each linked Employee is rendered in braces and
            // loaded if not yet cached. Spaces then become &nbsp; and angle brackets become
            // entities.
            return ToStringUrlParameters(withParents).Replace("\r", "\\r").Replace("\n", "\\n")
                .Replace(" ", "&nbsp;")
                .Replace("<", "&lt;").Replace(">", "&gt;");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A foreign key below 1 drops its whole pair, including the comma. Nullable fields
            // still print their name with an empty value, and dates use the current culture.
            // Example: EntryID 3, EmployeeFK 0, AgentFK 9 and withParents false give "EntryID=3,
            // AgentFK=9, CreatedBy=, ...".
            return
                   "EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString() + "")
                +  (this.EmployeeFK < 1 ? "" : withParents ? ", EmployeeFK={" + this.EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "}" : ", EmployeeFK=" + this.EmployeeFK.ToString() + "")
                +  (this.AgentFK < 1 ? "" : withParents ? ", AgentFK={" + this.EmployeeAgentFK.ToStringUrlParameters(withParents) + "}" : ", AgentFK=" + this.AgentFK.ToString() + "")
                +  ", CreatedBy=" + (this.CreatedBy == null ? "" : this.CreatedBy.ToString() + "")
                +  ", CreatedOn=" + (this.CreatedOn == null ? "" : this.CreatedOn.ToString() + "")
                +  ", UpdatedBy=" + (this.UpdatedBy == null ? "" : this.UpdatedBy.ToString() + "")
                +  ", UpdatedOn=" + (this.UpdatedOn == null ? "" : this.UpdatedOn.ToString() + "")
                +  ", IsDeleted=" + this.IsDeleted
                +  ", SysRowVersion=" + this.SysRowVersion
                +  ", SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef + "")
                +  ", AgentCount=" + (this.AgentCount == null ? "" : this.AgentCount.ToString() + "")
                +  ""
			;
        }

        public string ToStringUrl()
        {
            // Removing "EntryID=" leaves the bare id as the prefix. EntryID 7 gives "7,
            // EmployeeFK=...", and EntryID 0 gives text that starts with ", ".
            return ToStringUrlParameters().Replace("EntryID=", "").Replace("EntryID=,", "").Replace("EntryID=,", "");
        }

		Employee _EmployeeEmployeeFK;
		[ForeignKey("EmployeeFK"), InverseProperty("EmployeeAgentEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK
		{
			// An EmployeeFK below 1 returns null without a query. If the query finds no row,
			// FirstOrDefault gives null, nothing is cached, and the next read queries again.
			get { return EmployeeFK < 1 ? null : _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + EmployeeFK.ToString()).FirstOrDefault()); }
		}


		Employee _EmployeeAgentFK;
		[ForeignKey("AgentFK"), InverseProperty("EmployeeAgentAgentFKs")]
		public virtual Employee EmployeeAgentFK
		{
			// Uses the same lazy load as EmployeeEmployeeFK, keyed by AgentFK instead.
			get { return AgentFK < 1 ? null : _EmployeeAgentFK ?? (_EmployeeAgentFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + AgentFK.ToString()).FirstOrDefault()); }
		}

		/// <summary>
		/// This is static, so one value serves every instance in the process. Assigning SysDataSP
		/// changes the procedure for all later ALL and Row calls.
		/// </summary>
		static string _SysDataSP = "EmployeeAgentList";

		public static string SysDataSP
		{
			// The private getter lets outside code write the name but not read it.
			private get { return EmployeeAgent._SysDataSP; }
			set { EmployeeAgent._SysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP
				+ " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ",@search=" + MyCode.Utils.valNull(search)
				+ ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
				+ ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
			;
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ",@search=" + MyCode.Utils.valNull(search)
				+ ",@rowID=" + id.ToString(CultureInfo.InvariantCulture)
				;
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ",@search=" + MyCode.Utils.valNull(search)
				+ ",@rowID=" + id.ToString(CultureInfo.InvariantCulture)
				;
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ",@search=" + MyCode.Utils.valNull(search)
				+ ",@rowID=" + id.ToString(CultureInfo.InvariantCulture)
				;
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP
				+ " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ",@search=" + MyCode.Utils.valNull(search)
				+ ",@rowID=" + id.ToString(CultureInfo.InvariantCulture)
				;
		}
		#endregion Methods

		public int AgentFK { get; set; }
		public int AgentID { get; set; }
		public int CompanyID { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EmployeeFK { get; set; }
		public int EntryID { get; set; }
		public string FullName { get; set; }
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public int? AgentCount { get; set; }
	}//class
}//namespace
