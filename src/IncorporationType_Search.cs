/*
 * Holds search filters for incorporation types, checked by validation attributes, and turns them
 * into an execute statement for a stored procedure. Search reads the procedure name from
 * SysDataSP, quotes it with QuoteProcedureName, and adds the session user and session ID before
 * the filters.
 */
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class IncorporationType_Search
    {

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "IncorporationTypeName")]
        public string IncorporationTypeName_1 { get; set; }

        [MaxLength(2)]
        [Display(Name = "CacPrefix")]
        public string CacPrefix_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "IncorporationTypeName")]
        [MaxLength(150)]
        public string IncorporationTypeName_2 { get; set; }

        [MaxLength(2)]
        [Display(Name = "CacPrefix")]
        public string CacPrefix_2 { get; set; }

        private string _sysDataSP = "ErpIncorporationTypeSelect1";

        /// <summary>
        /// The getter is private, so outside code can set the procedure name but cannot read it
        /// back.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        /// <summary>
        /// Strips brackets from each dotted part and requotes it. For example, "dbo.[X]" becomes
        /// "[dbo].[X]". A null or empty name is returned unchanged.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            string[] parts = name.Split('.');
            using (SqlCommandBuilder builder = new SqlCommandBuilder())
            {
                for (int i = 0; i < parts.Length; i++)
                    parts[i] = builder.QuoteIdentifier(parts[i].Trim().TrimStart('[').TrimEnd(']'));
            }
            return string.Join(".", parts);
        }

        public string Search()
        {
            string strSQL;
            // Null filters are left out, so the procedure falls back to its own parameter
            // defaults. Numeric filters pass true to valNull and text filters pass false.
            strSQL =
                " execute " + QuoteProcedureName(SysDataSP) +
                " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                " ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (IncorporationTypeName_1 == null ? "" : " ,@IncorporationTypeName_1=" + Utils.valNull(IncorporationTypeName_1, false)) +
                (CacPrefix_1 == null ? "" : " ,@CacPrefix_1=" + Utils.valNull(CacPrefix_1, false));
            return strSQL;
        }
    }


}
