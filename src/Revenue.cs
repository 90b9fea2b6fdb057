namespace ErpWeb.Services.Models {
    using System.Linq;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;

    #if REPEAT // built in Revenue.Mapped.cs
    [Table("tbRevenue", Schema="dbo")]
    #endif
    public partial class Revenue
    {
        #region Fields

        #if REPEAT // built in Revenue.Mapped.cs
        Department _departmentAgencyCode;
        #endif

        #if REPEAT // built in Revenue.Mapped.cs
        GLChart _glChartAccountChartFK;
        #endif

        static string modelTypeName = "ErpWeb.Services.Models.Revenue";

        #endregion Fields

        #region Public Methods and Operators

        public override string ToString()
        {
            return this.ToStringUrlParameters( false).Replace( "?", "&").Replace( "&amp;", "&").Replace( "%3f", "");
        }

        public string ToStringJson( bool withParents = true)
        {
            return this.ToStringUrlParameters( withParents).Replace("?", "&").Replace("&amp;", "&").Replace("%3f", "").Replace("%22", "\"").Replace("%7b", "{");
        }

        #if REPEAT // built in Revenue.Mapped.cs
        public string ToStringUrlParameters( bool withParents = false)
        {
            return "?"+( 0 < this.EntryID ? "EntryID="+this.EntryID.ToString()+"&amp;" : "")+( string.IsNullOrEmpty( this.RevenueName) ? "" : "RevenueName="+this.RevenueName+"&amp;")+( this.AgencyCode < 1 ? "" : ( withParents ? "DepartmentAgencyCode="+this.DepartmentAgencyCode.ToStringUrlParameters( withParents)+"&" : "AgencyCode="+this.AgencyCode.ToString()+"&amp;"))+( string.IsNullOrEmpty( this.RevenueCode) ? "" : "RevenueCode="+this.RevenueCode+"&amp;")+( string.IsNullOrEmpty( this.AltCode) ? "" : "AltCode="+this.AltCode+"&amp;")+( this.AccountChartFK < 1 ? "" : ( withParents ? "GLChartAccountChartFK="+this.GLChartAccountChartFK.ToStringUrlParameters( withParents)+"&" : "AccountChartFK="+this.AccountChartFK.ToString()+"&amp;"))+( !this.CreatedBy.HasValue ? "" : "CreatedBy="+this.CreatedBy.ToString()+"&amp;")+( !this.CreatedOn.HasValue ? "" : "CreatedOn="+this.CreatedOn.ToString()+"&amp;")+( !this.UpdatedBy.HasValue ? "" : "UpdatedBy="+this.UpdatedBy.ToString()+"&amp;")+( !this.UpdatedOn.HasValue ? "" : "UpdatedOn="+this.UpdatedOn.ToString()+"&amp;")+"IsDeleted="+this.IsDeleted.ToString()+"&amp;SysRowVersion="+this.SysRowVersion.ToString()+"&amp;"+( string.IsNullOrEmpty( this.SysRef) ? "" : "SysRef="+this.SysRef+"&amp;")+"xyz=1";
        }
        #endif

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters( false).Replace( "?", "").Replace( "xyz=1", "").Replace( "&amp;", "");
        }

        #if REPEAT // built in Revenue.Mapped.cs
        public static string ALL( string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC "+ SysDataSP + "search_ "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search="+ ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo="+ pageNo.ToString( CultureInfo.InvariantCulture) + ",@PageSize="+ pageSize.ToString( CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Revenue.Mapped.cs
        public static string RowFirst( int id, string search = "")
        {
            return "EXEC "+ SysDataSP + "search_ "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search="+ ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowFirst="+ id.ToString( CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Revenue.Mapped.cs
        public static string RowLast( int id, string search = "")
        {
            return "EXEC "+ SysDataSP + "search_ "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search="+ ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowLast="+ id.ToString( CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Revenue.Mapped.cs
        public static string RowPrevious( int id, string search = "")
        {
            return "EXEC "+ SysDataSP + "search_ "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search="+ ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowPrevious="+ id.ToString( CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Revenue.Mapped.cs
        public static string RowNext( int id, string search = "")
        {
            return "EXEC "+ SysDataSP + "search_ "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search="+ ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowNext="+ id.ToString( CultureInfo.InvariantCulture);
        }
        #endif

        #endregion Public Methods and Operators

        #region Public Properties

        #if REPEAT // built in Revenue.Mapped.cs
        public string _ModelName { get { return "Revenue"; } }
        #endif

        #if REPEAT // built in Revenue.Mapped.cs
        public string _TableName { get { return "tbRevenue"; } }
        #endif

        #if REPEAT // built in Revenue.Mapped.cs
        public string _SelectSQL { get { return "dbo.sp_api_Revenue"; } }
        #endif

        #if REPEAT // built in Revenue.Mapped.cs
        [ForeignKey("AgencyCode")]
        [InverseProperty("RevenueAgencyCodes")]
        public virtual Department DepartmentAgencyCode { get { return this.AgencyCode < 1 ? null : null == this._departmentAgencyCode ? this._departmentAgencyCode = DTO.Department_X( "SELECT * FROM tbDepartment WHERE EntryID = "+this.AgencyCode.ToString()).FirstOrDefault() : this._departmentAgencyCode; } }
        #endif

        #if REPEAT // built in Revenue.Mapped.cs
        [ForeignKey("AccountChartFK")]
        [InverseProperty("RevenueAccountChartFKs")]
        public virtual GLChart GLChartAccountChartFK { get { return this.AccountChartFK < 1 ? null : null == this._glChartAccountChartFK ? this._glChartAccountChartFK = DTO.GLChart_X( "SELECT * FROM tbGLChart WHERE EntryID = "+this.AccountChartFK.ToString()).FirstOrDefault() : this._glChartAccountChartFK; } }
        #endif

        #endregion Public Properties
    }

    public partial class Revenue_Search
    {
        #region Fields

        string modelTypeName = "ErpWeb.Services.Models.Revenue";

        #endregion Fields

        #region Constructors and Destructors

        public Revenue_Search()
        {
        }

        #endregion Constructors and Destructors

        #region Public Methods and Operators

        #if REPEAT // built in Revenue_Search.cs
        public string Search()
        {
            return "EXEC "+ SysDataSP + "search_ "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'"+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")+"'"+( !this.EntryID_1.HasValue ? "" : ","+ ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))+( !this.EntryID_2.HasValue ? "" : ","+ ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))+( this.RevenueName_1 == null ? "" : ","+ ErpWeb.Services.MyCode.Utils.valNull(this.RevenueName_1, false))+( !this.AgencyCode_1.HasValue ? "" : ","+ ErpWeb.Services.MyCode.Utils.valNull(this.AgencyCode_1.ToString(), true))+( !this.AgencyCode_2.HasValue ? "" : ","+ ErpWeb.Services.MyCode.Utils.valNull(this.AgencyCode_2.ToString(), true))+( this.RevenueCode_1 == null ? "" : ","+ ErpWeb.Services.MyCode.Utils.valNull(this.RevenueCode_1, false))+( this.AltCode_1 == null ? "" : ","+ ErpWeb.Services.MyCode.Utils.valNull(this.AltCode_1, false))+( !this.AccountChartFK_1.HasValue ? "" : ","+ ErpWeb.Services.MyCode.Utils.valNull(this.AccountChartFK_1.ToString(), true))+( !this.AccountChartFK_2.HasValue ? "" : ","+ ErpWeb.Services.MyCode.Utils.valNull(this.AccountChartFK_2.ToString(), true));
        }
        #endif

        #endregion Public Methods and Operators
    }
}
