using System;
using ErpWeb.Services.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Collections;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in EmployeeVehicleAttachmentType.Mapped.cs
    [Table("tbEmployeeVehicleAttachmentType", Schema = "dbo")]
    #endif
    public partial class EmployeeVehicleAttachmentType
    {
		#if REPEAT // built in EmployeeVehicleAttachmentType.Mapped.cs
		static string SysDataSP = "z_EmployeeVehicleAttachmentType";
		#endif
		
		#region Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string vehicleAttachmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isRequired;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sysRowVersion;

        #if REPEAT // built in EmployeeVehicleAttachmentType.Mapped.cs
        public string _ModelName { get {return "EmployeeVehicleAttachmentType";} }
        public string _TableName { get {return "tbEmployeeVehicleAttachmentType";} }
        public string _SelectSQL { get {return "SELECT * FROM tbEmployeeVehicleAttachmentType";} }
        #endif

		#if REPEAT // built in EmployeeVehicleAttachmentType.Mapped.cs
		[Key]
		[JsonIgnore]
		public int EntryID { get { return entryID; } set { if (value != entryID) { entryID = value; } } }
		#endif
		[Required]
		[StringLength(50)]
		public string VehicleAttachmentTypeName { get { return vehicleAttachmentTypeName; } set { if (value != vehicleAttachmentTypeName) { vehicleAttachmentTypeName = value; } } }
		#if REPEAT // built in EmployeeVehicleAttachmentType.Mapped.cs
		public bool IsRequired { get { return isRequired; } set { if (value != isRequired) { isRequired = value; } } }
		[JsonIgnore]
		public int? CreatedBy { get { return createdBy; } set { if (value != createdBy) { createdBy = value; } } }
		[JsonIgnore]
		public DateTime? CreatedOn { get { return createdOn; } set { if (value != createdOn) { createdOn = value; } } }
		[JsonIgnore]
		public int? UpdatedBy { get { return updatedBy; } set { if (value != updatedBy) { updatedBy = value; } } }
		[JsonIgnore]
		public DateTime? UpdatedOn { get { return updatedOn; } set { if (value != updatedOn) { updatedOn = value; } } }
		[JsonIgnore]
		public bool IsDeleted { get { return isDeleted; } set { if (value != isDeleted) { isDeleted = value; } } }
		[JsonIgnore]
		public long SysRowVersion { get { return sysRowVersion; } set { if (value != sysRowVersion) { sysRowVersion = value; } } }
		#endif

		#endregion


		#region Methods

		public override string ToString()
        {
            return ToStringUrlParameters(false)
					.Replace("\"{", "").Replace("}\"", "?")
					.Replace("&", "");
        }

        public string ToStringJson(bool withParents=true)
        {
            return ToStringUrlParameters(withParents)
                    .Replace("\"{", "").Replace("}\"", "?")
                    .Replace("\"null\"", "null")
                    .Replace("\"false\"", "false")
                    .Replace("\"true\"", "true");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string ret = "?";
            ret += "EntryID=" + (EntryID < 1 ? "null" : EntryID + "") + "&";
			ret += "VehicleAttachmentTypeName=" + (!string.IsNullOrEmpty(VehicleAttachmentTypeName) ? VehicleAttachmentTypeName : "") + "&";
			ret += "IsRequired=" + IsRequired + "&";
			ret += "CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy + "") + "&";
			ret += "CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn + "") + "&";
			ret += "UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy + "") + "&";
			ret += "UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn + "") + "&";
			ret += "IsDeleted=" + IsDeleted + "&";
			ret += "SysRowVersion=" + SysRowVersion + "";


            return ret;
        }
		
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                    .Replace("?", "")
                    .Replace("\"", "")
                    .Replace("&", "");
        }

		public virtual async Task<ICollection<EmployeeVehicleAttachment>> EmployeeVehicleAttachmentAttachmentTypes(string sqlFilter = "")
		{
			ICollection<EmployeeVehicleAttachment> ret;
			
			List<EmployeeVehicleAttachment> list = DTO.EmployeeVehicleAttachment_X("SELECT * FROM tbEmployeeVehicleAttachment WHERE AttachmentType=" + this.EntryID);
			ret = list.ToList();
			
			return ret;
		}

		#endregion

	
		#region Stored Procedures
		
		#if REPEAT // built in EmployeeVehicleAttachmentType.Mapped.cs
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
            return $"Select * from { SysDataSP }(nolock) Where UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) } and SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) } and '{ Utils.valNull(search) }' in ('first','last','next','previous','') Order By EntryID OFFSET ({ pageNo }-1)*{ pageSize } ROWS FETCH NEXT { pageSize } ROWS ONLY";
		}
		#endif

        #if REPEAT // built in EmployeeVehicleAttachmentType.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return $"Select * from { SysDataSP }(nolock) Where UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) } and SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} and '{ Utils.valNull(search) }' in ('first','last','next','previous','') and EntryID>={ id }";
        }
        #endif

        #if REPEAT // built in EmployeeVehicleAttachmentType.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return $"Select * from { SysDataSP }(nolock) Where UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) } and SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) } and '{ Utils.valNull(search) }' in ('first','last','next','previous','') and EntryID<={ id }";
        }
        #endif

        #if REPEAT // built in EmployeeVehicleAttachmentType.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $"Select * from { SysDataSP }(nolock) Where UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) } and SessionID={ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) } and '{ Utils.valNull(search) }' in ('first','last','next','previous','') and EntryID<{ id }";
        }
        #endif

        #if REPEAT // built in EmployeeVehicleAttachmentType.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return $"Select * from { SysDataSP }(nolock) Where UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) } and SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} and '{ Utils.valNull(search) }' in ('first','last','next','previous','') and EntryID>{ id }";
        }
        #endif
		#endregion
	}		

	public class EmployeeVehicleAttachmentType_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string vehicleAttachmentTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? isRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string vehicleAttachmentTypeName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? isRequired_2;

        string SysDataSP = "z_EmployeeVehicleAttachmentType";

		public int? EntryID_1 { get { return entryID_1; } set { if (value != entryID_1) { entryID_1 = value; } } }
		public string VehicleAttachmentTypeName_1 { get { return vehicleAttachmentTypeName_1; } set { if (value != vehicleAttachmentTypeName_1) { vehicleAttachmentTypeName_1 = value; } } }
		public bool? IsRequired_1 { get { return isRequired_1; } set { if (value != isRequired_1) { isRequired_1 = value; } } }
		public int? EntryID_2 { get { return entryID_2; } set { if (value != entryID_2) { entryID_2 = value; } } }
		public string VehicleAttachmentTypeName_2 { get { return vehicleAttachmentTypeName_2; } set { if (value != vehicleAttachmentTypeName_2) { vehicleAttachmentTypeName_2 = value; } } }
		public bool? IsRequired_2 { get { return isRequired_2; } set { if (value != isRequired_2) { isRequired_2 = value; } } }

        public EmployeeVehicleAttachmentType_Search()
        {
        }
		
        public string Search()
        {
            return $"Select * from { SysDataSP }(nolock) Where UserEntryID={ Utils.GetSessionValue(Sessions.UserEntryID) } and SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}{ (EntryID_1 == null ? "" : " and EntryID >= " + Utils.valNull(EntryID_1 + "", true)) }{ (EntryID_2 == null ? "" : " and EntryID <= " + Utils.valNull(EntryID_2 + "", true)) }{ (VehicleAttachmentTypeName_1 == null ? "" : " and VehicleAttachmentTypeName like " + Utils.valNull(VehicleAttachmentTypeName_1 + "", false) + "" ) }{ (IsRequired_1 == null ? "" : " and IsRequired = " + Utils.valNull(IsRequired_1 + "", true)) }";
        }
    }
}
