using System.Linq;
using System;
using System.Collections.Generic;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{        
    [Table("tbDataChangeRequest", Schema = "dbo")]
    public partial class DataChangeRequest
    {
        public DataChangeRequest()
        {
        }

        #region search init.

        public static string SysDataSP { private get; set; } = "EXEC dbo.SpSysDataJson @sys = N'DataChangeRequest'";

        public string _ModelName
        {
            get { return "DataChangeRequest"; }
        }

        public string _TableName
        {
            get { return "tbDataChangeRequest"; }
        }

        public string _SelectSQL
        {
            get { return "Sp_DataChangeRequest_X"; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"{SysDataSP}, @UserEntryId = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @s = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @w = {MyCode.Utils.valNull(search)}, @pageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @pageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"{SysDataSP}, @UserEntryId = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @s = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @w = {MyCode.Utils.valNull(search)}, @first = 1, @id0 = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"{SysDataSP}, @UserEntryId = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @s = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @w = {MyCode.Utils.valNull(search)}, @last = 1, @id0 = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"{SysDataSP}, @UserEntryId = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @s = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @w = {MyCode.Utils.valNull(search)}, @previous = 1, @id0 = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"{SysDataSP}, @UserEntryId = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @s = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}, @w = {MyCode.Utils.valNull(search)}, @next = 1, @id0 = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        #endregion

        #region Near entries functions

        #region JSON

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&^|", "/").Replace("%5E%7C", "&^|").Replace("ยง", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&^|", "/").Replace("%5E%7C", "&^|").Replace("^|%23", ":%22#").Replace("^|", "%22,\"").Replace("%5E%7C", "\"}");
        }

        /// <summary>
        /// Format: list of name-value pairs between delimiters.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"&^|" + (EntryID < 1 ? "" : @"EntryID=" + EntryID.ToString() + @"ยง") +
                       (ObjectsFK < 1 ? "" : withParents ? @"ObjectsFK.Objects=" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + @"ยง" : @"ObjectsFK=" + ObjectsFK.ToString() + @"ยง") +
                       (Eid < 1 ? "" : @"Eid=" + Eid.ToString() + @"ยง") +
                       (string.IsNullOrEmpty(ColumnName) ? "" : @"ColumnName=" + ColumnName + @"ยง") +
                       (string.IsNullOrEmpty(OldValue) ? "" : @"OldValue=" + OldValue + @"ยง") +
                       (string.IsNullOrEmpty(NewValue) ? "" : @"NewValue=" + NewValue + @"ยง") +
                       (RequestedBy < 1 ? "" : withParents ? @"RequestedBy.Customer=" + CustomerRequestedBy.ToStringUrlParameters(withParents) + @"ยง" : @"RequestedBy=" + RequestedBy.ToString() + @"ยง") +
                       @"RequestedOn=" + RequestedOn.ToString() + @"ยง" +
                       (string.IsNullOrEmpty(ReasonForChange) ? "" : @"ReasonForChange=" + ReasonForChange + @"ยง") +
                       (!ChangedOn.HasValue ? "" : @"ChangedOn=" + ChangedOn.ToString() + @"ยง") +
                       (!ChangedBy.HasValue ? "" : withParents ? @"ChangedBy.Customer=" + CustomerChangedBy.ToStringUrlParameters(withParents) + @"ยง" : @"ChangedBy=" + ChangedBy.ToString() + @"ยง") +
                       (!CreatedBy.HasValue ? "" : @"CreatedBy=" + CreatedBy.ToString() + @"ยง") +
                       (!CreatedOn.HasValue ? "" : @"CreatedOn=" + CreatedOn.ToString() + @"ยง") +
                       (!UpdatedBy.HasValue ? "" : @"UpdatedBy=" + UpdatedBy.ToString() + @"ยง") +
                       (!UpdatedOn.HasValue ? "" : @"UpdatedOn=" + UpdatedOn.ToString() + @"ยง") +
                       @"IsDeleted=" + IsDeleted.ToString() + @"ยง" +
                       @"SysRowVersion=" + SysRowVersion.ToString() + @"ยง" +
                       (string.IsNullOrEmpty(SysRef) ? "" : @"SysRef=" + SysRef + @"ยง") +
                       (!RejectedOn.HasValue ? "" : @"RejectedOn=" + RejectedOn.ToString() + @"ยง") +
                       (!RejectedBy.HasValue ? "" : withParents ? @"RejectedBy.Customer=" + CustomerRejectedBy.ToStringUrlParameters(withParents) + @"ยง" : @"RejectedBy=" + RejectedBy.ToString() + @"ยง") +
                       (string.IsNullOrEmpty(BatchId) ? "" : @"BatchId=" + BatchId + @"ยง") +
                       @"&|^";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&^|", "").Replace("&|^", "").Replace("ยง", "");
        }

        #endregion

        public virtual Task<ICollection<DataChangeRequestAttachment>> DataChangeRequestAttachmentDataChangeRequestFKs(string sqlFilter = "")
        {
            var i = this;
            return Task<ICollection<DataChangeRequestAttachment>>.Factory.StartNew(() => i.DataChangeRequestAttachmentDataChangeRequestFKs_(sqlFilter));
        }

        public virtual Task<ICollection<DataChangeRequestProcessing>> DataChangeRequestProcessingDataChangeRequestFKs(string sqlFilter = "")
        {
            var i = this;
            return Task<ICollection<DataChangeRequestProcessing>>.Factory.StartNew(() => i.DataChangeRequestProcessingDataChangeRequestFKs_(sqlFilter));
        }

        public virtual Task<ICollection<DataChangeRequestProcessingException>> DataChangeRequestProcessingExceptionDataChangeRequestFKs(string sqlFilter = "")
        {
            var i = this;
            return Task<ICollection<DataChangeRequestProcessingException>>.Factory.StartNew(() => i.DataChangeRequestProcessingExceptionDataChangeRequestFKs_(sqlFilter));
        }

        private ICollection<DataChangeRequestAttachment> DataChangeRequestAttachmentDataChangeRequestFKs_(string sqlFilter)
        {
            return DTO.DataChangeRequestAttachment(Utils.V("SELECT * FROM [dbo].[tbDataChangeRequestAttachment] WHERE DataChangeRequestFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter("@EntryID", EntryID)).GetAwaiter().GetResult());
        }

        private ICollection<DataChangeRequestProcessing> DataChangeRequestProcessingDataChangeRequestFKs_(string sqlFilter)
        {
            return DTO.DataChangeRequestProcessing(Utils.V("SELECT * FROM [dbo].[tbDataChangeRequestProcessing] WHERE DataChangeRequestFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter("@EntryID", EntryID)).GetAwaiter().GetResult());
        }

        private ICollection<DataChangeRequestProcessingException> DataChangeRequestProcessingExceptionDataChangeRequestFKs_(string sqlFilter)
        {
            return DTO.DataChangeRequestProcessingException(Utils.V("SELECT * FROM [dbo].[tbDataChangeRequestProcessingException] WHERE DataChangeRequestFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter("@EntryID", EntryID)).GetAwaiter().GetResult());
        }

        #endregion

        #region Custom Properties

        private Objects _ObjectsObjectsFK;
        private Customer _CustomerRequestedBy;
        private Customer _CustomerChangedBy;
        private Customer _CustomerRejectedBy;

        [ForeignKey("ObjectsFK")]
        [InverseProperty("DataChangeRequestObjectsFKs")]

        public virtual Objects ObjectsObjectsFK { get { return ObjectsFK >= 1 ? _ObjectsObjectsFK ?? (_ObjectsObjectsFK = DTO.Objects_X(Objects_.SQL_ + ObjectsFK.ToString()).FirstOrDefault()) : null; } }

        [ForeignKey("RequestedBy")]
        [InverseProperty("DataChangeRequestRequestedBys")]
        public virtual Customer CustomerRequestedBy { get { return RequestedBy >= 1 ? _CustomerRequestedBy ?? (_CustomerRequestedBy = DTO.Customer_X(Customer_.SQL_ + RequestedBy.ToString()).FirstOrDefault()) : null; } }

        [ForeignKey("ChangedBy")]
        [InverseProperty("DataChangeRequestChangedBys")]
        public virtual Customer CustomerChangedBy { get { return ChangedBy.HasValue ? _CustomerChangedBy ?? (_CustomerChangedBy = DTO.Customer_X(Customer_.SQL_ + ChangedBy.ToString()).FirstOrDefault()) : null; } }

        [ForeignKey("RejectedBy")]
        [InverseProperty("DataChangeRequestRejectedBys")]
        public virtual Customer CustomerRejectedBy { get { return RejectedBy.HasValue ? _CustomerRejectedBy ?? (_CustomerRejectedBy = DTO.Customer_X(Customer_.SQL_ + RejectedBy.ToString()).FirstOrDefault()) : null; } }

        #endregion
        public string BatchId { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangedOn { get; set; }
        public string ColumnName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Eid { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string NewValue { get; set; }
        public int ObjectsFK { get; set; }
        public string OldValue { get; set; }
        public string ReasonForChange { get; set; }
        public int? RejectedBy { get; set; }
        public DateTime? RejectedOn { get; set; }
        public int RequestedBy { get; set; }
        public DateTime RequestedOn { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    /// <summary>
    /// Request Body parameters to POST method which will return searched data
    /// </summary>

    public partial class DataChangeRequest_Search
    {
        #region search init.

        #if REPEAT // built in DataChangeRequest_Search.cs
        public string SysDataSP { private get; set; } = "EXEC dbo.SpSysDataJson @sys = N'DataChangeRequest'";
        #endif


        #if REPEAT // built in DataChangeRequest_Search.cs
        public string Search()
        {
            return $"{SysDataSP}, @UserEntryId = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @s = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
                + $"{(EntryID_1.HasValue ? ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")}{(EntryID_2.HasValue ? ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")}{(ObjectsFK_1.HasValue ? ", @ObjectsFK_1 = " + MyCode.Utils.valNull(ObjectsFK_1.ToString(), true) : "")}{(ObjectsFK_2.HasValue ? ", @ObjectsFK_2 = " + MyCode.Utils.valNull(ObjectsFK_2.ToString(), true) : "")}{(Eid_1.HasValue ? ", @Eid_1 = " + MyCode.Utils.valNull(Eid_1.ToString(), true) : "")}{(Eid_2.HasValue ? ", @Eid_2 = " + MyCode.Utils.valNull(Eid_2.ToString(), true) : "")}{(ColumnName_1 != null ? ", @ColumnName_1 = " + MyCode.Utils.valNull(ColumnName_1, false) : "")}{(OldValue_1 != null ? ", @OldValue_1 = " + MyCode.Utils.valNull(OldValue_1, false) : "")}{(NewValue_1 != null ? ", @NewValue_1 = " + MyCode.Utils.valNull(NewValue_1, false) : "")}{(RequestedBy_1.HasValue ? ", @RequestedBy_1 = " + MyCode.Utils.valNull(RequestedBy_1.ToString(), true) : "")}{(RequestedBy_2.HasValue ? ", @RequestedBy_2 = " + MyCode.Utils.valNull(RequestedBy_2.ToString(), true) : "")}{(RequestedOn_1.HasValue ? ", @RequestedOn_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestedOn_1)) : "")}{(RequestedOn_2.HasValue ? ", @RequestedOn_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestedOn_2)) : "")}{(ReasonForChange_1 != null ? ", @ReasonForChange_1 = " + MyCode.Utils.valNull(ReasonForChange_1, false) : "")}{(ChangedOn_1.HasValue ? ", @ChangedOn_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ChangedOn_1)) : "")}{(ChangedOn_2.HasValue ? ", @ChangedOn_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ChangedOn_2)) : "")}{(ChangedBy_1.HasValue ? ", @ChangedBy_1 = " + MyCode.Utils.valNull(ChangedBy_1.ToString(), true) : "")}{(ChangedBy_2.HasValue ? ", @ChangedBy_2 = " + MyCode.Utils.valNull(ChangedBy_2.ToString(), true) : "")}{(RejectedOn_1.HasValue ? ", @RejectedOn_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RejectedOn_1)) : "")}{(RejectedOn_2.HasValue ? ", @RejectedOn_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RejectedOn_2)) : "")}{(RejectedBy_1.HasValue ? ", @RejectedBy_1 = " + MyCode.Utils.valNull(RejectedBy_1.ToString(), true) : "")}{(RejectedBy_2.HasValue ? ", @RejectedBy_2 = " + MyCode.Utils.valNull(RejectedBy_2.ToString(), true) : "")}{(BatchId_1 != null ? ", @BatchId_1 = " + MyCode.Utils.valNull(BatchId_1, false) : "")}";
        }
        #endif

        #endregion
    }

}
