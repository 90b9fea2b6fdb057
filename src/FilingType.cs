using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Dynamic;
using ErpWeb.Services.MyCode;
using Dapper;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model for table dbo.tbFilingType
    /// </summary>
    #if REPEAT // built in FilingType.Mapped.cs
    [Table("tbFilingType", Schema = "dbo")]
    #endif
    public partial class FilingType
    {
        #if REPEAT // built in FilingType.Mapped.cs
        public int EntryID { get; set; }
        public string FilingTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif

        private static string _SysDataSP = @"SELECT tbFilingType.EntryID, tbFilingType.FilingTypeName, tbFilingType.CreatedBy, tbFilingType.CreatedOn, tbFilingType.UpdatedBy, tbFilingType.UpdatedOn, tbFilingType.IsDeleted, tbFilingType.SysRowVersion 
FROM tbFilingType";

        #if REPEAT // built in FilingType.Mapped.cs
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in FilingType.Mapped.cs
        public string _ModelName { get { return "FilingType"; } }
        public string _TableName { get { return "tbFilingType"; } }
        public string _SelectSQL { get { return @"SELECT tbFilingType.EntryID, tbFilingType.FilingTypeName, tbFilingType.CreatedBy, tbFilingType.CreatedOn, tbFilingType.UpdatedBy, tbFilingType.UpdatedOn, tbFilingType.IsDeleted, tbFilingType.SysRowVersion 
FROM tbFilingType"; } }
        #endif

        #if REPEAT // built in FilingType.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "&amp;").Replace("<", "&lt;").Replace("\"", "");
        }
        #endif

        #if REPEAT // built in FilingType.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("<", "&lt;").Replace("&apos;", "’").Replace("&quot;", "\"").Replace("\\", "\\\\");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {

            string u = ""
                + ""
                + (EntryID < 1 ? "" : "&EntryID_1=" + EntryID + "")
                + (string.IsNullOrEmpty(FilingTypeName) ? "&FilingTypeName=" : "&FilingTypeName=" + FilingTypeName + "")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted + ""
                + "&SysRowVersion=" + SysRowVersion + ""
                + "";

            return u;
        }

        #if REPEAT // built in FilingType.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters();
        }
        #endif


        public virtual async Task<ICollection<ErpWeb.Services.Models.CourtFilingType>> CourtFilingTypeFilingTypeFKs(string sqlFilter = "")
        {
            return DTO.CourtFilingType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCourtFilingType] WHERE FilingTypeFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        public virtual async Task<ICollection<ErpWeb.Services.Models.TaxFiling>> TaxFilingFilingTypeFKs(string sqlFilter = "")
        {
            return DTO.TaxFiling(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxFiling] WHERE FilingTypeFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }


        // // For selects - used for [ALL](intPageNo, intPageSize)
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @ListType=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // // For selects - used for RowFirst, RowLast, RowPrevious, RowNext
        public static string RowFirst(int id, string search = "")
        {
            return "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @ListType=" + MyCode.Utils.valNull(search) + ", @RowFirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @ListType=" + MyCode.Utils.valNull(search) + ", @RowLastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @ListType=" + MyCode.Utils.valNull(search) + ", @RowPreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @ListType=" + MyCode.Utils.valNull(search) + ", @RowNextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


    }

    public partial class FilingType_Search
    {
        #if REPEAT // built in FilingType_Search.cs
        public int? EntryID_1 { get; set; }
        public string FilingTypeName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string FilingTypeName_2 { get; set; }
        #endif
        private string _SysDataSP = @"SELECT tbFilingType.EntryID, tbFilingType.FilingTypeName, tbFilingType.CreatedBy, tbFilingType.CreatedOn, tbFilingType.UpdatedBy, tbFilingType.UpdatedOn, tbFilingType.IsDeleted, tbFilingType.SysRowVersion 
FROM tbFilingType";

        #if REPEAT // built in FilingType_Search.cs
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public FilingType_Search()
        {
        }

        public string Search()
        {
            string u = ""
            + "Exec sps" + SysDataSP + "_ListAll @UserEntryID='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
            + (EntryID_1== null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "")
            + (EntryID_2== null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "")
            + (FilingTypeName_1 == null ? "" : ", @FilingTypeName_1=" + MyCode.Utils.valNull(FilingTypeName_1, false))
            + "";
            return u;
        }
    }
}
