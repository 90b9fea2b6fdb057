/*
 * Builds EXEC command text for the shared stored procedure, each command opening with the user and
 * session values read through Utils.GetSessionValue, and exposes the backing fields of the other
 * part of the class as properties. Numbers are formatted with InvariantCulture so their digits do
 * not depend on the current culture.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class DeathsAttachmentType
	{
        #region ::  SQL Functions  ::
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
            return $@"EXEC " + SysDataSP + $@" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                + $@", @Search = " + Utils.valNull(search) + $@", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + $@", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return $@"EXEC " + SysDataSP + $@" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                + $@", @Search = " + Utils.valNull(search) + $@", @EntryID_1 = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return $@"EXEC " + SysDataSP + $@" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                + $@", @Search = " + Utils.valNull(search) + $@", @EntryID_2 = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $@"EXEC " + SysDataSP + $@" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                + $@", @Search = " + Utils.valNull(search) + $@", @EntryID_1 = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return $@"EXEC " + SysDataSP + $@" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                + $@", @Search = " + Utils.valNull(search) + $@", @EntryID_2 = " + id.ToString(CultureInfo.InvariantCulture);
        }
		#endregion
        public string BirthsAttachmentTypeName { get { return _BirthsAttachmentTypeName; } set { _BirthsAttachmentTypeName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// Zero is a value that ToStringUrlParameters leaves out, since it writes EntryID only when
        /// it is at least 1.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        /// <summary>
        /// Reads and writes the static field shared by every instance and command builder of this
        /// class.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

}
