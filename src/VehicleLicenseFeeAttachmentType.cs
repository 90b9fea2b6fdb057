using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Threading.Tasks;
using System.Web;

#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in VehicleLicenseFeeAttachmentType.Mapped.cs
    [Table("tbVehicleLicenseFeeAttachmentType", Schema="dbo")]
    #endif
    public partial class VehicleLicenseFeeAttachmentType
    {
        private static string _AppDataSourceID = "E59E7F1B-6210-4C37-9F7C-53915A92C5A9";

        #if REPEAT // built in VehicleLicenseFeeAttachmentType.Mapped.cs
        public string _ModelName { get { return "VehicleLicenseFeeAttachmentType"; } }
        public string _TableName { get { return "tbVehicleLicenseFeeAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbVehicleLicenseFeeAttachmentType"; } }
        #endif

        #region FK
        #if REPEAT // built in VehicleLicenseFeeAttachmentType.Mapped.cs
        public virtual async Task<ICollection<VehicleLicenseFeeAttachment>> VehicleLicenseFeeAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.VehicleLicenseFeeAttachment("SELECT * FROM tbVehicleLicenseFeeAttachment WHERE AttachmentType = " + this.EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        #endif
        #endregion
        #region Actions

        #if REPEAT // built in VehicleLicenseFeeAttachmentType.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".ModelEntry_all @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleLicenseFeeAttachmentType.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".ModelEntry_all @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString = " + Utils.valNull(search) + ", @TopRow = 1, @WhereClause = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".ModelEntry_all @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString = " + Utils.valNull(search) + ", @BottomRow = 1, @WhereClause = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".ModelEntry_all @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString = " + Utils.valNull(search) + ", @RowPrevious = 1, @WhereClause = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VehicleLicenseFeeAttachmentType.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".ModelEntry_all @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchString = " + Utils.valNull(search) + ", @RowNext = 1, @WhereClause = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
    }
    public partial class VehicleLicenseFeeAttachmentType_Search
    {
        private string _AppDataSourceID = "E59E7F1B-6210-4C37-9F7C-53915A92C5A9";

        public VehicleLicenseFeeAttachmentType_Search()
        {

        }
        #if REPEAT // built in VehicleLicenseFeeAttachmentType.Mapped.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + ".tbVehicleLicenseFeeAttachmentType_search @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) + "" + ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true) + "" + ", @VehicleLicenseFeeAttachmentTypeName_1 = " + Utils.valNull(this.VehicleLicenseFeeAttachmentTypeName_1) + "" + ", @IsRequired_1 = " + Utils.valNull(this.IsRequired_1.ToString(), true);
        }
        #endif
    }
}

#pragma warning restore 1591
