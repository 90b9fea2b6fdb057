using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in RelationType.Mapped.cs
    [Table("tbRelationType", Schema = "dbo")]
    #endif
    public partial class RelationType
    {
        #if REPEAT // built in RelationType.Mapped.cs
        public string _ModelName { get { return "RelationType"; } }
        public string _TableName { get { return "tbRelationType"; } }
        public string _SelectSQL { get { return @"SELECT EntryID, Relationship, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM dbo.tbRelationType"; } }
        #endif


        #if REPEAT // built in RelationType.Mapped.cs
        public override string ToString() { return ToStringUrlParameters().Replace("&", "'").Replace(",", ".").Replace("&", ""); }
        #endif

        #if REPEAT // built in RelationType.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "'").Replace(",", ".").Replace("'", "\"").Replace("\r", "").Replace("\n", "");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
                + (EntryID < 1 ? "EntryID: null&" : "EntryID: " + EntryID.ToString() + "&")
                + (string.IsNullOrEmpty(Relationship) ? "Relationship: null&" : "Relationship: " + Relationship + "&")
                + (CreatedBy == null ? "CreatedBy: null&" : "CreatedBy: " + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "CreatedOn: null&" : "CreatedOn: " + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "UpdatedBy: null&" : "UpdatedBy: " + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "UpdatedOn: null&" : "UpdatedOn: " + UpdatedOn.ToString() + "&")
                + "IsDeleted: " + IsDeleted.ToString() + "&"
                + "SysRowVersion: " + SysRowVersion.ToString() + "&"
            ;
        }
        /// <summary>
        /// Remove some parameters in model for simple view.
        /// </summary>
        #if REPEAT // built in RelationType.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("IsDeleted:", "").Replace("&", "");
        }
        #endif


        // List of Sql Server Statments of Storage Procedure (dbo.SD_RelationType_ALL)
        #if REPEAT // built in RelationType.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"SET NOCOUNT ON EXEC dbo.SD_RelationType_ALL " + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        // List of Sql Server Statments of Storage Procedure (dbo.SD_RelationType_RowFirst)
        #if REPEAT // built in RelationType.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return @"SET NOCOUNT ON EXEC dbo.SD_RelationType_RowFirst " + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @search = " + Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        // List of Sql Server Statments of Storage Procedure (dbo.SD_RelationType_RowLast)
        #if REPEAT // built in RelationType.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return @"SET NOCOUNT ON EXEC dbo.SD_RelationType_RowLast " + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @search = " + Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        // List of Sql Server Statments of Storage Procedure (dbo.SD_RelationType_RowPrevious)
        #if REPEAT // built in RelationType.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return @"SET NOCOUNT ON EXEC dbo.SD_RelationType_RowPrevious " + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @search = " + Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        // List of Sql Server Statments of Storage Procedure (dbo.SD_RelationType_RowNext)
        #if REPEAT // built in RelationType.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return @"SET NOCOUNT ON EXEC dbo.SD_RelationType_RowNext " + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + ", @search = " + Utils.valNull(search) + ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif
    }
}
