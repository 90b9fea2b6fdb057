/*
 * Maps one row of dbo.tbBillDeliveryAttachmentType onto properties backed by private fields, and
 * turns an instance into text. ToStringUrlParameters builds a name=value& string, and ToString,
 * ToStringJson and ToStringUrl each derive their result from it by character replacement. The
 * static methods build EXEC statements for the BillDeliveryAttachmentType_SYS procedure. Each
 * statement is prefixed by the static SysDataSP and carries the current session's user and session
 * ids. SysDataSP is shared by every caller, so it must be set before any statement is built.
 * BillDeliveryAttachmentAttachmentTypes fetches the attachment rows whose AttachmentType equals
 * this EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    [Table("tbBillDeliveryAttachmentType", Schema = "dbo")]
    public partial class BillDeliveryAttachmentType
    {

        //Fields
        private int _EntryID;
        private string _BillDeliveryAttachmentTypeName;
        private bool _IsRequired;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        /// <summary>
        /// Static, so one value serves all instances. While it is unset it is null, and
        /// concatenation then gives "EXEC .[BillDeliveryAttachmentType_SYS]".
        /// </summary>
        private static string _SysDataSP;
        //Model
        public string _ModelName => "BillDeliveryAttachmentType";
        public string _TableName => "tbBillDeliveryAttachmentType";
        /// <summary>
        /// Lists the nine mapped columns, each qualified by the table name, in the same order as
        /// the fields above.
        /// </summary>
        public string _SelectSQL => "select tbBillDeliveryAttachmentType.EntryID,tbBillDeliveryAttachmentType.BillDeliveryAttachmentTypeName,tbBillDeliveryAttachmentType.IsRequired,tbBillDeliveryAttachmentType.CreatedBy,tbBillDeliveryAttachmentType.CreatedOn,tbBillDeliveryAttachmentType.UpdatedBy,tbBillDeliveryAttachmentType.UpdatedOn,tbBillDeliveryAttachmentType.IsDeleted,tbBillDeliveryAttachmentType.SysRowVersion from dbo.tbBillDeliveryAttachmentType ";

        public override string ToString()
        {
            // Every '&' is removed, so the pairs run together. For example,
            // "EntryID=5&IsRequired=True&" becomes "EntryID=5IsRequired=True".
            return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // The replacements act on the '&'-separated string. For example,
            // "EntryID=5&IsRequired=True&" becomes EntryID":"5&IsRequired":"True&, and any "null"
            // inside a value becomes "~~".
            return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("=", "\":\"").Replace(", ", "\",\"").Replace("null", "~~");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1, a null or empty name, and null nullable fields are left out. The
            // two bools and SysRowVersion are always written, and every pair ends in '&'. For
            // example, a name of "Invoice" with everything else at its default gives
            // "BillDeliveryAttachmentTypeName=Invoice&IsRequired=False&IsDeleted=False&SysRowVersion=0&".
            // Dates are formatted with the current culture.
            return "" 
            + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")   
            + (string.IsNullOrEmpty(BillDeliveryAttachmentTypeName) ? "" : "BillDeliveryAttachmentTypeName=" + BillDeliveryAttachmentTypeName + "&")   
            + "IsRequired=" + IsRequired + "&"   
            + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")   
            + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&")   
            + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")   
            + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&")   
            + "IsDeleted=" + IsDeleted + "&"   
            + "SysRowVersion=" + SysRowVersion + "&"  
            ;
        }

        public string ToStringUrl()
        {
            // Removes '{' and every '&' from the parameter string.
            return ToStringUrlParameters().Replace("{", "").Replace("&", "");
        }

        #region Model


        /// <summary>
        /// Primary key. ToStringUrlParameters treats 0 or a negative value as not set.
        /// </summary>
        [Key]
        public int EntryID { get { return _EntryID; } set { _EntryID = value;  } } 

        /// <summary>
        /// Validation allows at most 50 characters.
        /// </summary>
        [StringLength(50)]
        public string BillDeliveryAttachmentTypeName { get { return _BillDeliveryAttachmentTypeName; } set { _BillDeliveryAttachmentTypeName = value;  } } 

        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value;  } } 

        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value;  } } 

        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value;  } } 

        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value;  } } 

        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value;  } } 

        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value;  } } 

        /// <summary>
        /// Entity Framework uses this as an optimistic concurrency token, so updates compare this
        /// value against the stored row.
        /// </summary>
        [ConcurrencyCheck]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value;  } } 


        public virtual async Task<ICollection<BillDeliveryAttachment>> BillDeliveryAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The check runs even for the default empty filter. A rejected filter stops the call
            // with an Exception before any query is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // The integer EntryID is appended directly, and a non-empty filter is joined with AND.
            // For example, EntryID 3 with "IsDeleted=0" gives "SELECT * FROM
            // tbBillDeliveryAttachment WHERE AttachmentType=3 AND IsDeleted=0".
            return DTO.BillDeliveryAttachment_X("SELECT * FROM tbBillDeliveryAttachment WHERE AttachmentType=" + EntryID + (sqlFilter == "" ? "" : " AND " + sqlFilter));
        }




        #endregion Model

        #region Tasks


        //Simple: Only This Table
        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            // The user id and session id default to "0" when missing from the session. The page
            // values use the invariant culture, so pageNo 2 and pageSize 25 always give
            // "@PageNo=2, @PageSize=25". @GetTotalsOnly=0 requests rows rather than totals.
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachmentType_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search) + ""
                + ", @GetTotalsOnly=0"
                + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ""
;
        }

        public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext share this prefix. They differ only in
            // the parameter name that carries id, and that name selects which row the procedure
            // returns.
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachmentType_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search) + ""
                + ", @GetRowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ""
;
        }

        public static string RowLast(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachmentType_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search) + ""
                + ", @GetRowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ""
;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachmentType_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search) + ""
                + ", @GetRowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ""
;
        }

        public static string RowNext(int id, string search = "")
        {
            // Identical to RowPrevious except that id goes in @GetRowNext.
            return ""
                + "EXEC " + SysDataSP + ".[BillDeliveryAttachmentType_SYS] @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Search=" + Utils.valNull(search) + ""
                + ", @GetRowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
                + ""
;
        }
        #endregion Sql


        /// <summary>
        /// Assigning this changes the schema prefix for every later statement built by this class.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
}
