using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ParkingLocationSplit.Mapped.cs
    [Table("tbParkingLocationSplit", Schema = "dbo")]
    #endif
    public partial class ParkingLocationSplit
    {
        #if REPEAT // built in ParkingLocationSplit.Mapped.cs
        public ParkingLocationSplit()
        {
        }
        #endif

		public string _ModelName
		{
			get {
				return "ParkingLocationSplit";
			}
		}
						
		public string _TableName
		{
			get
			{ 
				return "[DBO].[tbParkingLocationSplit]";
			}
		}
						
		public string _SelectSQL
		{
			get
			{ 
				return "SELECT [DBO].[tbParkingLocationSplit].* FROM [DBO].[tbParkingLocationSplit]";
			}
		}
						
		#if REPEAT // built in ParkingLocationSplit.Mapped.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("{", "[").Replace("}", "]").Replace(";", "");
		}
		#endif

		#if REPEAT // built in ParkingLocationSplit.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("\"]", "\"").Replace("[\"", "\"").Replace("@strt", "\"");
		}
		#endif
						
		#if REPEAT // built in ParkingLocationSplit.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "{"
			+ ((this.EntryID < 1) ? "" : "EntryID:" + this.EntryID.ToString() + ";")
			+ ((this.ParkingLocationFK == null) ? "" : (!withParents) ? "ParkingLocationFK:" + (this.ParkingLocationFK).ToString() + ";" : "ParkingLocationParkingLocationFK:" + (this.ParkingLocationParkingLocationFK).ToStringUrlParameters(withParents) + "|")
			+ ((this.PercentAttendant == null) ? "" : "PercentAttendant:" + (this.PercentAttendant).ToString() + ";")
			+ ((this.PercentOwner == null) ? "" : "PercentOwner:" + (this.PercentOwner).ToString() + ";")
			+ ((this.PercentPlatform == null) ? "" : "PercentPlatform:" + (this.PercentPlatform).ToString() + ";")
			+ ((this.PercentOthers == null) ? "" : "PercentOthers:" + (this.PercentOthers).ToString() + ";")
			+ "StartDate:" + (this.StartDate) + ";"
			+ ((this.EndDate == null) ? "" : "EndDate:" + (this.EndDate) + ";")
			+ ((this.CreatedBy == null) ? "" : "CreatedBy:" + (this.CreatedBy) + ";")
			+ ((this.CreatedOn == null) ? "" : "CreatedOn:" + (this.CreatedOn) + ";")
			+ ((this.UpdatedBy == null) ? "" : "UpdatedBy:" + (this.UpdatedBy) + ";")
			+ ((this.UpdatedOn == null) ? "" : "UpdatedOn:" + (this.UpdatedOn) + ";")
			+ "IsDeleted:" + (this.IsDeleted) + ";"
			+ "SysRowVersion:" + (this.SysRowVersion) + ";"
			+ ((string.IsNullOrEmpty(this.SysRef)) ? "" : "SysRef:" + (this.SysRef) + ";")
			+ "}"			
			;
		}
		#endif
						
		#if REPEAT // built in ParkingLocationSplit.Mapped.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(";", "");					
		}
		#endif

		#if REPEAT // built in ParkingLocationSplit.Mapped.cs
		[InverseProperty("ParkingLocationSplitParkingLocationFKs")]
		[ForeignKey("ParkingLocationFK")]
		public virtual ParkingLocation ParkingLocationParkingLocationFK
		{
			get
			{ 
				if (ParkingLocationFK.HasValue) return  _ParkingLocationParkingLocationFK ?? (_ParkingLocationParkingLocationFK = DTO.ParkingLocation_X("SELECT * FROM tbParkingLocation WHERE EntryID = " + ParkingLocationFK.ToString()).FirstOrDefault()); else return null ;
			}
		}
		#endif
		private ParkingLocation _ParkingLocationParkingLocationFK;

        #if REPEAT // built in ParkingLocationSplit.Mapped.cs
        public static string SysDataSP { private get; set; } = "";
        #endif

        #if REPEAT // built in ParkingLocationSplit.Mapped.cs
        public static string ALL(String search = "", int pageNo = 1,  int pageSize = 25)
        {
			return  "exec "+ SysDataSP + "Pag_ParkingLocationSplit_ALL @UserLogged = " + Utils.GetSessionValue(Sessions.UserEntryID , "0") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID , "0") + ", @Search = N"+Utils.valNull(search)+", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + " , @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ParkingLocationSplit.Mapped.cs
        public static string RowFirst(int id, String search = "")
        {
			return  "exec "+ SysDataSP + "Pag_ParkingLocationSplit_ROW_FIRST @UserLogged = " + Utils.GetSessionValue(Sessions.UserEntryID , "0") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID , "0") + ", @Search = N"+Utils.valNull(search)+", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ParkingLocationSplit.Mapped.cs
        public static string RowLast(int id, String search = "")
        {
			return  "exec "+ SysDataSP + "Pag_ParkingLocationSplit_ROW_LAST @UserLogged = " + Utils.GetSessionValue(Sessions.UserEntryID , "0") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID , "0") + ", @Search = N"+Utils.valNull(search)+", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ParkingLocationSplit.Mapped.cs
        public static string RowPrevious(int id, String search = "")
        {
			return  "exec "+ SysDataSP + "Pag_ParkingLocationSplit_ROW_PREVIOUS @UserLogged = " + Utils.GetSessionValue(Sessions.UserEntryID , "0") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID , "0") + ", @Search = N"+Utils.valNull(search)+", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in ParkingLocationSplit.Mapped.cs
        public static string RowNext(int id, String search = "")
        {
			return  "exec "+ SysDataSP + "Pag_ParkingLocationSplit_ROW_NEXT @UserLogged = " + Utils.GetSessionValue(Sessions.UserEntryID , "0") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID , "0") + ", @Search = N"+Utils.valNull(search)+", @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
