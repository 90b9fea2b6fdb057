/*
 * Maps one row of tbVacancylocation to an entity, turns it into delimited text, loads its parent
 * rows on demand, and builds the text of stored-procedure calls for listing and paging. ToString,
 * ToStringJson and ToStringUrl all start from ToStringUrlParameters and differ only in which Utils
 * separators they swap or strip afterwards. When parents are included, serialising reads the four
 * navigation properties, which may each run a query the first time and then keep the row in a
 * private field. The static command builders share one procedure name and add user and session
 * values from Utils.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.Web.Mvc;


using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{	
    [Table("tbVacancylocation", Schema = "dbo")]
    public partial class Vacancylocation 
    {
        /// <summary>
        /// Caches for the navigation properties below. Each is filled on first access. If the
        /// lookup finds no row, the field stays null and the query runs again on the next access.
        /// </summary>
        private Vacancy _vacancy;
        private AddressTown _addressTown;
        private Currency _currency;
        private Frequency _frequency;

        /// <summary>
        /// Static, so every instance and every command builder uses the same procedure name until
        /// SysDataSP is set again.
        /// </summary>
        static string _sysDataSP = "[SP_Vacancylocation]";
    
        public string _ModelName {
            get { return "Vacancylocation";}
        }
        public string _TableName {
            get { return "tbVacancylocation";}
        }
        public string _SelectSQL 
		{
			// The query text has no filter, so it returns every row, including rows whose
			// IsDeleted is true.
			get { return "SELECT * FROM [tbVacancylocation]"; }
		}

        public override string ToString()  
		{ 
            // Uses the default withParents=false, so no parent rows are loaded. Separator1 and
            // separator3 are swapped for 2 and 4, and separator5 is removed. The swaps run in
            // order, so each one acts on the output of the one before it.
            return this.ToStringUrlParameters().Replace(Utils._separator1, Utils._separator2).Replace(Utils._separator3, Utils._separator4).Replace(Utils._separator5, "");
        }
        /// <summary>
        /// Defaults to withParents=true, so building the text can query all four parent tables. The
        /// swaps run left to right, and each one sees the result of the earlier ones.
        /// </summary>
        public string ToStringJson(bool withParents = true)  
        { 
            return ToStringUrlParameters(withParents).Replace(Utils._separator1, Utils._separator2).Replace(Utils._separator3, Utils._separator4)
                .Replace(Utils._separator9, Utils._separator10).Replace(Utils._separator11, Utils._separator12).Replace(Utils._separator13, Utils._separator14);
        }
        public string ToStringUrlParameters(bool withParents = false)  
		{
			// The text opens with separator3 and closes with separator9. Each field written as a
			// plain value ends with separator7, while an expanded parent ends with separator6.
			// VacancyFK below 1 and missing nullable keys are left out. For a missing MinSalary,
			// audit value or SysRef, a Utils _Empty… value is written instead. IsOnlineWork,
			// IsDeleted and SysRowVersion are always written. The MinSalary and date values are
			// formatted with the current culture.
			string s = 
                    Utils._separator3 +
					(this.EntryID < 1 ? Utils._Empty : "EntryID=" + this.EntryID.ToString() + Utils._separator7) + 
					(VacancyFK < 1 ? "" : (withParents ? "VacancyFK=" + this.VacancyVacancyFK.ToStringUrlParameters(withParents) + Utils._separator6 : "VacancyFK=" + this.VacancyFK.ToString() + Utils._separator7) ) + 
					(!this.Location.HasValue ? "" : (withParents ? "Location=" + this.AddressTownLocation.ToStringUrlParameters(withParents) + Utils._separator6 : "Location=" + this.Location.ToString() + Utils._separator7) ) + 
					"IsOnlineWork=" + this.IsOnlineWork.ToString() + Utils._separator7 +
					(!this.MinSalary.HasValue ? Utils._EmptyMinSalary : "MinSalary=" + this.MinSalary.ToString() + Utils._separator7) +
					(!this.CurrencyFK.HasValue ? "" : (withParents ? "CurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + Utils._separator6 : "CurrencyFK=" + this.CurrencyFK.ToString() + Utils._separator7) ) + 
					(!this.FrequencyFK.HasValue ? "" : (withParents ? "FrequencyFK=" + this.FrequencyFrequencyFK.ToStringUrlParameters(withParents) + Utils._separator6 : "FrequencyFK=" + this.FrequencyFK.ToString() + Utils._separator7) ) + 
					(!this.CreatedBy.HasValue ? Utils._EmptyCreatedBy : "CreatedBy=" + this.CreatedBy.ToString() + Utils._separator7) +
					(!this.CreatedOn.HasValue ? Utils._EmptyCreatedOn : "CreatedOn=" + this.CreatedOn.ToString() + Utils._separator7) +
					(!this.UpdatedBy.HasValue ? Utils._EmptyUpdatedBy : "UpdatedBy=" + this.UpdatedBy.ToString() + Utils._separator7) +
					(!this.UpdatedOn.HasValue ? Utils._EmptyUpdatedOn : "UpdatedOn=" + this.UpdatedOn.ToString() + Utils._separator7) +
					"IsDeleted=" + this.IsDeleted.ToString() + Utils._separator7 + 
					"SysRowVersion=" + this.SysRowVersion.ToString() + Utils._separator7 + 
					(string.IsNullOrEmpty(this.SysRef) ? Utils._EmptySysRef : "SysRef=" + this.SysRef + Utils._separator7) +
					Utils._separator9;
            return s;
        }     
        public string ToStringUrl()  
		{
			// Always passes false, so no separator6 blocks appear. Removing the opening, per-field
			// and closing separators leaves the name=value pairs joined directly.
			string s = this.ToStringUrlParameters(false).Replace(Utils._separator3,"").Replace(Utils._separator9,"").Replace(Utils._separator7,"");
            return s;
        }


        // These are the references to the other tables that might need to be retrieved

			[InverseProperty("VacancylocationVacancyFKs")]
			[ForeignKey("VacancyFK")] 
			public virtual Vacancy VacancyVacancyFK { get {
                // VacancyFK is not nullable, so a value of 0 or less stands for "no parent" here
                // and in ToStringUrlParameters.
                if (this.VacancyFK < 1) return null;
                // FirstOrDefault gives null when the query returns no row.
                if (_vacancy == null) _vacancy = DTO.Vacancy_X("SELECT * FROM tbVacancy WHERE EntryID=" + this.VacancyFK.ToString()).FirstOrDefault();
                return _vacancy;
            }  
			}
			[ForeignKey("Location")] 
			[InverseProperty("VacancylocationLocations")] 
			public virtual AddressTown AddressTownLocation { get {
                // Returns null without querying when Location has no value. Otherwise the town is
                // fetched once and then reused.
                if (!this.Location.HasValue) return null;
                if (_addressTown == null) _addressTown = DTO.AddressTown_X("SELECT * FROM tbAddressTown WHERE EntryID=" + this.Location.ToString()).FirstOrDefault();
                return _addressTown;
            }  
			}
			[ForeignKey("CurrencyFK")] 
			[InverseProperty("VacancylocationCurrencyFKs")] 
			public virtual Currency CurrencyCurrencyFK { get {
                // Returns null without querying when CurrencyFK has no value. Otherwise the first
                // currency row is fetched once and then reused.
                if (!this.CurrencyFK.HasValue) return null;
                if (_currency == null) _currency = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + this.CurrencyFK.ToString()).FirstOrDefault();
                return _currency;
            }  
			}
			[InverseProperty("VacancylocationFrequencyFKs")] 
			[ForeignKey("FrequencyFK")] 
			public virtual Frequency FrequencyFrequencyFK { get {
                // Returns null without querying when FrequencyFK has no value. Otherwise the first
                // frequency row is fetched once and then reused.
                if (!this.FrequencyFK.HasValue) return null;
                if (_frequency == null) _frequency = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + this.FrequencyFK.ToString()).FirstOrDefault();
                return _frequency;
            }  
			}

        /// <summary>
        /// Only the setter is public. Setting it changes the procedure name for every later command
        /// built by this class.
        /// </summary>
        public static string SysDataSP
        {
            set { Vacancylocation._sysDataSP = value; }
            // The private getter means only this class's command builders can read the name.
            private get { return Vacancylocation._sysDataSP; }
        }
        public static string ALL(string search="", int pageNo=1, int pageSize=25) { return "EXEC " + SysDataSP + " @Cmd='ALL', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " , @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search="") { return "EXEC " + SysDataSP + " @Cmd='RowFirst', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " , @Search=" + Utils.valNull(search) + " , @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search="") { return "EXEC " + SysDataSP + " @Cmd='RowLast', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " , @Search=" + Utils.valNull(search) + " , @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search="") { return "EXEC " + SysDataSP + " @Cmd='RowPrevious', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " , @Search=" + Utils.valNull(search) + " , @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search="") { return "EXEC " + SysDataSP + " @Cmd='RowNext', @UserID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " , @Search=" + Utils.valNull(search) + " , @ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        /// <summary>
        /// Values below 1 are treated as "no id" in ToStringUrlParameters and get Utils._Empty
        /// instead of an EntryID pair.
        /// </summary>
        public int EntryID { get; set; }
        public int? FrequencyFK { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsOnlineWork { get; set; }
        public int? Location { get; set; }
        /// <summary>
        /// Search formats this value with the invariant culture, but ToStringUrlParameters uses the
        /// current culture.
        /// </summary>
        public decimal? MinSalary { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int VacancyFK { get; set; }
    }
}
