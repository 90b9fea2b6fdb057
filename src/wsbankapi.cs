using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbWsBankApi", Schema = "dbo")]
    public partial class WsBankApi
    {
        private Bank _BankBankFK;

        /// <summary>
        /// Model name
        /// Read only field
        /// </summary>
        public String _ModelName
        {
            get
            {
                return "WsBankApi";
            }
        }

        /// <summary>
        /// Table name in the database (dbo.[Table] unless code-behind says differently)
        /// Read only field
        /// </summary>
        public String _TableName
        {
            get
            {
                return "tbWsBankApi";
            }
        }

        /// <summary>
        /// Select statement for the table
        /// Read only field
        /// </summary>
        public String _SelectSQL
        {
            get
            {
                return "SELECT * FROM [dbo].[tbWsBankApi]";
            }
        }

        /// <summary>
        /// Export template for text to add or edit an existing WsBankApi record (update values only between the lines)
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("<b style='color:red;' >", "").Replace("</b>", "?").Replace("&", "");
        }

        /// <summary>
        /// Export template for JSON to add or edit an existing WsBankApi record (update values only between the lines)
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("<b style='color:red;' >", "").Replace("</b>", "?").Replace("<i>[...", "{").Replace("...]</i>", "}").Replace("<u>", "\"");
        }

        /// <summary>
        /// Export template for URL parameter format to add or edit an existing WsBankApi record (update values only between the lines)
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"?" +
                (this.EntryID < 1 ? "" : $"EntryID={this.EntryID}&") +
                (String.IsNullOrEmpty(this.FunctionName) ? "" : $"FunctionName={this.FunctionName}&") +
                (String.IsNullOrEmpty(this.HttpEndPoint) ? "" : $"HttpEndPoint={this.HttpEndPoint}&") +
                (String.IsNullOrEmpty(this.HttpMethod) ? "" : $"HttpMethod={this.HttpMethod}&") +
                (String.IsNullOrEmpty(this.XmlRoot) ? "" : $"XmlRoot={this.XmlRoot}&") +
                (String.IsNullOrEmpty(this.XmlRootUser) ? "" : $"XmlRootUser={this.XmlRootUser}&") +
                (String.IsNullOrEmpty(this.XmlRootTrans) ? "" : $"XmlRootTrans={this.XmlRootTrans}&") +
                (String.IsNullOrEmpty(this.XmlRootHdr) ? "" : $"XmlRootHdr={this.XmlRootHdr}&") +
                (String.IsNullOrEmpty(this.XmlRootIn) ? "" : $"XmlRootIn={this.XmlRootIn}&") +
                (String.IsNullOrEmpty(this.XmlRootOut) ? "" : $"XmlRootOut={this.XmlRootOut}&") +
                (String.IsNullOrEmpty(this.Notes) ? "" : $"Notes={this.Notes}&") +
                (String.IsNullOrEmpty(this.HttpResponseEndPoint) ? "" : $"HttpResponseEndPoint={this.HttpResponseEndPoint}&") +
                (this.BankFK < 1 ? ""
                    : withParents
                    ? $"<i>[...TABLE Bank...] </i>{this.BankBankFK.ToStringUrlParameters(withParents)} <i>[.../TABLE]</i>&"
                    : $"<b style='color:red;' >BankFK={this.BankFK}&") +
                (!this.CreatedBy.HasValue ? "" : $"CreatedBy={this.CreatedBy}&") +
                (!this.CreatedOn.HasValue ? "" : $"CreatedOn={this.CreatedOn}&") +
                (!this.UpdatedBy.HasValue ? "" : $"UpdatedBy={this.UpdatedBy}&") +
                (!this.UpdatedOn.HasValue ? "" : $"UpdatedOn={this.UpdatedOn}&") +
                $"IsDeleted={this.IsDeleted}&" +
                $"SysRowVersion={this.SysRowVersion}&" +
                (String.IsNullOrEmpty(this.SysRef) ? "" : $"SysRef={this.SysRef}&") +
                $"XYZ=&ABC=XYZ";
        }

        /// <summary>
        /// URL parameter format to add or edit an existing WsBankApi record
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("XYZ=&ABC=XYZ", "").Replace("&", "");
        }

        public async virtual Task<ICollection<WsBankAccountBalance>> WsBankAccountBalanceWsBankApiFKs(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.WsBankAccountBalance_X($"SELECT * FROM tbWsBankAccountBalance WHERE [WsBankApiFK] = {this.EntryID}" + (sqlFilter.StartsWith("AND ") ? sqlFilter : (String.IsNullOrEmpty(sqlFilter) ? "" : "AND " + sqlFilter)));
        }
        public async virtual Task<ICollection<WsBankAccountStmt>> WsBankAccountStmtWsBankApiFKs(String sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.WsBankAccountStmt_X($"SELECT * FROM tbWsBankAccountStmt WHERE [WsBankApiFK] = {this.EntryID}" + (sqlFilter.StartsWith("AND ") ? sqlFilter : (String.IsNullOrEmpty(sqlFilter) ? "" : "AND " + sqlFilter)));
        }

        /// <summary>
        /// Parent Bank record (null if none)
        /// </summary>
        [ForeignKey("BankFK")]
        [InverseProperty("WsBankApiBankFKs")]
        public virtual Bank BankBankFK
        {
            get
            {
                if (this.BankFK < 1)
                    return null;

                if (this._BankBankFK == null)
                    this._BankBankFK = DTO.Bank_X($"SELECT * FROM tbBank WHERE EntryID = {this.BankFK}").FirstOrDefault();

                return this._BankBankFK;
            }
        }

        public static String SysDataSP { private get; set; } = "spWsBankApiData";
         public static String ALL(String search = "", int pageNo = 1, int pageSize = 25) { return $"EXEC {WsBankApi.SysDataSP} @UserEntryID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}', @SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}', @Search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; } // return all records (paged)
        public static String RowFirst(int id, String search = "") { return $"EXEC {WsBankApi.SysDataSP} @UserEntryID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}', @SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}', @Search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @OtherKeyValues=1, @RelatedID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; } // return first record
        public static String RowLast(int id, String search = "") { return $"EXEC {WsBankApi.SysDataSP} @UserEntryID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}', @SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}', @Search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @OtherKeyValues=-1, @RelatedID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; } // return last record
        public static String RowPrevious(int id, String search = "") { return $"EXEC {WsBankApi.SysDataSP} @UserEntryID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}', @SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}', @Search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @OtherKeyValues=2, @RelatedID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; } // return previous record
        public static String RowNext(int id, String search = "") { return $"EXEC {WsBankApi.SysDataSP} @UserEntryID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}', @SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}', @Search={ErpWeb.Services.MyCode.Utils.valNull(search)}, @OtherKeyValues=-2, @RelatedID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; } // return next record
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int BankFK { get; set; }
        public string FunctionName { get; set; }
        public string HttpEndPoint { get; set; }
        public string HttpMethod { get; set; }
        public string HttpResponseEndPoint { get; set; }
        public string XmlRoot { get; set; }
        public string XmlRootHdr { get; set; }
        public string XmlRootIn { get; set; }
        public string XmlRootOut { get; set; }
        public string XmlRootTrans { get; set; }
        public string XmlRootUser { get; set; }
    }

    /// <summary>
    /// Search parameters for WsBankApi
    /// </summary>
    public partial class WsBankApi_Search
    {
        #if REPEAT // built in WsBankApi_Search.cs
        public String SysDataSP { private get; set; } = "spWsBankApiData";
        public String Search()
        {
            return $"EXEC {this.SysDataSP}"
                + $" @UserEntryID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}', @SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")}'"
                + $"{(this.EntryID_1 == null ? "" : $", @EntryID_1={ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)}")}"
                + $"{(this.EntryID_2 == null ? "" : $", @EntryID_2={ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)}")}"
                + $"{(this.FunctionName_1 == null ? "" : $", @FunctionName_1={ErpWeb.Services.MyCode.Utils.valNull(this.FunctionName_1, false)}")}"
                + $"{(this.HttpEndPoint_1 == null ? "" : $", @HttpEndPoint_1={ErpWeb.Services.MyCode.Utils.valNull(this.HttpEndPoint_1, false)}")}"
                + $"{(this.HttpMethod_1 == null ? "" : $", @HttpMethod_1={ErpWeb.Services.MyCode.Utils.valNull(this.HttpMethod_1, false)}")}"
                + $"{(this.XmlRoot_1 == null ? "" : $", @XmlRoot_1={ErpWeb.Services.MyCode.Utils.valNull(this.XmlRoot_1, false)}")}"
                + $"{(this.XmlRootUser_1 == null ? "" : $", @XmlRootUser_1={ErpWeb.Services.MyCode.Utils.valNull(this.XmlRootUser_1, false)}")}"
                + $"{(this.XmlRootTrans_1 == null ? "" : $", @XmlRootTrans_1={ErpWeb.Services.MyCode.Utils.valNull(this.XmlRootTrans_1, false)}")}"
                + $"{(this.XmlRootHdr_1 == null ? "" : $", @XmlRootHdr_1={ErpWeb.Services.MyCode.Utils.valNull(this.XmlRootHdr_1, false)}")}"
                + $"{(this.XmlRootIn_1 == null ? "" : $", @XmlRootIn_1={ErpWeb.Services.MyCode.Utils.valNull(this.XmlRootIn_1, false)}")}"
                + $"{(this.XmlRootOut_1 == null ? "" : $", @XmlRootOut_1={ErpWeb.Services.MyCode.Utils.valNull(this.XmlRootOut_1, false)}")}"
                + $"{(this.Notes_1 == null ? "" : $", @Notes_1={ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false)}")}"
                + $"{(this.HttpResponseEndPoint_1 == null ? "" : $", @HttpResponseEndPoint_1={ErpWeb.Services.MyCode.Utils.valNull(this.HttpResponseEndPoint_1, false)}")}"
                + $"{(this.BankFK_1 == null ? "" : $", @BankFK_1={ErpWeb.Services.MyCode.Utils.valNull(this.BankFK_1.ToString(), true)}")}"
                + $"{(this.BankFK_2 == null ? "" : $", @BankFK_2={ErpWeb.Services.MyCode.Utils.valNull(this.BankFK_2.ToString(), true)}")}"
                + "";
        }
        #endif
    }
}
