/*
 * Maps a row of dbo.tbTerminationType (key, name, audit columns, deleted flag and row version) and
 * renders it as text. ToStringUrlParameters builds one "&key=value" chain, which ToString,
 * ToStringJson and ToStringUrl reshape by replacing text. EmployeeTerminatedTerminationTypeFKs
 * loads the EmployeeTerminated rows that point at this entry through ControllerToJson. The static
 * ALL and Row* builders read the static SysDataSP, which every caller shares and must set first,
 * because a null value leaves SysDataPointID empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTerminationType", Schema = "dbo")]
    public partial class TerminationType
    {
        private int _EntryID;

        /// <summary>
        /// ToStringUrlParameters treats any EntryID below 1 as an unsaved row and writes "new" for
        /// it.
        /// </summary>
        [Key]
        public int EntryID { get => _EntryID; set => _EntryID = value; }


        private string _TerminationTypeName;

        public string TerminationTypeName { get => _TerminationTypeName; set => _TerminationTypeName = value; }


        private DateTime? _CreatedOn;

        public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }


        private int? _CreatedBy;

        public int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }


        private DateTime? _UpdatedOn;

        public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }


        private int? _UpdatedBy;

        public int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }


        private bool _IsDeleted;

        public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }


        private long _SysRowVersion;

        /// <summary>
        /// Newtonsoft leaves this out of JSON serialisation, but ToStringUrlParameters still writes
        /// it, so every string form of the row carries it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }


        private static string _TerminationType = "SysDataPointID_Session";


        public string _ModelName
        {
            get
            {
                return "TerminationType";
            }
        }


        public string _TableName
        {
            get
            {
                return "tbTerminationType";
            }
        }


        public string _SelectSQL
        {
            get
            {
                // Reads come from the view vmTerminationType, while _TableName and the Table
                // attribute name the table tbTerminationType.
                return "SELECT * FROM [dbo].[vmTerminationType]";
            }
        }



        public override string ToString()
        {
            // Drops every "&" and any "\/Date(" or ")\/" text. For EntryID 5, name Voluntary, no
            // audit values, not deleted and row version 0, the result is
            // EntryID=5_TerminationTypeName=Voluntary;;;;_IsDeleted=False_SysRowVersion=0;
            return ToStringUrlParameters(false).Replace("\\/Date(", "").Replace(")\\/", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Keeps "&" but rewrites "=" as ":", ";" as "," and "_" as ".", including inside the
            // name. The same example gives
            // &EntryID:5&.TerminationTypeName:Voluntary&,,,,.IsDeleted:False&.SysRowVersion:0,
            return ToStringUrlParameters(withParents).Replace("\\/Date(", "").Replace(")\\/", "").Replace("=", ":").Replace(";", ",").Replace("_", ".");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // A set optional field adds "_Name=value&". A null one, or an empty name, adds a lone
            // ";", so each field still leaves a mark. IsDeleted and SysRowVersion are written
            // every time, and dates use the current culture's DateTime format.
            return "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "new&")
                 + (string.IsNullOrEmpty(TerminationTypeName) ? ";" : "_TerminationTypeName=" + TerminationTypeName + "&")
                 + (!CreatedBy.HasValue ? ";" : "_CreatedBy=" + CreatedBy.ToString() + "&")
                 + (!CreatedOn.HasValue ? ";" : "_CreatedOn=" + CreatedOn.ToString() + "&")
                 + (!UpdatedBy.HasValue ? ";" : "_UpdatedBy=" + UpdatedBy.ToString() + "&")
                 + (!UpdatedOn.HasValue ? ";" : "_UpdatedOn=" + UpdatedOn.ToString() + "&")
                 + "_IsDeleted=" + IsDeleted.ToString() + "&"
                 + "_SysRowVersion=" + SysRowVersion.ToString() + ";";


        }
        public string ToStringUrl()
        {
            // With EntryID 0 and name X, "&EntryID=new&_TerminationTypeName=X&" loses its "&"
            // marks and then "new_", which leaves EntryID=TerminationTypeName=X.
            return ToStringUrlParameters(false).Replace("&", "").Replace("new_", "").Replace("&", "");
        }

        public virtual async Task<ICollection<EmployeeTerminated>> EmployeeTerminatedTerminationTypeFKs(string sqlFilter = "")
        {



            // The link names SysDataPoint1 directly rather than SysDataSP. It filters on
            // TerminationTypeFK equal to this EntryID.
            var link = "?page=main&action=GetModelAll&SysDataPointID=SysDataPoint1&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&modelName=EmployeeTerminated&sqlWhere=TerminationTypeFK=" + this.EntryID;
            List<EmployeeTerminated> models = new List<EmployeeTerminated>();
            try
            {
                // GetMethod runs on a pool thread and its result replaces models. If it throws,
                // the catch below absorbs the exception and the empty list made above is returned.
                var result = Task.Run(() => models = ControllerToJson.GetMethod<EmployeeTerminated>(link, "GetModelAll"));
                await Task.WhenAll(result);
            }
            catch (Exception ex)
            {

            }

            return models;

        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The search text goes through valNull and then Uri.EscapeDataString, so a space sent
            // on by valNull arrives as %20. ALL("", 2, 25) ends with &pageNo=2&pageSize=25.
            return "?page=main"
                + "&action=GetModelAllPost"
                + "&SysDataPointID=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);


        }

        public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext share this prefix. They differ only in
            // the final key (firstId, lastId, previousId or nextId), which carries id.
            return "?page=main"
                + "&action=GetModelAllPost"
                + "&SysDataPointID=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&firstId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "?page=main"
                + "&action=GetModelAllPost"
                + "&SysDataPointID=" + SysDataSP
                + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
                + "&lastId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "?page=main"
               + "&action=GetModelAllPost"
               + "&SysDataPointID=" + SysDataSP
               + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
               + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
               + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
               + "&previousId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "?page=main"
               + "&action=GetModelAllPost"
               + "&SysDataPointID=" + SysDataSP
               + "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
               + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
               + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
               + "&nextId=" + id.ToString(CultureInfo.InvariantCulture);
        }




        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
