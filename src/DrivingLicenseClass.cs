using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DrivingLicenseClass.Mapped.cs
    [Table("tbDrivingLicenseClass", Schema = "dbo")]
    #endif
    public partial class DrivingLicenseClass
    {
        public DrivingLicenseClass() {}

        #region ModelName and TableName var(s)
        #if REPEAT // built in DrivingLicenseClass.Mapped.cs
        public string _ModelName => "DrivingLicenseClass";
        public string _TableName => "tbDrivingLicenseClass";
        #endif
        #endregion

        #region Stored Procedure name vars

        #if REPEAT // built in DrivingLicenseClass.Mapped.cs
        public string _SelectSQL => "exec " + SysDataSP + " @processing=0, @desiredAction=1, @optionFilter=";
        #endif

    #endregion

    #if REPEAT // built in DrivingLicenseClass.Mapped.cs
    public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", Chars._sysTilda).Replace("&", Chars._sysAmpersand).Replace("&", "");
        }
    #endif

        #if REPEAT // built in DrivingLicenseClass.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
             return ToStringUrlParameters(withParents).Replace("?", Chars._sysTilda).Replace("&", Chars._sysAmpersand).Replace("=", Chars._sysEqual).Replace("{", Chars._sysOpBraces).Replace("}", Chars._sysClBraces);
        }
        #endif

        #if REPEAT // built in DrivingLicenseClass.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {

            return "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (string.IsNullOrEmpty(DrivingLicenseClassName) ? "DrivingLicenseClassName=&" : "DrivingLicenseClassName=" + DrivingLicenseClassName + "&")
                + (string.IsNullOrEmpty(CodeName) ? "CodeName=&" : "CodeName=" + CodeName + "&")
                + ( !CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + ( !CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + ( !UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + ( !UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "/";
        }
        #endif

        #if REPEAT // built in DrivingLicenseClass.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif

        #region Values NOT Inlcuded as Foreign key Data, rather these are lists of child records
        #region List of child records i.e DrivingLicense
        #if REPEAT // built in DrivingLicenseClass.Mapped.cs
        public async virtual Task<ICollection<DrivingLicense>> DrivingLicenseDrivingLicenseClassFKs(string sqlFilter = "")
        {
            return await DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE DrivingLicenseClassFK=" + EntryID + sqlFilter);
        }
        #endif

        #endregion

        #region List of child records i.e DrivingLicenseAppn
        #if REPEAT // built in DrivingLicenseClass.Mapped.cs
        public async virtual Task<ICollection<DrivingLicenseAppn>> DrivingLicenseAppnDrivingLicenseClassFKs(string sqlFilter = "")
        {
            return await DTO.DrivingLicenseAppn_X("SELECT * FROM tbDrivingLicenseAppn WHERE DrivingLicenseClassFK=" + EntryID + sqlFilter);
        }
        #endif

        #endregion

        #endregion

    
        private static string _SysDataSP = "sysDTO_CRUD";
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set { _SysDataSP = value; }
        }

        #region Static Results from Stored Procedures

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "declare @totalRows int; set @totalRows=0; exec " + SysDataSP + " @processing=0"
                    + ",  @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + ", @desiredAction=0"
                    + ", @optionFilter=" + Utils.valNull(search)
                    + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "declare @totalRows int; set @totalRows=0; exec " + SysDataSP + " @processing=0"
                    + ",  @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + ", @desiredAction=1"
                    + ", @optionFilter=" + Utils.valNull(search)
                    + ", @DrivingLicenseClassID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "declare @totalRows int; set @totalRows=0; exec " + SysDataSP + " @processing=0"
                    + ",  @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + ", @desiredAction=2"
                    + ", @optionFilter=" + Utils.valNull(search)
                    + ", @DrivingLicenseClassID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "declare @totalRows int; set @totalRows=0; exec " + SysDataSP + " @processing=0"
                    + ",  @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + ", @desiredAction=3"
                    + ", @optionFilter=" + Utils.valNull(search)
                    + ", @DrivingLicenseClassID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "declare @totalRows int; set @totalRows=0; exec " + SysDataSP + " @processing=0"
                    + ",  @SessionUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                    + ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                    + ", @desiredAction=4"
                    + ", @optionFilter=" + Utils.valNull(search)
                    + ", @DrivingLicenseClassID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

    #endregion

}
}
