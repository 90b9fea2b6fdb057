/*
 * Builds the SQL command text for one record type and turns a record into delimited text. The five
 * static builders all start with "Select ", then the shared SysDataSP field, then named parameters
 * taken from the session and from the caller's arguments. ToStringUrlParameters writes each
 * property as name=value, ends each pair with a double quote and wraps the whole string in ";".
 * ToString, ToStringJson and ToStringUrl each reshape that one string with chained Replace calls.
 * The child query filters attachments on this record's EntryID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbCorporateAttachmentType", Schema = "dbo")]
    public partial class CorporateAttachmentType
	{
        /// <summary>
        /// All five static builders place this field directly after "Select ", so changing it
        /// changes every command they return.
        /// </summary>
        private static string SysDataSP = "";

        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            return "Select " + CorporateAttachmentType.SysDataSP
                + "@UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', "
                + "@SessionidINT=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", "
                + "@SearchSTR=" + MyCode.Utils.valNull(search) + ", "
                + "@PageNoINT=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                + "@PageSizeINT=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext return the same text for the same id and
        /// search. Nothing in the string itself tells the four apart.
        /// </summary>
        public static string RowFirst(int id, string search="")
        {
            return "Select " + CorporateAttachmentType.SysDataSP
                + "@UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', "
                + "@SessionidINT=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", "
                + "@SearchSTR=" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search="")
        {
            return "Select " + CorporateAttachmentType.SysDataSP + "@UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', "
                + "@SessionidINT=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", "
                + "@SearchSTR=" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search="")
        {
            return "Select " + CorporateAttachmentType.SysDataSP + "@UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', "
                + "@SessionidINT=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", "
                + "@SearchSTR=" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search="")
        {
            return "Select " + CorporateAttachmentType.SysDataSP + "@UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', "
                + "@SessionidINT=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", "
                + "@SearchSTR=" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string _ModelName
        {
            get
            {
                return "Corporate_AttachmentType";
            }
        }

        public string _TableName
        {
            get
            {
                // Matches the name in the Table attribute on this class.
                return "tbCorporateAttachmentType";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "";
            }
        }
        //end _SelectSQL

        public override string ToString()
        {
            // With EntryID 5, name Doc, both flags false, no audit values and SysRowVersion 7,
            // this returns
            // &EntryID=5CorporateAttachmentTypeName=DocIsRequired=FalseIsDeleted=FalseSysRowVersion=7&.
            return ToStringUrlParameters().Replace(">=", "=").Replace(";", "&").Replace("\"","");
        }

        public string ToStringJson(bool withParents=true)
        {
            // Keeps the double quotes between pairs, turns ";" into "&" and turns single quotes
            // into backticks, so a name like O'Neil comes out as O`Neil.
            return (this.ToStringUrlParameters(withParents)).Replace(">=", "=").Replace(";", "&").Replace("&lt;", "<").Replace("<>", ">").Replace("'","`");
        }

        public string ToStringUrlParameters(bool withParents=false)
        {
            // An EntryID below 1, an empty name and null audit fields are left out. IsRequired,
            // IsDeleted and SysRowVersion always appear. SysRowVersion is the only pair with no
            // closing quote before the final ";".
            return ";"
                + (this.EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "\"")
                + (string.IsNullOrEmpty(this.CorporateAttachmentTypeName) ? "" : "CorporateAttachmentTypeName=" + CorporateAttachmentTypeName + "\"")
                + "IsRequired=" + IsRequired.ToString() + "\""
                + (this.CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString()+"\"")
                + (this.CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString()+"\"")
                + (this.UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString()+"\"")
                + (this.UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString()+"\"")
                + "IsDeleted=" + IsDeleted.ToString() + "\""
                + "SysRowVersion=" + SysRowVersion.ToString()+""
                + ";";
        }


        //string linking to Url Pagination CRUDL
        public string ToStringUrl()
        {
            // Removing the "EntryID=" label puts the bare id first, so the example record gives
            // 5CorporateAttachmentTypeName=Doc…SysRowVersion=7.
            return ToStringUrlParameters().Replace(";", "").Replace("EntryID=","").Replace("\"","");
        }



        public virtual async Task<ICollection<CorporateAttachment>> CorporateAttachmentAttachmentTypes(string sqlFilter="") {
            // sqlFilter is added after the EntryID condition and a space, so it must continue the
            // WHERE clause, for example "AND IsDeleted = 0".
            return await DTO.CorporateAttachment("SELECT * FROM CorporateAttachment WHERE AttachmentType = " + EntryID.ToString() + " " + sqlFilter);
        }
        public string CorporateAttachmentTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
	}
}
