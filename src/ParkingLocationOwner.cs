using System.Linq;
using System;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
	#if REPEAT // built in ParkingLocationOwner.Mapped.cs
	[Table("tbParkingLocationOwner", Schema="dbo")]
	#endif
	public partial class ParkingLocationOwner
	{
		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public int EntryID { get; set; }
		public int ParkingLocationFK { get; set; }
		public int OwnerManager { get; set; }
		public DateTime OwnershipStartDate { get; set; }
		public DateTime? OwnershipEndDate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		#endif

		private ParkingLocation _ParkingLocationParkingLocationFK;
		private Customer _CustomerOwnerManager;

		private static string _quotename = "[ParkingLocationOwner]";
		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public string _ModelName { get { return "ParkingLocationOwner"; } }
		public string _TableName { get { return "[dbo].[tbParkingLocationOwner]"; } }
public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbParkingLocationOwner]"; }}
		#endif

		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters(withParents: false).Replace("{[{", "{").Replace("}]}", "}").Replace("}],", "");
		}
		#endif

		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents: withParents)
					.Replace("{[{", "{")
					.Replace("}]}", "}")
					.Replace("=True", ":true")
					.Replace("=False", ":false")
					.Replace("=", ":");
		}

		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			 return "{"
					+ (this.EntryID < 1 ? "" : "[{EntryID=" + this.EntryID.ToString() + "}],") 
					+ (this.ParkingLocationFK < 1 ? "" : withParents ? "[{ParkingLocationParkingLocationFK=" + this.ParkingLocationParkingLocationFK.ToStringUrlParameters(withParents) + "}]," : "[{ParkingLocationFK=" + this.ParkingLocationFK.ToString() + "}],") 
					+ (this.OwnerManager < 1 ? "" : withParents ? "[{CustomerOwnerManager=" + this.CustomerOwnerManager.ToStringUrlParameters(withParents) + "}]," : "[{OwnerManager=" + this.OwnerManager.ToString() + "}],") 
					+ "[{OwnershipStartDate=" + this.OwnershipStartDate.ToString() + "}],"
					+ (!this.OwnershipEndDate.HasValue ? "[{OwnershipEndDate=null}]" : "[{OwnershipEndDate=" + this.OwnershipEndDate.ToString() + "}],")
					+ (!this.CreatedBy.HasValue ? "[{CreatedBy=null}]" : "[{CreatedBy=" + this.CreatedBy.ToString() + "}],")
					+ (!this.CreatedOn.HasValue ? "[{CreatedOn=null}]" : "[{CreatedOn=" + this.CreatedOn.ToString() + "}],")
					+ (!this.UpdatedBy.HasValue ? "[{UpdatedBy=null}]" : "[{UpdatedBy=" + this.UpdatedBy.ToString() + "}],")
					+ (!this.UpdatedOn.HasValue ? "[{UpdatedOn=null}]" : "[{UpdatedOn=" + this.UpdatedOn.ToString() + "}],")
					+ "[{IsDeleted=" + this.IsDeleted.ToString() + "}],"
					+ "[{SysRowVersion=" + this.SysRowVersion.ToString() + "}],"
					+ (string.IsNullOrEmpty(this.SysRef) ? "[{SysRef=null}]" : "[{SysRef=" + this.SysRef + "}],") + "}";
		}
		#endif

		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(withParents: false).Replace("[{", "").Replace("}],", "").Replace("}]", "").Replace("{", "").Replace("}", "");
		}
		#endif

		[ForeignKey("ParkingLocationFK")]
		[InverseProperty("ParkingLocationOwnerParkingLocationFKs")]
		public virtual ParkingLocation ParkingLocationParkingLocationFK
		{
			get
			{
				return this.ParkingLocationFK < 1
						? null
						: this._ParkingLocationParkingLocationFK ?? (this._ParkingLocationParkingLocationFK = DTO.ParkingLocation_X("SELECT * FROM tbParkingLocation WHERE EntryID=" + this.ParkingLocationFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("OwnerManager")]
		[InverseProperty("ParkingLocationOwnerOwnerManagers")]
		public virtual Customer CustomerOwnerManager
		{
			get
			{
				return this.OwnerManager < 1
						? null
						: this._CustomerOwnerManager ?? (this._CustomerOwnerManager = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.OwnerManager.ToString()).FirstOrDefault());
			}
		}


		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	}

	public partial class ParkingLocationOwner_Search
	{
		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ParkingLocationFK_1 { get; set; }
		public int? ParkingLocationFK_2 { get; set; }
		public int? OwnerManager_1 { get; set; }
		public int? OwnerManager_2 { get; set; }
		public DateTime? OwnershipStartDate_1 { get; set; }
		public DateTime? OwnershipStartDate_2 { get; set; }
		public DateTime? OwnershipEndDate_1 { get; set; }
		public DateTime? OwnershipEndDate_2 { get; set; }
		#endif

		private string _quotename = "ParkingLocationOwner_Search";

		#if REPEAT // built in ParkingLocationOwner.Mapped.cs
		public string Search()
		{
			return 			"EXEC " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+	(!this.EntryID_1.HasValue ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
				+	(!this.EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
				+	(!this.ParkingLocationFK_1.HasValue ? "" : ", @ParkingLocationFK_1=" + MyCode.Utils.valNull(this.ParkingLocationFK_1.ToString(), true))
				+	(!this.ParkingLocationFK_2.HasValue ? "" : ", @ParkingLocationFK_2=" + MyCode.Utils.valNull(this.ParkingLocationFK_2.ToString(), true))
				+	(!this.OwnerManager_1.HasValue ? "" : ", @OwnerManager_1=" + MyCode.Utils.valNull(this.OwnerManager_1.ToString(), true))
				+	(!this.OwnerManager_2.HasValue ? "" : ", @OwnerManager_2=" + MyCode.Utils.valNull(this.OwnerManager_2.ToString(), true))
				+	(!this.OwnershipStartDate_1.HasValue ? "" : ", @OwnershipStartDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.OwnershipStartDate_1)))
				+	(!this.OwnershipStartDate_2.HasValue ? "" : ", @OwnershipStartDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.OwnershipStartDate_2)))
				+	(!this.OwnershipEndDate_1.HasValue ? "" : ", @OwnershipEndDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.OwnershipEndDate_1)))
				+	(!this.OwnershipEndDate_2.HasValue ? "" : ", @OwnershipEndDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.OwnershipEndDate_2)));
		}
		#endif

	}
}
