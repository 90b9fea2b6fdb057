using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// ChargeType
    /// </summary>
    [Table("tbChargeType", Schema = "dbo")]

    public class ChargeType
    {
        /// <summary>
        /// EntryID
        /// </summary>
        public int EntryID { get; set; }

        /// <summary>
        /// ChargeTypeName
        /// </summary>
        public string ChargeTypeName { get; set; }

        /// <summary>
        /// CreatedBy
        /// </summary>
        public int? CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn
        /// </summary>
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// UpdatedBy
        /// </summary>
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// UpdatedOn
        /// </summary>
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// IsDeleted
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// SysRowVersion
        /// </summary>
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Name of the data service
        /// </summary>
        private static string SysDataSP = "SysDataSet";

        /// <summary>
        /// _ModelName
        /// </summary>
        public string _ModelName { get { return "ChargeType"; } }

        /// <summary>
        /// _TableName
        /// </summary>
        public string _TableName { get { return "tbChargeType"; } }

        /// <summary>
        /// Select Sql
        /// </summary>
        public string _SelectSQL { get { return "select * FROM tbChargeType "; } }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Dropping every "&" joins the fields with no separator, so
            // "EntryID=5&ChargeTypeName=Freight&" reads "EntryID=5ChargeTypeName=Freight". The
            // "ChargeType/edit?" replace matters only if that prefix is ever produced, since the
            // parameter string always starts with "ChargeType?".
            return ToStringUrlParameters().Replace("ChargeType?", "").Replace("ChargeType/edit?", "").Replace("&", "");
        }

        /// <summary>
        /// ToStringJson
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // The replace order matters: "&" becomes ", " and existing ":" becomes ": " before "="
            // becomes ":". That way the colons made from "=" stay unspaced, while colons inside
            // values such as CreatedOn times gain a space. For example,
            // "EntryID=5&ChargeTypeName=Freight&" becomes "EntryID:5, ChargeTypeName:Freight, ".
            return ToStringUrlParameters(withParents).Replace("ChargeType?", "").Replace("ChargeType/edit?", "").Replace("&", ", ").Replace(":", ": ").Replace("=", ":");

        }

        /// <summary>
        /// ToStringUrlParameters
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every key is always written and followed by "&", and a value of
            // null, empty or EntryID below 1 leaves just "Key=&". IsDeleted and SysRowVersion
            // always carry a value. Values are not URL-encoded, and dates use the current
            // culture's format.
            return
                 "ChargeType?"
                + "EntryID="+ (EntryID == null || EntryID < 1 ? "" : EntryID.ToString()) + "&"
                + "ChargeTypeName="+ (string.IsNullOrEmpty(ChargeTypeName) ? "" : ChargeTypeName) + "&"
                + "CreatedBy="+ (CreatedBy == null ? "" : CreatedBy.ToString()) + "&"
                + "CreatedOn="+ (CreatedOn == null ? "" : CreatedOn.ToString()) + "&"
                + "UpdatedBy="+ (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&"
                + "UpdatedOn="+ (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&"
                + "IsDeleted="+ IsDeleted + "&"
                + "SysRowVersion="+ SysRowVersion + "&"
            ;
        }

        /// <summary>
        /// ToStringUrl
        /// </summary>
        public string ToStringUrl()
        {
            // This is the same text as ToString, with no separators between fields.
            return ToStringUrlParameters().Replace("ChargeType?", "").Replace("ChargeType/edit?", "").Replace("&", "");

        }

        /// <summary>
        /// A ChargeType can have many  PlotEncumberanceChargeTypeFK.
        /// Important each PlotEncumberance has to have this ChargeType as its parent/FK/Master/Header
        /// A ChargeType can have many  PlotEncumberanceChargeTypeFK.
        /// </summary>
        public virtual async Task<ICollection<PlotEncumberance>> PlotEncumberanceChargeTypeFKs( string sqlFilter="")
        {
            // sqlFilter is passed to the reader unchanged, so the filter decides which rows come back.
            return DTO.PlotEncumberance_X(sqlFilter);
        }

        /// <summary>
        /// A ChargeType can have many  ShipmentItemsChargesChargeTypeFK.
        /// Important each ShipmentItemsCharges has to have this ChargeType as its parent/FK/Master/Header
        /// A ChargeType can have many  ShipmentItemsChargesChargeTypeFK.
        /// </summary>
        public virtual async Task<ICollection<ShipmentItemsCharges>> ShipmentItemsChargesChargeTypeFKs( string sqlFilter="")
        {
            // sqlFilter is passed to the reader unchanged.
            return DTO.ShipmentItemsCharges_X(sqlFilter);

        }

        /// <summary>
        /// Url for Data Services
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // User and SessionID fall back to "0" when the session has no value. Page numbers use
            // the invariant culture so digits never carry group separators. With the defaults the
            // URL ends "&pageNo=1&pageSize=25".
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
        + "&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
        + "&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                ;
        }

        /// <summary>
        /// Url for Data Services
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // The query carries only session, search and id. RowFirst, RowLast, RowPrevious and
            // RowNext build the same URL for the same arguments.
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
        + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        /// <summary>
        /// Url for Data Services
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // This URL is the same as RowFirst's for the same id and search.
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
        + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        /// <summary>
        /// Url for Data Services
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // This URL is the same as RowFirst's for the same id and search.
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
        + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

        /// <summary>
        /// Url for Data Services
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // This URL is the same as RowFirst's for the same id and search.
            return "/svc/" + SysDataSP + ".json?"
                + "User=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
        + "&search=" + System.Uri.EscapeDataString(Utils.valNull(search))
        + "&id=" + id.ToString(CultureInfo.InvariantCulture)
                ;
        }

    }
}
