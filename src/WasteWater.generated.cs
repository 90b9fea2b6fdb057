/*
 * Maps rows of dbo.tbWasteWater and turns a record into several string forms, all derived from
 * ToStringUrlParameters by replacing characters. The parent AddressLocation is loaded lazily
 * through DTO by its foreign key and cached on the instance. The child WasteWaterDetails rows are
 * fetched by this record's EntryID. Static methods build EXEC text for [dbo].[SelectWasteWater]
 * from the shared static SysDataSP and the current session's user and session IDs.
 */
using System.Linq;
using System.Threading.Tasks;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// محطة المخلفات
	/// </summary>
	[Table(@"tbWasteWater", Schema = @"dbo")]
    public partial class WasteWater 
    {
        public string _ModelName => "محطة المخلفات";
        public string _TableName => "تحديد محطة المخلفات";

        /// <summary>
        /// Reads only the four listed columns; the audit, deletion and version properties are not
        /// filled by this query.
        /// </summary>
        public string _SelectSQL => @"
SELECT [EntryID],[AddressLocationFK],[InspectionDate],[Notes]
FROM [dbo].[tbWasteWater]
";

		private AddressLocation _addressLocation;

		/// <summary>
		/// Static, so one value is shared by every WasteWater instance; it stays empty until
		/// SysDataSP is assigned.
		/// </summary>
		private static string _sysDataSP = "";

		public override string ToString()
		{
			 // Trace: {"EntryID":"7","InspectionDate":"x"} becomes {EntryID:7&InspectionDate:x}.
			 // Any comma inside Notes or SysRef also turns into "&".
			 return ToStringUrlParameters(false).Replace(",", "&").Replace("[", "{").Replace("\"", "");   
		}

       public string ToStringJson(bool withParents = true)
		{
			 // With parents, the nested AddressLocation brackets become braces, colons become "=",
			 // and single quotes become "&#39". Double quotes stay, so "EntryID":"7", becomes
			 // "EntryID"="7"&.
			 return ToStringUrlParameters(withParents).Replace(",", "&").Replace("[", "{").Replace(":", "=").Replace("'", "&#39").Replace("]", "}");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
            // Optional values are left out when unset, and an EntryID or AddressLocationFK below 1
            // counts as unset. InspectionDate is always written and has no comma of its own: the
            // optional parts before it end with one and those after it start with one. With
            // withParents, the parent's own string is nested in square brackets.
            return
	            "{" +
	            (EntryID < 1 ? "" : "\"EntryID\":\"" + EntryID.ToString() + "\",")
	            +
	            (AddressLocationFK < 1 ? "" : withParents ? "\"AddressLocation\":[" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "],"
          : "\"AddressLocationFK\":\"" + AddressLocationFK.ToString() + "\",")
	            +
	            ("\"InspectionDate\":\"" + InspectionDate.ToString() + "\"")
	            +
	            (string.IsNullOrEmpty(Notes) ? "" : ",\"Notes\":\"" + Notes + "\"")
	            +
	            (CreatedBy == null ? "" : ",\"CreatedBy\":\"" + CreatedBy.ToString() + "\"")
	            +
	            (CreatedOn == null ? "" : ",\"CreatedOn\":\"" + CreatedOn.ToString() + "\"")
	            +
	            (UpdatedBy == null ? "" : ",\"UpdatedBy\":\"" + UpdatedBy.ToString() + "\"")
	            +
	            (UpdatedOn == null ? "" : ",\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\"")
	            +
	            (",\"IsDeleted\":\"" + IsDeleted.ToString() + "\"") + (",\"SysRowVersion\":\"" + SysRowVersion.ToString() + "\"")
	            +
	            (string.IsNullOrEmpty(SysRef) ? "" : ",\"SysRef\":\"" + SysRef + "\"")
	            +
		        "}";
		}

		public string ToStringUrl()
		{
			 // Example: {"EntryID":"7","InspectionDate":"x"} becomes EntryID:7,InspectionDate:x.
			 return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"","");   
		}

		public virtual async Task<ICollection<WasteWaterDetails>> WasteWaterDetailsWasteWaterFKs(string sqlFilter = "")
        {
            // sqlFilter is appended directly after the EntryID, so it must start with its own
            // connector, such as " AND ...".
            return DTO.WasteWaterDetails_X("SELECT * FROM WasteWaterDetails WHERE WasteWaterFK = " + EntryID + sqlFilter);
        }

        [ForeignKey("AddressLocationFK")]
	    [InverseProperty("WasteWaterAddressLocationFKs")]
		public virtual AddressLocation AddressLocationAddressLocationFK
		{
		    get
		    {
		        // A key below 1 means there is no parent, and null is returned without querying.
		        if (AddressLocationFK < 1) return null;
		        // The first row found is cached. A null result is not stored, so a missing parent
		        // is queried again on every access. A cached parent is kept even if
		        // AddressLocationFK changes later.
		        return _addressLocation ?? (_addressLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID =" + AddressLocationFK).FirstOrDefault());
		    }
		}

       public static string ALL(string search="", int pageNo=1, int pageSize=25) { return

                "EXEC [dbo].[SelectWasteWater] @ActionID='ALL'" + "," + "@SysDataSP='" + SysDataSP + "'"+ ",@UserInfoEntryID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"+ ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)+ "" + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture); }

public static string RowFirst(int id, string search="") { return

                "EXEC [dbo].[SelectWasteWater] @ActionID='GET_ROW'"+ ",@SysDataSP='" + SysDataSP + "'" + ",@UserInfoEntryID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"+ ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" + ",@ForcedID=" + id.ToString(CultureInfo.InvariantCulture); }

public static string RowLast(int id, string search="") { return

                "EXEC [dbo].[SelectWasteWater] @ActionID='GET_ROW'"+ ",@SysDataSP='" + SysDataSP + "'"+ ",@UserInfoEntryID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"+ ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" + ",@ForcedID=" + id.ToString(CultureInfo.InvariantCulture); }

public static string RowPrevious(int id, string search="") { return

                "EXEC [dbo].[SelectWasteWater] @ActionID='GET_ROW'" + ",@SysDataSP='" + SysDataSP + "'"+ ",@UserInfoEntryID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"+ ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" + ",@ForcedID=" + id.ToString(CultureInfo.InvariantCulture); }

public static string RowNext(int id, string search="") { return

                "EXEC [dbo].[SelectWasteWater] @ActionID='GET_ROW'" + ",@SysDataSP='" + SysDataSP + "'"+ ",@UserInfoEntryID ='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"+ ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "" + ",@ForcedID=" + id.ToString(CultureInfo.InvariantCulture); }

    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int AddressLocationFK { get; set; }
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	public int EntryID { get; set; }
    	/// <summary>
    	/// Not nullable, so it is always written by ToStringUrlParameters, even when it holds its
    	/// default value.
    	/// </summary>
    	public DateTime InspectionDate { get; set; }
    	public bool IsDeleted { get; set; }
    	public string Notes { get; set; }
    	public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
    	public string SysRef { get; set; }
    	public long SysRowVersion { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    }//Class


}//Namespace
