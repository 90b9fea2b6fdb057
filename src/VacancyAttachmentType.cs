/*
 * Describes one row of tbVacancyAttachmentType and renders it as text: ToStringUrlParameters
 * builds an ampersand-separated Name='+value+' string, and ToString, ToStringUrl and ToStringJson
 * reshape that string by character replacement. Static methods build SELECT calls on the function
 * named in SysDataSP, always passing the session's user and session ids first. The companion
 * search class builds the same call with named arguments for only the filters that are set.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.Globalization;


    [Table("tbVacancyAttachmentType", Schema = "dbo")]
    public partial class VacancyAttachmentType
    {
        #region MODEL INIT

        public string _ModelName => @"DTO.VacancyAttachmentType";
        public string _TableName => @"tbVacancyAttachmentType";
        public string _SelectSQL => @"SELECT * FROM [dbo].[tbVacancyAttachmentType] Entity{0} /*WhereStr*/ {1} OFFSET @pageStart ROWS FETCH NEXT @pageSize ROWS ONLY";

        #endregion

        #region URL PARAMETERS

        public override string ToString()
        {
            // Commas become periods and every ampersand and plus is dropped, so the quotes stay
            // and the closing '+' marker leaves a run of quotes at the end, as in
            // SysRowVersion='0'''.
            return ToStringUrlParameters().Replace(",", ".").Replace("&", "").Replace("+", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Existing double quotes are escaped before single quotes turn into double quotes, so
            // only the delimiters come out unescaped; plus signs remain, as in EntryID="+5+".
            // withParents changes nothing here, because this type writes no parent fields.
            return ToStringUrlParameters(withParents).Replace(",", ".")
                .Replace("&", "")
                .Replace("\"", "\\\"").Replace("'", "\"")
                .Replace("{}", "\"{}\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID below 1 and null or empty optional values are left out, while IsRequired,
            // IsDeleted and SysRowVersion are always written. For example, EntryID 5 and name
            // Passport give
            // &EntryID='+5+'&VacancyAttachmentTypeName='+Passport+'&IsRequired='+True+'& and so
            // on. Dates use the current culture's format.
            return "&"
                + (EntryID < 1 ? "" : "EntryID='+" + EntryID.ToString() + "+'&")
                + (string.IsNullOrEmpty(VacancyAttachmentTypeName) ? "" : "VacancyAttachmentTypeName='+" + VacancyAttachmentTypeName + "+'&")
                + "IsRequired='+" + IsRequired.ToString() + "+'&"
                + (CreatedBy == null ? "" : "CreatedBy='+" + CreatedBy.ToString() + "+'&")
                + (CreatedOn == null ? "" : "CreatedOn='+" + CreatedOn.ToString() + "+'&")
                + (UpdatedBy == null ? "" : "UpdatedBy='+" + UpdatedBy.ToString() + "+'&")
                + (UpdatedOn == null ? "" : "UpdatedOn='+" + UpdatedOn.ToString() + "+'&")
                + "IsDeleted='+" + IsDeleted.ToString() + "+'&"
                + "SysRowVersion='+" + SysRowVersion.ToString() + "+'&"
                + "'+'"
                ;
        }

        public string ToStringUrl()
        {
            // Ampersands are dropped first, so the closing '+' lands next to the last quote and is
            // removed; dropping the pluses then gives
            // EntryID='5'VacancyAttachmentTypeName='Passport'... Unlike ToString, this keeps
            // commas.
            return ToStringUrlParameters().Replace("&", "")
                .Replace("'+'", "").Replace("+", "");
        }

        #endregion

        #region NAVIGATION

        public async virtual Task<ICollection<VacancyAttachment>> VacancyAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // A non-empty sqlFilter replaces the AttachmentTypeFK condition instead of adding to
            // it. The body has no await, so the lookup finishes before the task is returned.
            return DTO.VacancyAttachment_X((string.IsNullOrEmpty(sqlFilter) ?
                (" AttachmentTypeFK='" + this.EntryID.ToString() + "'") : sqlFilter));
        }

        #endregion

        #region SQL

        /// <summary>
        /// Because it is static, a value set here applies to every caller in the process, and only
        /// this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "DTO.VacancyAttachmentType";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // With pageNo 2 and pageSize 25 the call ends in ,2,25). Invariant culture keeps the
            // numbers free of group separators.
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowFirst(int id, string search = "")
        {
            // The Row methods keep the call shape of ALL but pass a mode literal and the current
            // id in place of the paging numbers; id 12 gives ,'firstRow',12).
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'firstRow'," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'lastRow'," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'previousRow'," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ",'nextRow'," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VacancyAttachmentTypeName { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VacancyAttachmentType_Search
    {
        #region SQL

        /// <summary>
        /// The Bind attribute excludes this from MVC model binding, so request data cannot set it.
        /// </summary>
        public string SysDataSP { private get; set; } = "DTO.VacancyAttachmentType";

        public string Search()
        {
            // A named argument is added only for each filter that is not null: with just EntryID_1
            // set to 3, the call is the two session values plus ,@EntryID_1= and the valNull form
            // of 3. An empty name filter is not null, so it is still sent.
            return "SELECT * FROM " + SysDataSP + " ('" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
                Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (VacancyAttachmentTypeName_1 == null ? "" : ",@VacancyAttachmentTypeName_1=" + Utils.valNull(VacancyAttachmentTypeName_1, false))
                + (IsRequired_1 == null ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true)) + ")";
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string VacancyAttachmentTypeName_1 { get; set; }
    }

}
