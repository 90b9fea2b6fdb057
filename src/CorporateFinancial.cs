using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in CorporateFinancial.Mapped.cs
	[Table("tbCorporateFinancial", Schema = "dbo")]
	#endif
    public partial class CorporateFinancial
	{
        #if REPEAT // built in CorporateFinancial.Mapped.cs
        private static string SysDataSP = "";
        #endif

        public static string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            return "EXEC " + CorporateFinancial.SysDataSP
                + " @UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', "
                + "@SessionidINT=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", "
                + "@SearchSTR=" + MyCode.Utils.valNull(search) + ", "
                + "@PageNoINT=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                + "@PageSizeINT=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search="")
        {
            return "EXEC " + CorporateFinancial.SysDataSP
                + " @UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', "
                + "@SessionidINT=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", "
                + "@SearchSTR=" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search="")
        {
            return "EXEC " + CorporateFinancial.SysDataSP + " @UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', "
                + "@SessionidINT=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", "
                + "@SearchSTR=" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search="")
        {
            return "EXEC " + CorporateFinancial.SysDataSP + " @UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', "
                + "@SessionidINT=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", "
                + "@SearchSTR=" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search="")
        {
            return "EXEC " + CorporateFinancial.SysDataSP + " @UserstrEntryID=N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', "
                + "@SessionidINT=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", "
                + "@SearchSTR=" + MyCode.Utils.valNull(search) + ", "
                + "@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public string _ModelName
        {
            get
            {
                return "Corporate_Financial";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCorporateFinancial";
            }
        }

        #if REPEAT // built in CorporateFinancial.Mapped.cs
        public string _SelectSQL
        {
            get
            {
                return "";
            }
        }
        #endif
        //end _SelectSQL

        #if REPEAT // built in CorporateFinancial.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(">=", "=").Replace(";", "&").Replace("\"","");
        }
        #endif

        #if REPEAT // built in CorporateFinancial.Mapped.cs
        public string ToStringJson(bool withParents=true)
        {
            return (this.ToStringUrlParameters(withParents)).Replace(">=", "=").Replace(";", "&").Replace("&lt;", "<").Replace("<>", ">").Replace("'","`");
        }
        #endif

        public string ToStringUrlParameters(bool withParents=false)
        {
            return ";"
                + (this.EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "\"")
                + (this.CorporateFK < 1 ? "" : withParents
						? "CorporateCorporateFK" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "&&"
						: "CorporateFK=" + CorporateFK.ToString() + "\"")
                + "ReportDateAsAt=" + ReportDateAsAt.ToString() + "\""
                + (this.PeriodCoveredInMonths < 1 ? "PeriodCoveredInMonths is null" : "PeriodCoveredInMonths=" + PeriodCoveredInMonths.ToString() + "\"")
                + (this.StaffStrength == null ? "StaffStrength is null" : "StaffStrength=" + StaffStrength.ToString() + "\"")
                + (this.CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString()+"\"")
                + (this.CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString()+"\"")
                + (this.UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString()+"\"")
                + (this.UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString()+"\"")
                + "IsDeleted=" + IsDeleted.ToString() + "\""
                + "SysRowVersion=" + SysRowVersion.ToString()+"\""
                + (string.IsNullOrEmpty(this.SysRef) ? "SysRef is null" : "SysRef=" + SysRef + "\"")
                + ";";
        }


        //string linking to Url Pagination CRUDL
        #if REPEAT // built in CorporateFinancial.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(";", "").Replace("EntryID=","").Replace("\"","");
        }
        #endif
		private Models.Corporate corporate;
		//object parent
        [ForeignKey("CorporateFK")]
        [InverseProperty("CorporateFinancialCorporateFKs")]
		public virtual Corporate CorporateCorporateFK {
			get {
				if (CorporateFK >= 1) {
					return corporate == null
						? (corporate = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateFK.ToString()).FirstOrDefault())
						: corporate;
				}
				return null;
			}
		}
		//object children

        #if REPEAT // built in CorporateFinancial.Mapped.cs
        public virtual async Task<ICollection<CorporateFinancialDetails>> CorporateFinancialDetailsCorporateFinancialFKs(string sqlFilter="") {
            return await CorporateFinancialDetails.CorporateFinancialDetailss_X("Where _Corporate_Financial_Details.CorporateFinancialFK = " + EntryID.ToString() + " " + sqlFilter);
        }
        #endif
	}
}
