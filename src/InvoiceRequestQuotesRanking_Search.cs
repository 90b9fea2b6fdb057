using System.Globalization;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Represents a search object for the data model InvoiceRequestQuotesRanking.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequestQuotesRanking_Search
    {		
        private string sysDataSP = "dbo.sp_SysData_";

        public string SysDataSP {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        
        #if REPEAT // built in InvoiceRequestQuotesRanking_Search.Criteria.cs
        public int? EntryID_1 {
            get;
            set;
        }
        public int? EntryID_2 {
            get;
            set;
        }
        public int? InvoiceRequestQuotesFK_1 {
            get;
            set;
        }
        public int? InvoiceRequestQuotesFK_2 {
            get;
            set;
        }
        public decimal? PriceRank_1 {
            get;
            set;
        }
        public decimal? PriceRank_2 {
            get;
            set;
        }
        public int? QualityRank_1 {
            get;
            set;
        }
        public int? QualityRank_2 {
            get;
            set;
        }
        public int? RelationshipRank_1 {
            get;
            set;
        }
        public int? RelationshipRank_2 {
            get;
            set;
        }
        public int? OtherRank_1 {
            get;
            set;
        }
        public int? OtherRank_2 {
            get;
            set;
        }
        public int? RankedBy_1 {
            get;
            set;
        }
        public int? RankedBy_2 {
            get;
            set;
        }
        public DateTime? DateRanked_1 {
            get;
            set;
        }
        public DateTime? DateRanked_2 {
            get;
            set;
        }
        public string Notes_1 {
            get;
            set;
        }
        public string Notes_2 {
            get;
            set;
        }
        #endif
		
        public string Search()
        {	
            return "DECLARE @return_value int; EXEC @return_value = " + QuoteProcedureName(SysDataSP)
					+ " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
					+ ", @Session=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
					+ (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), isNumeric: true)) 
					+ (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), isNumeric: true)) 
					+ (InvoiceRequestQuotesFK_1 == null ? "" : ", @InvoiceRequestQuotesFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(InvoiceRequestQuotesFK_1.ToString(), isNumeric: true)) 
					+ (InvoiceRequestQuotesFK_2 == null ? "" : ", @InvoiceRequestQuotesFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(InvoiceRequestQuotesFK_2.ToString(), isNumeric: true)) 
					+ (PriceRank_1 == null ? "" : ", @PriceRank_1=" + ErpWeb.Services.MyCode.Utils.valNull(PriceRank_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) 
					+ (PriceRank_2 == null ? "" : ", @PriceRank_2=" + ErpWeb.Services.MyCode.Utils.valNull(PriceRank_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) 
					+ (QualityRank_1 == null ? "" : ", @QualityRank_1=" + ErpWeb.Services.MyCode.Utils.valNull(QualityRank_1.ToString(), isNumeric: true)) 
					+ (QualityRank_2 == null ? "" : ", @QualityRank_2=" + ErpWeb.Services.MyCode.Utils.valNull(QualityRank_2.ToString(), isNumeric: true)) 
					+ (RelationshipRank_1 == null ? "" : ", @RelationshipRank_1=" + ErpWeb.Services.MyCode.Utils.valNull(RelationshipRank_1.ToString(), isNumeric: true)) 
					+ (RelationshipRank_2 == null ? "" : ", @RelationshipRank_2=" + ErpWeb.Services.MyCode.Utils.valNull(RelationshipRank_2.ToString(), isNumeric: true)) 
					+ (OtherRank_1 == null ? "" : ", @OtherRank_1=" + ErpWeb.Services.MyCode.Utils.valNull(OtherRank_1.ToString(), isNumeric: true)) 
					+ (OtherRank_2 == null ? "" : ", @OtherRank_2=" + ErpWeb.Services.MyCode.Utils.valNull(OtherRank_2.ToString(), isNumeric: true)) 
					+ (RankedBy_1 == null ? "" : ", @RankedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(RankedBy_1.ToString(), isNumeric: true)) 
					+ (RankedBy_2 == null ? "" : ", @RankedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(RankedBy_2.ToString(), isNumeric: true)) 
					+ (DateRanked_1 == null ? "" : ", @DateRanked_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRanked_1))) 
					+ (DateRanked_2 == null ? "" : ", @DateRanked_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRanked_2))) 
					+ (Notes_1 == null ? "" : ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1)) ;
        }		

        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            var parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                var part = parts[i].Trim();
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = part.Length == 0 ? part : "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }
    }
}
