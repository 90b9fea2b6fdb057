/*
 * Builds the text of a stored procedure call for searching attachment types: the procedure named
 * by SysDataSP gets the session's user entry id and session id, then one named parameter for each
 * search field that was set.
 */
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
#pragma warning disable 1591
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PropertyOwnershipChangeAttachmentType_Search
    {
        private string sysDataSP = "PropertyOwnershipChangeAttachmentType_DataSet";

        /// <summary>
        /// The Bind exclusion keeps MVC model binding from setting SysDataSP from request data, and
        /// the private getter limits reading it to this class.
        /// </summary>
        public string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

		public string Search() {
            string sSearch = "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +", @SessionID='"+ Utils.GetSessionValue(Sessions.SessionID) + "'";
			sSearch += EntryID_1.HasValue? ", @EntryID_1="+Utils.valNull(EntryID_1.ToString(), true): "";
			sSearch += EntryID_2.HasValue? ", @EntryID_2="+Utils.valNull(EntryID_2.ToString(), true): "";
			// The name is tested only for null, so an empty string is still passed.
			sSearch += PropertyOwnershipChangeAttachmentTypeName_1 != null ? ", @PropertyOwnershipChangeAttachmentTypeName_1=" + Utils.valNull(PropertyOwnershipChangeAttachmentTypeName_1) : "";
            sSearch += IsRequired_1.HasValue? ", @IsRequired_1="+Utils.valNull(IsRequired_1.ToString(), true): "";
            return sSearch;
        }
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public int? EntryID_1 { get; set; }
	    public int? EntryID_2 { get; set; }
	    public bool? IsRequired_1 { get; set; }
	    public string PropertyOwnershipChangeAttachmentTypeName_1 { get; set; }
	}
}
#pragma warning restore 1591
