using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in GarvaliaDevice.auto.cs
    [Table("tbGarvaliaDevice", Schema = "dbo")]
    #endif
    public partial class GarvaliaDevice
    {
        #if REPEAT // built in GarvaliaDevice.auto.cs
        public GarvaliaDevice()
        {
        }
        private static string _SysDataSP = "dbo.pWeb_GarvaliaDevice_SysData";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #region Properties

        [Display(Name = @"Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }

        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = @"Device ID")]
        [Required]
        public string DeviceID { get; set; }

        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [MaxLength(150)]
        [DataType(DataType.EmailAddress)]
        [Display(Name = @"Email Address")]
        [Required]
        public string EmailAddress { get; set; }

        [MaxLength(50)]
        [Display(Name = @"Ip Address")]
        public string IpAddress { get; set; }

        [DataType(DataType.MultilineText)]
        [MaxLength(500)]
        [Display(Name = @"Device Fcm Token")]
        public string DeviceFcmToken { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = @"{0:0.}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Phone")]
        [Required]
        public decimal Phone { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [Display(Name = @"Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = @"Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = @"Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = @"Sys Row Version")]
        public long SysRowVersion { get; set; }

        #endregion Properties

        #region Methods

        #if REPEAT // built in GarvaliaDevice.auto.cs
        public string _ModelName { get { return "GarvaliaDevice"; } }
        public string _TableName { get { return "tbGarvaliaDevice"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.[tbGarvaliaDevice]"; } }
        #endif

        #if REPEAT // built in GarvaliaDevice.auto.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("GarvaliaDevice?", "").Replace("?GarvaliaDevice", "").Replace("&amp;", "");
        }
        #endif

        #if REPEAT // built in GarvaliaDevice.auto.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("GarvaliaDevice?", "").Replace("?GarvaliaDevice", "").Replace("'", "\"").Replace("{", "\\{").Replace("}", "\\}");
        }
        #endif

        #if REPEAT // built in GarvaliaDevice.auto.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?GarvaliaDevice" +
                ((this.EntryID < 1) ? "" : "&amp;EntryID=" + this.EntryID.ToString()) +
                (string.IsNullOrEmpty(this.DeviceID) ? "" : "&amp;DeviceID=" + this.DeviceID) +
                (string.IsNullOrEmpty(this.EmailAddress) ? "" : "&amp;EmailAddress=" + this.EmailAddress) +
                (string.IsNullOrEmpty(this.IpAddress) ? "" : "&amp;IpAddress=" + this.IpAddress) +
                (string.IsNullOrEmpty(this.DeviceFcmToken) ? "" : "&amp;DeviceFcmToken=" + this.DeviceFcmToken) +
                ((this.Phone < 1) ? "" : "&amp;Phone=" + this.Phone.ToString()) +
                ((this.CreatedBy == null) ? "" : "&amp;CreatedBy=" + this.CreatedBy.ToString()) +
                ((this.CreatedOn == null) ? "" : "&amp;CreatedOn=" + this.CreatedOn.ToString()) +
                ((this.UpdatedBy == null) ? "" : "&amp;UpdatedBy=" + this.UpdatedBy.ToString()) +
                ((this.UpdatedOn == null) ? "" : "&amp;UpdatedOn=" + this.UpdatedOn.ToString()) +
                "&amp;IsDeleted=" + this.IsDeleted.ToString() +
                "&amp;SysRowVersion=" + this.SysRowVersion.ToString() +
                "";
        }
        #endif

        #if REPEAT // built in GarvaliaDevice.auto.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?GarvaliaDevice", "").Replace("GarvaliaDevice?", "").Replace("&amp;", "");
        }
        #endif

        #endregion Methods

        #region Table Foreign Keys

        public virtual async Task<ICollection<GarvaliaAppLock>> GarvaliaAppLockGarvaliaDeviceFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.GarvaliaAppLock(" WHERE h.DeviceID_EntryID = " + this.EntryID.ToString() + sqlFilter + " ORDER BY Name");
        }
        public virtual async Task<ICollection<GarvaliaContact>> GarvaliaContactGarvaliaDeviceFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.GarvaliaContact(" WHERE h.DeviceID_EntryID = " + this.EntryID.ToString() + sqlFilter + " ORDER BY Code");
        }
        #if REPEAT // built in GarvaliaDevice.auto.cs
        public virtual async Task<ICollection<GarvaliaPhone>> GarvaliaPhoneGarvaliaDeviceFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.GarvaliaPhone(" WHERE h.DeviceID_EntryID = " + this.EntryID.ToString() + sqlFilter + " ORDER BY Name");
        }
        #endif

        public virtual async Task<ICollection<GarvaliaQuery>> GarvaliaQueryQueriedBys(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.GarvaliaQuery(" WHERE h.Queried_by = " + this.EntryID.ToString() + sqlFilter + " ORDER BY Message");
        }

        public virtual async Task<ICollection<GarvaliaTracking>> GarvaliaTrackingGarvaliaDeviceFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            return await DTO.GarvaliaTracking(" WHERE h.DeviceID_EntryID = " + this.EntryID.ToString() + sqlFilter + " ORDER BY StartTime");
        }
        #if REPEAT // built in GarvaliaDevice.auto.cs
        public virtual async Task<ICollection<GarvaliaVehicle>> GarvaliaVehicleGarvaliaDeviceFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.GarvaliaVehicle(" WHERE h.DeviceID_EntryID = " + this.EntryID.ToString() + sqlFilter + " ORDER BY Vehicle");
        }
        #endif

        #endregion Table Foreign Keys

        #region Stored Procedure Exec Queries
        #region Public Function
        #if REPEAT // built in GarvaliaDevice.auto.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + _SysDataSP + " @sEntry = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@type = N'all', @sKey = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @sSearch = " + Utils.valNull(search) + ", @sPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @sPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in GarvaliaDevice.auto.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @sEntry = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@type = N'first', @sKey = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @sSearch = " + Utils.valNull(search) + ", @sEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in GarvaliaDevice.auto.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @sEntry = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@type = N'last', @sKey = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @sSearch = " + Utils.valNull(search) + ", @sEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in GarvaliaDevice.auto.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @sEntry = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@type = N'previous', @sKey = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @sSearch = " + Utils.valNull(search) + ", @sEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in GarvaliaDevice.auto.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + _SysDataSP + " @sEntry = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@type = N'next', @sKey = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @sSearch = " + Utils.valNull(search) + ", @sEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion Public Function
        #endregion Stored Procedure Exec Queries
    }
}
