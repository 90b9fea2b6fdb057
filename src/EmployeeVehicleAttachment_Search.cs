/*
 * Builds the command string for a filtered search of employee vehicle attachment records. Search()
 * starts with a call to the SysDataSP procedure, passing the session's user ID and session ID. It
 * then appends one condition on alias t for each filter bound that has a value.
 */
using System.Web;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class EmployeeVehicleAttachment_Search
	{
		/// <summary>
		/// Search() reads each _1 value as an inclusive lower bound (&gt;=) and each _2 as an
		/// inclusive upper bound (&lt;=). For example, EntryID_1 = 5 with EntryID_2 unset adds only
		/// the EntryID &gt;= condition.
		/// </summary>
		int? _EntryID_1 ;
		int? _EntryID_2 ;
		int? _EmployeeVehicleFK_1 ;
		int? _EmployeeVehicleFK_2 ;
		/// <summary>
		/// Text filters are skipped only when null; any other value adds an exact N-prefixed
		/// equality condition.
		/// </summary>
		string _Filename_1 =null;
		int? _FileSize_1 ;
		int? _FileSize_2 ;
		string _MimeType_1 =null;
		string _Notes_1 =null;
		int? _AttachmentType_1 ;
		int? _AttachmentType_2 ;
		string _Search ="";

		public EmployeeVehicleAttachment_Search()
		{

		}

		public string Search()
		{
			// Conditions are appended in a fixed column order, and when no filter is set the
			// string ends right after the quoted session ID.
			return "exec " + SysDataSP +  " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'"
			+ ( EntryID_1.HasValue ? " and t.EntryID >= " + Utils.valNull(EntryID_1.ToString() , true ) : "")
			+ ( EntryID_2.HasValue ? " and t.EntryID <= " + Utils.valNull(EntryID_2.ToString() , true ) : "")
			+ ( EmployeeVehicleFK_1.HasValue ? " and t.EmployeeVehicleFK >= " + Utils.valNull(EmployeeVehicleFK_1.ToString() , true ) : "")
			+ ( EmployeeVehicleFK_2.HasValue ? " and t.EmployeeVehicleFK <= " + Utils.valNull(EmployeeVehicleFK_2.ToString() , true ) : "")
			+ (Filename_1 == null ? "" : " AND t.Filename = N" + Utils.valNull(Filename_1,false))
			+ ( FileSize_1.HasValue ? " and t.FileSize >= " + Utils.valNull(FileSize_1.ToString() , true ) : "")
			+ ( FileSize_2.HasValue ? " and t.FileSize <= " + Utils.valNull(FileSize_2.ToString() , true ) : "")
			+ (MimeType_1 == null ? "" : " AND t.MimeType = N" + Utils.valNull(MimeType_1,false))
			+ (Notes_1 == null ? "" : " AND t.Notes = N" + Utils.valNull(Notes_1,false))
			+ ( AttachmentType_1.HasValue ? " and t.AttachmentType >= " + Utils.valNull(AttachmentType_1.ToString() , true ) : "")
			+ ( AttachmentType_2.HasValue ? " and t.AttachmentType <= " + Utils.valNull(AttachmentType_2.ToString() , true ) : "");
		}

	}
}
