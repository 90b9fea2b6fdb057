/*
 * Produces EXEC command strings for the PropertyOwnershipChangeAttachmentType_DataSet procedure.
 * This is the part of the attachment-type class that supplies command text. ALL asks for one page
 * of types that match the search text, while the four Row methods ask for a single record by id.
 * Each string reads the user entry id and the session id from the session at the moment it is
 * built, so building the same call in another session gives different text.
 */
using System.Globalization;
using System.Linq.Expressions;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
#pragma warning disable 1591
    public partial class PropertyOwnershipChangeAttachmentType
    {
        private static string sysDataSP =  "PropertyOwnershipChangeAttachmentType_DataSet";

        /// <summary>
        /// The getter is private, so outside code can replace the procedure name but cannot read it
        /// back. The value is static, so a change affects every command built later.
        /// </summary>
        public static string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC "+SysDataSP+ " @UserEntryID="+ Utils.GetSessionValue(Sessions.UserEntryID) +", @SessionID='"+ Utils.GetSessionValue(Sessions.SessionID) + "', @Parameter1=" + Utils.valNull(search) + ", @pageNo="+pageNo.ToString(CultureInfo.InvariantCulture)+", @pageSize="+pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Parameter1="+ Utils.valNull(search) + ", @RecordID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Parameter1="+ Utils.valNull(search) + ", @RecordID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Parameter1="+ Utils.valNull(search) + ", @RecordID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Parameter1="+ Utils.valNull(search) + ", @RecordID=" + id.ToString(CultureInfo.InvariantCulture);
		}
    }
} 
#pragma warning restore 1591
