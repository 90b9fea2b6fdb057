/*
 * Maps one row of dbo.tbDrivingLicenseAttachmentType to an object and builds the SQL text used to
 * read it. ToStringUrlParameters is the one serializer: ToString, ToStringJson and ToStringUrl all
 * call it and then rewrite its output with string replacements, so changing its prefix or
 * separators changes all three. The child query and Fetch build SELECT statements by concatenation
 * and pass them to DTO helpers. ALL and the Row* methods only return EXEC strings for the caller
 * to run, built from the shared static SysDataSP and the current session's user and session IDs,
 * so SysDataSP must be assigned first.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Runtime.CompilerServices;
    using ErpWeb.Services.MyCode;
    using System.Net.Http;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    [Table("tbDrivingLicenseAttachmentType", Schema = "dbo")]
    public partial class DrivingLicenseAttachmentType
    {

#region Static Properties

        public string _ModelName
        {
            get
            {
                return "DrivingLicenseAttachmentType";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbDrivingLicenseAttachmentType";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM dbo.tbDrivingLicenseAttachmentType";
            }
        }

#endregion


#region Overrides



        /// <summary>
        /// Strips the type prefix, turns each = into =" and each &amp; into a closing quote plus a
        /// space; EntryID 5 with an empty name gives text starting EntryID="5"
        /// VehicleInspectionAttachmentTypeName="null" IsRequired="True".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("DrivingLicenseAttachmentType?", "").Replace("=", "=\"")
            .Replace("&", "\" ");
        }

        /// <summary>
        /// Quotes each value by turning = into =" and then every = into :, so EntryID=5&amp;
        /// becomes EntryID:"5&amp; with the &amp; separators left in place; withParents is
        /// forwarded, but this type's serializer writes no parent data either way.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return  ToStringUrlParameters(withParents).Replace("DrivingLicenseAttachmentType?", "").Replace("=", "=\"")
            .Replace("10\"","10\"}")
            .Replace("=", ":").Replace("{,","{");
        }

        /// <summary>
        /// Pairs are appended as name=value&amp; in a fixed order after the type prefix; an EntryID
        /// below 1 and null audit fields are left out entirely, while an empty name is written as
        /// the literal null, and SysRowVersion comes last with no trailing &amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string parameters = "";
            parameters += "DrivingLicenseAttachmentType?";

            parameters +=  EntryID  < 1 ? "": "EntryID=" + EntryID + "&";

            parameters += !string.IsNullOrEmpty(VehicleInspectionAttachmentTypeName) ? "VehicleInspectionAttachmentTypeName=" + VehicleInspectionAttachmentTypeName + "&" : "VehicleInspectionAttachmentTypeName=null&";

            parameters += "IsRequired=" + IsRequired + "&";

            parameters +=  CreatedBy == null ? "": "CreatedBy=" + CreatedBy + "&";

            parameters +=  CreatedOn == null ? "": "CreatedOn=" + CreatedOn + "&";

            parameters +=  UpdatedBy == null ? "": "UpdatedBy=" + UpdatedBy + "&";

            parameters +=  UpdatedOn == null ? "": "UpdatedOn=" + UpdatedOn + "&";

            parameters += "IsDeleted=" + IsDeleted + "&";

            parameters += "SysRowVersion=" + SysRowVersion + "";

            return parameters;
        }

        /// <summary>
        /// this is used to generate the existing url for the item
        /// </summary>
        public string ToStringUrl()
        {
            // Drops the prefix, any other occurrence of the type name (including inside the name
            // value) and every &, so the pairs run together as
            // EntryID=5VehicleInspectionAttachmentTypeName=null...
            return ToStringUrlParameters().Replace("DrivingLicenseAttachmentType?", "")
                                                     .Replace("DrivingLicenseAttachmentType","")
                                                     .Replace("&", "");
        }


#endregion


#region Parents




#endregion

#region Children

        /// <summary>
        /// sqlFilter is appended straight after this EntryID, so it needs a leading space: " AND
        /// IsDeleted=0" gives WHERE AttachmentType=5 AND IsDeleted=0. Nothing is awaited, so the
        /// DTO call finishes before the task is returned.
        /// </summary>
        public virtual async Task<ICollection<DrivingLicenseAttachment>> DrivingLicenseAttachmentAttachmentTypes(string sqlFilter = "")
        {
           return DTO.DrivingLicenseAttachment_X("SELECT * FROM tbDrivingLicenseAttachment WHERE AttachmentType=" + this.EntryID + sqlFilter);
        }



#endregion


#region SysDataSP

        /// <summary>The rows of the table that condition (a WHERE clause) finds.</summary>
        public static async Task<List<DrivingLicenseAttachmentType>> Fetch(string condition)
        {
            // condition follows the table name as is, so callers pass a whole clause such as WHERE
            // IsRequired=1, or an empty string for every row; the awaited result of Utils.V goes
            // to DTO.DrivingLicenseAttachmentType.
            return DTO.DrivingLicenseAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbDrivingLicenseAttachmentType] " + condition));
        }

        /// <summary>
        /// Returns, without running it, an EXEC of the SysDataSP procedure in ALL mode with the
        /// search text passed through Utils.valNull and the page, 1 and 25 by default; numbers use
        /// the invariant culture so the text does not change with the thread culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " EXEC " + SysDataSP + " 'ALL', UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", tableName=DrivingLicenseAttachmentType SearchParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowLast, RowPrevious and RowNext below differ from this only in the mode string; each
        /// passes id as EntryID instead of paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 'RowFirst', UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",  SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",tableName=DrivingLicenseAttachmentType SearchParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", EntryID =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 'RowLast', UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",  SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",tableName=DrivingLicenseAttachmentType SearchParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", EntryID =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 'RowPrevious', UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",  SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",tableName=DrivingLicenseAttachmentType SearchParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", EntryID =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return " EXEC " + SysDataSP + " 'RowNext', UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",  SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ",tableName=DrivingLicenseAttachmentType SearchParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", EntryID =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

#endregion

        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        /// <summary>
        /// Static, so one procedure name serves every instance and the static builders; while it is
        /// null, concatenation leaves the EXEC with no procedure name.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string VehicleInspectionAttachmentTypeName { get; set; }
    }
}
