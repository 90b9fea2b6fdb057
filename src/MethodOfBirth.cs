using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in MethodOfBirth.Mapped.cs
    [Table("tbMethodOfBirth", Schema = "dbo")]
    #endif
    public partial class MethodOfBirth
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _entryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _methodOfBirthName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _createdBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _createdOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _sysRowVersion;
        private static string _sysTag = "";

        #region Constructor

        #endregion

        #region Property

        public string _ModelName
        {
            get
            {
                return "[ErpWeb.Services.Models.MethodOfBirth]";
            }
        }

        public string _TableName
        {
            get
            {
                return "[tbMethodOfBirth]";
            }
        }

        #if REPEAT // built in MethodOfBirth.Mapped.cs
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbMethodOfBirth WITH (NOLOCK)";
            }
        }
        #endif
        #endregion

        #region Method

        #if REPEAT // built in MethodOfBirth.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&", ",").Replace("=", ":").Replace("'", "");
        }
        #endif

        #if REPEAT // built in MethodOfBirth.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ",").Replace("=", ":").Replace("\\", "").Replace("C#", "String").Replace("Nothing", "null");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            string[] x = new string[12];
            x[0] = "";
            x[1] = (EntryID >= 1) ? ("&EntryID=" + EntryID.ToString()) : "&EntryID=0";
            x[2] = string.IsNullOrEmpty(MethodOfBirthName) ? "" : "&MethodOfBirthName='" + MethodOfBirthName + "'";
            x[3] = !CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString();
            x[4] = !CreatedOn.HasValue ? "" : "&CreatedOn='" + CreatedOn.ToString() + "'";
            x[5] = !UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString();
            x[6] = !UpdatedOn.HasValue ? "" : "&UpdatedOn='" + UpdatedOn.ToString() + "'";
            x[7] = "&IsDeleted=";
            x[8] = IsDeleted.ToString();
            x[9] = "&SysRowVersion=";
            x[10] = SysRowVersion.ToString();
            x[11] = "";
            return string.Concat(x);
        }

        #if REPEAT // built in MethodOfBirth.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("&", "").Replace("'", "");
        }
        #endif

        #if REPEAT // built in MethodOfBirth.Mapped.cs
        public async virtual Task<ICollection<Births>> BirthsMethodOfBirthFKs(string sqlFilter = "")
        {
            return await Births.SelectAsync(Births._SelectSQL + " inner join [tbMethodOfBirth] on [tbMethodOfBirth].[EntryID] = [tbBirths].[MethodOfBirthFK] where [tbMethodOfBirth].[EntryID] = " + EntryID.ToString() + " " + sqlFilter);
        }
        #endif

        #endregion

        #if REPEAT // built in MethodOfBirth.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @ModelName='MethodOfBirth'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@searchAllColumns=" + MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in MethodOfBirth.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='MethodOfBirth'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@searchAllColumns=" + MyCode.Utils.valNull(search) + ",@RowFirstWhere=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in MethodOfBirth.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='MethodOfBirth'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@searchAllColumns=" + MyCode.Utils.valNull(search) + ",@RowLastWhere=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in MethodOfBirth.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='MethodOfBirth'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@searchAllColumns=" + MyCode.Utils.valNull(search) + ",@RowPreviousWhere=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in MethodOfBirth.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @ModelName='MethodOfBirth'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@searchAllColumns=" + MyCode.Utils.valNull(search) + ",@RowNextWhere=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }


    public partial class MethodOfBirth_Search
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _methodOfBirthName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _methodOfBirthName_2;
        private string _sysTag = "";
        #region Constructor
        #endregion

        #region Method
        public string Search()
        {
            string[] x = new string[9];
            x[0] = "exec " + SysDataSP + " @ModelName='MethodOfBirth'" + ",@UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (!(EntryID_1.HasValue) ? "" : ",@Search_EntryID=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!(EntryID_2.HasValue) ? "" : ",@Search_EntryID_Max=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + ((MethodOfBirthName_1 == null) ? "" : ",@Search_MethodOfBirthName=" + MyCode.Utils.valNull(MethodOfBirthName_1, false));
            x[8] = "";
            return string.Concat(x);
        }
        #endregion

    }
}
