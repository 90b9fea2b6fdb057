/*
 * Maps a row of dbo.tbHealthInsuranceType to an entity that can write itself as ampersand-joined
 * name=value text, either plain or escaped for use inside a JSON string. It also builds EXEC text
 * for a stored procedure to list rows and move between them. The procedure's name comes from the
 * static SysDataSP, and every call starts with the session's user id and session id. Related
 * HealthInsurance rows are loaded by querying on this row's EntryID. A separate search class
 * builds an EXEC call whose named parameters appear only for the filter fields that are set.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbHealthInsuranceType", Schema = "dbo")]
    public partial class HealthInsuranceType
    {
        public string _ModelName
        {
            get
            {
                return "HealthInsuranceType";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbHealthInsuranceType";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return @"SELECT * 
                        FROM dbo.tbHealthInsuranceType ";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\'null\'", "null").Replace("\\u0022", "\"").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Backslashes are doubled before double quotes become \", so the backslashes added in
            // that last step are not doubled again. Single quotes become &apos;.
            return ToStringUrlParameters(withParents).Replace("\'null\'", "null").Replace("\\u0022", "\"").Replace("\\", "\\\\").Replace("\'", "&apos;").Replace("\"", "\\\"");
        }

        /// <summary>
        /// The text starts with "&amp;" and each field ends with "&amp;". An EntryID below 1 and
        /// null or empty values are written as empty. For example, EntryID 0 with name "Dental"
        /// gives "&amp;EntryID=&amp;InsuranceTypeName=Dental&amp;CreatedBy=&amp;…". The withParents
        /// argument is not read.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string s = "&";
            s += (EntryID < 1) ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&";
            s += string.IsNullOrEmpty(InsuranceTypeName) ? "InsuranceTypeName=&" : "InsuranceTypeName=" + InsuranceTypeName + "&";
            s += (CreatedBy == null) ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&";
            // DateTime.ToString uses the current culture, so the date format changes with the
            // thread's culture.
            s += (CreatedOn == null) ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&";
            s += (UpdatedBy == null) ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&";
            s += (UpdatedOn == null) ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&";

            // IsDeleted and SysRowVersion are non-nullable, so they are always written with a
            // value.
            s += "IsDeleted=" + IsDeleted.ToString() + "&";
            s += "SysRowVersion=" + SysRowVersion.ToString() + "&";

            return s;
        }

        public string ToStringUrl()
        {
            // Removes every "null" substring, including any that appear inside InsuranceTypeName.
            return ToStringUrlParameters(false).Replace("&", "").Replace("null", "");
        }

        public virtual async Task<ICollection<HealthInsurance>> HealthInsuranceHealthInsuranceTypeFKs(string sqlFilter = "")
        {
            // sqlFilter is placed directly after the id, so it has to begin with its own
            // connector, such as " AND …".
            return await DTO.HealthInsurance("SELECT * FROM tbHealthInsurance WHERE HealthInsuranceTypeFK=" + EntryID.ToString() + sqlFilter);
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // pageNo and pageSize are formatted with the invariant culture. For example, page 2
            // with size 25 ends the call with ", 2, 25".
            return "EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', " + Utils.valNull(search) +
                ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // The row-navigation builders differ only in the integer pair they send. Here it is 1
            // and the negated id, so id 7 gives "1, -7". The stored procedure decides what each
            // pair means.
            return "EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', " + Utils.valNull(search) +
                ", 1, -" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Sends -1 and then the id.
            return "EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', " + Utils.valNull(search) +
                ", -1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Sends 1 and the plain id, unlike RowFirst, which negates the id.
            return "EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', " + Utils.valNull(search) +
                ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Sends 2 and the id.
            return "EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "', " + Utils.valNull(search) +
                ", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private static string PrivateSqlFilter = "";
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public string InsuranceTypeName { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// This value is static, so it is shared by all instances. If it is null it concatenates as
        /// empty text, leaving "EXEC " followed directly by the user id.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class HealthInsuranceType_Search
    {
        private string PrivateSqlFilter = "";

        public HealthInsuranceType_Search()
        {
        }

        public string Search()
        {
            // Each filter that is set closes the previous quoted value with "'" and opens its own,
            // and the trailing "'" closes the last one. With no filters, the call ends right after
            // the quoted session id. The name filter uses an N'' literal.
            return "EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "', '" + Utils.GetSessionValue(Sessions.SessionID, "") +
                (EntryID_1 == null ? "" : "', @EntryID1 = '" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : "', @EntryID2 = '" + Utils.valNull(EntryID_2.ToString(), true)) +
                (InsuranceTypeName_1 == null ? "" : "', @InsuranceTypeName = N'" + Utils.ReplaceQuote(InsuranceTypeName_1)) +
            "'";
        }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string InsuranceTypeName_1 { get; set; }
        /// <summary>
        /// The Bind attribute excludes this property from MVC model binding, so code must assign it
        /// before Search is called.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
