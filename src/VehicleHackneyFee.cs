using System.Linq;
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;



namespace ErpWeb.Services.Models
{
    [Table("tbVehicleHackneyFee" , Schema= "dbo")]
    public class VehicleHackneyFee
    {
    
        
        public VehicleHackneyFee() 
        {
           
        }

        public Int32 EntryID { get; set; }
        public Int32 VehicleClassFK { get; set; }
        public Decimal HackneyFee { get; set; }
        public Int32? CurrencyFK { get; set; }
        public Int32 FeeFrequencyFK { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public Int32? PostingChartFK { get; set; }
        public Int32? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public Int32? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public Boolean IsDeleted { get; set; }
        public Int64 SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public decimal MinCriteria { get; set; }
        public decimal MaxCriteria { get; set; }
        public decimal UnitFees { get; set; }

        #region ORM
        
        public string _ModelName
        {
            get { return "VehicleHackneyFee"; }
        }

        public string _TableName
        {
            get { return "tbVehicleHackneyFee"; }
        }

        public string _SelectSQL
        {
            get { return "SP_tbVehicleHackneyFee_Select"; }
        }

        public override string ToString()
        {
	        return ToStringUrlParameters().Replace("<br>", "<br />").Replace("</ul>", "</ul><hr />").Replace("|null", "");
        }

        public string ToStringJson(bool withParents = true)
        {
	        return ToStringUrlParameters(withParents).Replace("<br>", "<br />").Replace("</ul>", "</ul><hr />").Replace("~", "`").Replace("\r", "").Replace("\n", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
	        return ("<ul>" +
				        (EntryID >= 1 ? "<li>EntryID=" + EntryID.ToString() + "</li>" : "<li>EntryID=NEW</li> ") + 
				        (VehicleClassFK >= 1 ? (!withParents ? ("<li>VehicleClassFK=" + VehicleClassFK.ToString() + "</li>") : ("<li>VehicleClassFK=" + VehicleClassVehicleClassFK.ToStringUrlParameters(withParents) + "</li>")) : "") + 
				        (HackneyFee != 0M ? "<li>HackneyFee=" + HackneyFee.ToString() + "</li>" : "<li>HackneyFee=NEW</li> ") + 
					((CurrencyFK != null) ? (!withParents ? ("<li>CurrencyFK=" + CurrencyFK.ToString() + "</li>") : ("<li>CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "</li>")) : "") + 
				        (FeeFrequencyFK >= 1 ? (!withParents ? ("<li>FeeFrequencyFK=" + FeeFrequencyFK.ToString() + "</li>") : ("<li>FeeFrequencyFK=" + FrequencyFeeFrequencyFK.ToStringUrlParameters(withParents) + "</li>")) : "") + 
				        "<li>StartDate=" + StartDate.ToString() + "</li>" + 
				        "<li>ExpiryDate=" + ExpiryDate.ToString() + "</li>" + 
					((PostingChartFK != null) ? (!withParents ? ("<li>PostingChartFK=" + PostingChartFK.ToString() + "</li>") : ("<li>PostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "</li>")) : "") + 
					((CreatedBy != null) ? ("<li>CreatedBy=" + CreatedBy.ToString() + "</li>") : "<li>CreatedBy=null</li> ") + 
					((CreatedOn != null) ? ("<li>CreatedOn=" + CreatedOn.ToString() + "</li>") : "<li>CreatedOn=null</li> ") + 
					((UpdatedBy != null) ? ("<li>UpdatedBy=" + UpdatedBy.ToString() + "</li>") : "<li>UpdatedBy=null</li> ") + 
					((UpdatedOn != null) ? ("<li>UpdatedOn=" + UpdatedOn.ToString() + "</li>") : "<li>UpdatedOn=null</li> ") + 
				        "<li>IsDeleted=" + IsDeleted.ToString() + "</li>" + 
				        "<li>SysRowVersion=" + SysRowVersion.ToString() + "</li>" + 
					((!String.IsNullOrEmpty(SysRef)) ? ("<li>SysRef=" + SysRef + "</li>") : "<li>SysRef=null</li> ") + 
			        "</ul>");
        }


	    public string ToStringUrl()
	    {
		    return ToStringUrlParameters().Replace("<ul>", "").Replace("</ul>", "").Replace("<li>", "");
	    }
        #endregion 

	// ForeignKey

        [ForeignKey("VehicleClassFK")]
        [InverseProperty("VehicleHackneyFeeVehicleClassFKs")]
        public virtual VehicleClass VehicleClassVehicleClassFK
        {
            get
            { 
                if(VehicleClassFK >= 1) {
                    if(_VehicleClassVehicleClassFK == null)
                        _VehicleClassVehicleClassFK = DTO.VehicleClass_X("SELECT * FROM tbVehicleClass WHERE [tbVehicleClass].[EntryID] = " + VehicleClassFK.ToString()).FirstOrDefault();
                
	                return _VehicleClassVehicleClassFK;
                } else 
                    return null; 
            } 
        } private VehicleClass _VehicleClassVehicleClassFK;



        [ForeignKey("CurrencyFK")]
        [InverseProperty("VehicleHackneyFeeCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            { 
                if(CurrencyFK != null) {
                    if(_CurrencyCurrencyFK == null)
                        _CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE [tbCurrency].[EntryID] = " + CurrencyFK.ToString()).FirstOrDefault();
                
	                return _CurrencyCurrencyFK;
                } else 
                    return null; 
            } 
        } private Currency _CurrencyCurrencyFK;



        [ForeignKey("FeeFrequencyFK")]
        [InverseProperty("VehicleHackneyFeeFeeFrequencyFKs")]
        public virtual Frequency FrequencyFeeFrequencyFK
        {
            get
            { 
                if(FeeFrequencyFK >= 1) {
                    if(_FrequencyFeeFrequencyFK == null)
                        _FrequencyFeeFrequencyFK = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE [tbFrequency].[EntryID] = " + FeeFrequencyFK.ToString()).FirstOrDefault();
                
	                return _FrequencyFeeFrequencyFK;
                } else 
                    return null; 
            } 
        } private Frequency _FrequencyFeeFrequencyFK;



        [ForeignKey("PostingChartFK")]
        [InverseProperty("VehicleHackneyFeePostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            { 
                if(PostingChartFK != null) {
                    if(_PostingChartPostingChartFK == null)
                        _PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE [tbPostingChart].[EntryID] = " + PostingChartFK.ToString()).FirstOrDefault();
                
	                return _PostingChartPostingChartFK;
                } else 
                    return null; 
            } 
        } private PostingChart _PostingChartPostingChartFK;



		#region XtraData


		private static string _SysDataSP = "SP_tbVehicleHackneyFee_Select2";

		public static string SysDataSP
			{
				private get { return _SysDataSP; }
				set { _SysDataSP = value; }
			}

		private static string SearchLiteral(string search)
		{
			return search == null ? search : search.Replace("'", "''");
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			var sql = "EXEC " + SysDataSP +
				" " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "null") +
				"," + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "null") +
				",@__Search = '" + SearchLiteral(search) + "'" +
				",@__SysPageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				",@__SysPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

			return sql;
		}

		public static string RowFirst(int id, string search = "")
		{
			var sql = "EXEC " + SysDataSP +
				" " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "null") +
				"," + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "null") +
				",@__Search = '" + SearchLiteral(search) + "'" +
				",@__RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return sql;
		}

		public static string RowLast(int id, string search = "")
		{
			var sql = "EXEC " + SysDataSP +
				" " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "null") +
				"," + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "null") +
				",@__Search = '" + SearchLiteral(search) + "'" +
				",@__RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

			return sql;
		}

		public static string RowPrevious(int id, string search = "")
		{
			var sql = "EXEC " + SysDataSP +
				" " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "null") +
				"," + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "null") +
				",@__Search = '" + SearchLiteral(search) + "'" +
				",@__Prev = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

			return sql;
		}

		public static string RowNext(int id, string search = "")
		{
			var sql = "EXEC " + SysDataSP +
				" " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "null") +
				"," + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "null") +
				",@__Search = '" + SearchLiteral(search) + "'" +
				",@__Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return sql;
		}

		#endregion Data retrieval
    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleHackneyFee_Search
    {
	    public string SysDataSP { private get; set; } = "SP_tbVehicleHackneyFee_Select2";

	    
	    
	    #if REPEAT // built in VehicleHackneyFee_Search.cs
	    public Int32? EntryID_1 { private get; set; }
	    public Int32? EntryID_2 { private get; set; }
	    public Int32? VehicleClassFK_1 { private get; set; }
	    public Int32? VehicleClassFK_2 { private get; set; }
	    public Decimal? HackneyFee_1 { private get; set; }
	    public Decimal? HackneyFee_2 { private get; set; }
	    public Int32? CurrencyFK_1 { private get; set; }
	    public Int32? CurrencyFK_2 { private get; set; }
	    public Int32? FeeFrequencyFK_1 { private get; set; }
	    public Int32? FeeFrequencyFK_2 { private get; set; }
	    public DateTime? StartDate_1 { private get; set; }
	    public DateTime? StartDate_2 { private get; set; }
	    public DateTime? ExpiryDate_1 { private get; set; }
	    public DateTime? ExpiryDate_2 { private get; set; }
	    public Int32? PostingChartFK_1 { private get; set; }
	    public Int32? PostingChartFK_2 { private get; set; }
	    #endif
	    

	    #if REPEAT // built in VehicleHackneyFee_Search.cs
	    public string Search()
	    {
		    var sql = "EXEC " + SysDataSP +
				    " " + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.UserEntryID, "null") +
				    "," + ErpWeb.Services.MyCode.Utils.GetSessionValue<string>(Sessions.SessionID, "null") +
				    (EntryID_1 == null ? "" : ",@__r_EntryIDfrom = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				    (EntryID_2 == null ? "" : ",@__r_EntryIDto = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
				    (VehicleClassFK_1 == null ? "" : ",@VehicleClassFKfrom = " + ErpWeb.Services.MyCode.Utils.valNull(VehicleClassFK_1.ToString(), true)) + 
				    (VehicleClassFK_2 == null ? "" : ",@VehicleClassFKto = " + ErpWeb.Services.MyCode.Utils.valNull(VehicleClassFK_2.ToString(), true)) + 
				    (HackneyFee_1 == null ? "" : ",@HackneyFeefrom = " + ErpWeb.Services.MyCode.Utils.valNull(HackneyFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
				    (HackneyFee_2 == null ? "" : ",@HackneyFeeto = " + ErpWeb.Services.MyCode.Utils.valNull(HackneyFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
				    (CurrencyFK_1 == null ? "" : ",@CurrencyFKfrom = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) + 
				    (CurrencyFK_2 == null ? "" : ",@CurrencyFKto = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) + 
				    (FeeFrequencyFK_1 == null ? "" : ",@FeeFrequencyFKfrom = " + ErpWeb.Services.MyCode.Utils.valNull(FeeFrequencyFK_1.ToString(), true)) + 
				    (FeeFrequencyFK_2 == null ? "" : ",@FeeFrequencyFKto = " + ErpWeb.Services.MyCode.Utils.valNull(FeeFrequencyFK_2.ToString(), true)) + 
				    (StartDate_1 == null ? "" : ",@__r_StartDatefrom = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1))) + 
				    (StartDate_2 == null ? "" : ",@__r_StartDateto = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2))) + 
				    (ExpiryDate_1 == null ? "" : ",@__r_ExpiryDatefrom = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpiryDate_1))) + 
				    (ExpiryDate_2 == null ? "" : ",@__r_ExpiryDateto = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpiryDate_2))) + 
				    (PostingChartFK_1 == null ? "" : ",@PostingChartFKfrom = " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true)) + 
				    (PostingChartFK_2 == null ? "" : ",@PostingChartFKto = " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true));
		    return sql;
	    }
	    #endif

    }
}
