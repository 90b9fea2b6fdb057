using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    // OPERACIONA DELOBLAST TABELA
    #if REPEAT // built in MessagesModel.cs
    [Table("tbOperationalArea", Schema = "dbo")]
    #endif
    public partial class OperationalArea
    {
        public OperationalArea()
        {
        }
        #if REPEAT // built in MessagesModel.cs
        public int EntryID { get; set; }
        public string OperationalAreaName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif
        public string _ModelName { 
            get
            {
                return "OPERACIONA DELOBLAST TABELA";
            }
        }
        public string _TableName { 
            get
            {
                return "tbOperationalArea";
            }
        }
        public string _SelectSQL { 
            get
            {
                return @"select
-- #	0	EntryID	int	No
-- #	1	OperationalAreaName	string	No
-- #	2	CreatedBy	int?	Yes
-- #	3	CreatedOn	DateTime?	Yes
-- #	4	UpdatedBy	int?	Yes
-- #	5	UpdatedOn	DateTime?	Yes
-- #	6	IsDeleted	bool	No
-- #	7	SysRowVersion	long	No";
            }
        }
        #if REPEAT // built in MessagesModel.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\t","&emsp;").Replace("\r\n","<br>&nbsp;").Replace("'",""); ;
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\t",@"&emsp;").Replace("\r\n","<br>&nbsp;").Replace(@"\",@"\\").Replace("\"","\\\"").Replace("'","\"");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return  ""
            + ""
           + (EntryID >= 1 ? "\t&EntryID=" + EntryID.ToString() + "" : "")
            + "\r\n"
            + (String.IsNullOrEmpty(OperationalAreaName) ? "" : "\t&OperationalAreaName=" + OperationalAreaName + "")
            + "\r\n"
            + (CreatedBy == null ? "" : "\t&CreatedBy=" + CreatedBy.ToString() + "")
            + "\r\n"
            + (CreatedOn == null ? "" : "\t&CreatedOn=" + CreatedOn.ToString() + "")
            + "\r\n"
            + (UpdatedBy == null ? "" : "\t&UpdatedBy=" + UpdatedBy.ToString() + "")
            + "\r\n"
            + (UpdatedOn == null ? "" : "\t&UpdatedOn=" + UpdatedOn.ToString() + "")
            + "\r\n"
            + "\t&IsDeleted=" + IsDeleted.ToString() + ""
            + "\r\n"
            + "\t&SysRowVersion=" + SysRowVersion.ToString() + ""
            + ""
            ;
        }
        #if REPEAT // built in MessagesModel.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace(";", "").Replace("'","");
        }
        #endif
        #region Foreign Key Collection/Arrays
        #if REPEAT // built in MessagesModel.cs
        public virtual async Task<ICollection<VesselOperation>> VesselOperationOperationalAreaFKs(string sqlFilter = "")
        {
            return await VesselOperation.SelectAllAsync(" ", 0, 0, "", "" +
            $@" tbVesselOperation.OperationalAreaID = {EntryID} {sqlFilter}");
        }
        #endif
        #endregion Foreign Key Collection/Arrays
        private static string _SPName = "sp00_OperationalAreaAction";
        
        #if REPEAT // built in MessagesModel.cs
        public static string SysDataSP { private get { return _SPName; } set { _SPName = value; } }
        #endif
        #region Services
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return  @"SET NOCOUNT ON;
DECLARE @RC INT;
EXECUTE @RC = " + SysDataSP + @"
'ALL'
," + Utils.GetSessionValue(Sessions.UserEntryID) +
@"
," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
@"
," + Utils.valNull(search) + @"
" + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
@"
" + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
"";
        }
        public static string RowFirst(int id, string search = "")
        {
            return  @"SET NOCOUNT ON;
DECLARE @RC INT;
EXECUTE @RC = " + SysDataSP + @"
'ALL'
," + Utils.GetSessionValue(Sessions.UserEntryID) +
@"
," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
@"
," + Utils.valNull(search) + @"
" + ",-1" +
"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return  @"SET NOCOUNT ON;
DECLARE @RC INT;
EXECUTE @RC = " + SysDataSP + @"
'ALL'
," + Utils.GetSessionValue(Sessions.UserEntryID) +
@"
," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
@"
," + Utils.valNull(search) + @"
" + ",-2" +
"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return  @"SET NOCOUNT ON;
DECLARE @RC INT;
EXECUTE @RC = " + SysDataSP + @"
'ALL'
," + Utils.GetSessionValue(Sessions.UserEntryID) +
@"
," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
@"
," + Utils.valNull(search) + @"
" + ",-3" +
"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return  @"SET NOCOUNT ON;
DECLARE @RC INT;
EXECUTE @RC = " + SysDataSP + @"
'ALL'
," + Utils.GetSessionValue(Sessions.UserEntryID) +
@"
," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
@"
," + Utils.valNull(search) + @"
" + ",-4" +
"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Services
    }
}
