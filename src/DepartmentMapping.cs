using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace ErpWeb.Services.Models
{
    #region Model

    #if REPEAT // built in DepartmentMapping.Mapped.cs
    [Table("tbDepartmentMapping", Schema = "dbo")]
    #endif
    public partial class DepartmentMapping
    {
        #region Generated Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int departmentStandardNameFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int departmentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String sysRef;
        private DepartmentStandardName _DepartmentStandardNameDepartmentStandardNameFK;
        private Department _DepartmentDepartmentFK;
        private static string modelName = "DepartmentMapping";
        #endregion
        public string _ModelName
        {
            get
            {
                return "DepartmentMapping";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbDepartmentMapping";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "select * from tbDepartmentMapping";
            }
        }
        #if REPEAT // built in DepartmentMapping.Mapped.cs
        public override String ToString()
        {
            return ToStringUrlParameters().ToStringConvert().ToStringNoQuotes().ToStringParams();
        }
        #endif

        #if REPEAT // built in DepartmentMapping.Mapped.cs
        public String ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).ToStringConvert().ToStringNoQuotes().ToStringParams().ToStringForwardSlash().ToStringCleanParams();
        }
        public String ToStringUrlParameters(bool withParents = false)
        {
            return "" + ""
                    + (this.EntryID < 1 ? "" : "EntryID=" + EntryID + ToStringUrlParams.c)
                    + (this.DepartmentStandardNameFK < 1 ? "" : (withParents ? "DepartmentStandardNameDepartmentStandardNameFK=" + DepartmentStandardNameDepartmentStandardNameFK.ToStringUrlParameters(withParents) + ToStringUrlParams.iend : "DepartmentStandardNameFK=" + DepartmentStandardNameFK + ToStringUrlParams.c))
                    + (this.DepartmentFK < 1 ? "" : withParents ? ("DepartmentDepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + ToStringUrlParams.iend) : ("DepartmentFK=" + DepartmentFK + ToStringUrlParams.c))
                    + (this.CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + ToStringUrlParams.c)
                    + (this.CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + ToStringUrlParams.c)
                    + (this.UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + ToStringUrlParams.c)
                    + (this.UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + ToStringUrlParams.c)
                    + "IsDeleted="+ IsDeleted + ToStringUrlParams.c
                    + "SysRowVersion="+ SysRowVersion + ToStringUrlParams.c
                    + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + ToStringUrlParams.c)
                    + "" + "";
        }
        public String ToStringUrl()
        {
            return ToStringUrlParameters().RemoveParameterInitilization().RemoveParameterSeperator();
        }
        #endif

        #region Generated Relationships

        [ForeignKey("DepartmentStandardNameFK"), InverseProperty("DepartmentMappingDepartmentStandardNameFKs")]
        public virtual DepartmentStandardName DepartmentStandardNameDepartmentStandardNameFK 
        { 
            get
            {
                
                return DepartmentStandardNameFK >= 1 ? _DepartmentStandardNameDepartmentStandardNameFK ?? (_DepartmentStandardNameDepartmentStandardNameFK = DTO.DepartmentStandardName_X("SELECT * FROM tbDepartmentStandardName WHERE EntryId=" + DepartmentStandardNameFK).FirstOrDefault()) : null;  
            }
        }

        [ForeignKey("DepartmentFK"), InverseProperty("DepartmentMappingDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK 
        { 
            get
            {
                
                return DepartmentFK >= 1 ? _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryId=" + DepartmentFK).FirstOrDefault()) : null;  
            }
        }
#endregion
public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + "_ALL "
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + ErpWeb.Services.MyCode.Utils.valNull(search) + ","
            + pageNo.ToString(CultureInfo.InvariantCulture) + ","
            + pageSize.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + "_ALL "
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "0," + "0,'RowFirst'," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + "_ALL "
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "0," + "0,'RowLast'," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + "_ALL "
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "0," + "0,'RowPrevious'," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + "_ALL "
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
            + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "0," + "0,'RowNext'," + id.ToString(CultureInfo.InvariantCulture);
        }
        public string DepartmentName { get; set; }
    }

    #endregion
}
