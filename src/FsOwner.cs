using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in FsOwner.Mapped.cs
	[Table("tbFsOwner", Schema ="dbo")] 
	#endif
	public partial class FsOwner
	{
        private static string _sysDataSP = StaticValuesAndConstants.SP_FsOwner_Search;

        #if REPEAT // built in FsOwner.Mapped.cs
        public string _ModelName { get { return "FsOwner"; } }
        public string _TableName { get { return "tbFsOwner"; } }
        #endif
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [dbo].[vwFsOwner] WITH (NOLOCK) where SessionID = --TU.SessionID ";
            }
        }

       
        #region Main

        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("~r~n", "\t").Replace("~r", "\n").Replace("~", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents: withParents)
                .Replace("~r~n","\t").Replace("~r","\n").Replace("~", "")
                .Replace("\\", @"\\").Replace("\"","\\\"").Replace("\t","\\t");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "~"                   
                +"~EntryID=" + (EntryID < 1 ? "NULL": EntryID.ToString()) + "~"
                +"~FullName=" + (string.IsNullOrEmpty(FullName) ? "NULL": FullName) + "~"
                +"~EmailAddress=" + (string.IsNullOrEmpty(EmailAddress) ? "NULL": EmailAddress) + "~"
                +"~PhoneNumber=" + (PhoneNumber == null ? "NULL": PhoneNumber.ToString()) + "~"
                + (
                    CustomerFK == null ? ""
                    : (withParents ? "~CustomerCustomerFK=" +CustomerCustomerFK.ToStringUrlParameters(withParents) + "~" : "~CustomerFK=" + CustomerFK.ToString() + "~")
                )
                +"~CreatedBy=" + (CreatedBy == null ? "NULL": CreatedBy.ToString()) + "~"
                +"~CreatedOn=" + (CreatedOn == null ? "NULL": CreatedOn.ToString()) + "~"
                +"~UpdatedBy=" + (UpdatedBy == null ? "NULL": UpdatedBy.ToString()) + "~"
                +"~UpdatedOn=" + (UpdatedOn == null ? "NULL": UpdatedOn.ToString()) + "~"
                +"~IsDeleted=" + IsDeleted.ToString() + "~"
                +"~SysRowVersion=" + SysRowVersion.ToString() + "~"
                +"~SysRef=" + (string.IsNullOrEmpty(SysRef) ? "NULL": SysRef) + "~"
                + "~";
                }
                #endregion

                #region Extensions

        #endregion

        #region ExtensionMethods
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("~", "").Replace("~", "").Replace("~", "");
        }
        
        #endregion

        #region Testings

        #endregion
        #region FKs ICollections
        public virtual async Task<ICollection<FsCard>> FsCardFsOwnerFKs(string sqlFilter = "")
        {
            return DTO.FsCard_X($"select * from [dbo].[vwFsCard] where FsOwnerFK={EntryID.ToString()}");
        }

        public virtual async Task<ICollection<FsVehicle>> FsVehicleFsOwnerFKs(string sqlFilter = "")
        {
            return DTO.FsVehicle_X($"select * from [dbo].[vwFsVehicle] where FsOwnerFK={EntryID.ToString()}");
        }

        #endregion
        #region Parents

        #if REPEAT // built in FsOwner.Mapped.cs
        [ForeignKey("CustomerFK"), InverseProperty("FsOwnerCustomerFKs")]
        public virtual Customer CustomerCustomerFK { get { return CustomerFK.HasValue ? _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("select * from [dbo].[vwCustomer] where EntryID=" + CustomerFK.ToString()).FirstOrDefault()) : null; } }
        #endif
        private Customer _CustomerCustomerFK;

        #endregion
        #region SPs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"    ,@Search={Utils.valNull(search)} " +
                $"    ,@PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} " +
                $"    ,@PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
            
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"    ,@Search={Utils.valNull(search)} " +
                $"    ,@EntryID_First={id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";

        }
        public static string RowLast(int id, string search = "")
        {
            return $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"    ,@Search={Utils.valNull(search)} " +
                $"    ,@EntryID_Last={id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"    ,@Search={Utils.valNull(search)} " +
                $"    ,@EntryID_Previous={id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"   exec {SysDataSP} " +
                $"     @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)} " +
                $"    ,@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +

                $"    ,@Search={Utils.valNull(search)} " +
                $"    ,@EntryID_Next={id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ";
        }

        #endregion
       
    }
}
