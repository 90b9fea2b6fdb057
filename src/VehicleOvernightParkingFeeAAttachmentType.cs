using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleOvernightParkingFeeAAttachmentType", Schema = "dbo")]
    public partial class VehicleOvernightParkingFeeAAttachmentType
    {
        /// <summary>
        /// Method to obtain related records for VehicleOvernightParkingFeeAAttachmentType.
        /// </summary>
        /// <param name="sqlFilter">Select Statement</param>
        public virtual async Task<ICollection<VehicleOvernightParkingFeeAttachment>> VehicleOvernightParkingFeeAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (string.IsNullOrEmpty(sqlFilter))
            {
                sqlFilter = VehicleOvernightParkingFeeAttachment.ALL("");
            }
            return await DTO.VehicleOvernightParkingFeeAttachment(sqlFilter);
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAAttachmentType_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + Utils.valNull(search) + "', " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAAttachmentType_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + Utils.valNull(search) + "', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAAttachmentType_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + Utils.valNull(search) + "', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAAttachmentType_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + Utils.valNull(search) + "', " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAAttachmentType_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + Utils.valNull(search) + "', " + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    public partial class VehicleOvernightParkingFeeAAttachmentType_Search
    {
        /// <summary>
        /// Gets or sets a value for VehicleOvernightParkingFeeAAttachmentType.
        /// </summary>
        public int? EntryID_1 { get; set; }

        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Gets or sets a value for VehicleOvernightParkingFeeAAttachmentType.
        /// </summary>
        public string VehicleOvernightParkingFeeAAttachmentTypeName_1 { get; set; }
        /// <summary>
        /// Gets or sets a value for VehicleOvernightParkingFeeAAttachmentType.
        /// </summary>
        public bool? IsRequired_1 { get; set; }

        public VehicleOvernightParkingFeeAAttachmentType_Search()
        {}

        public string Search()
        {
            return "Select * from " + SysDataSP + "VehicleOvernightParkingFeeAAttachmentType_SEL 0, '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', '" + Utils.valNull(EntryID_1.ToString(),true) + "', '" + Utils.valNull(EntryID_2.ToString(),true) + "', '" + Utils.valNull(VehicleOvernightParkingFeeAAttachmentTypeName_1, false) + "', '" + Utils.valNull(IsRequired_1.ToString(),true);
        }
    }
}
