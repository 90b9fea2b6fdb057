using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class TaxCodePayer_Search
    {
        public TaxCodePayer_Search()
        {

        }

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public string SysDataSP { private get; set; } = "[sds_o_Sys_Data_R_104]";
        public string Search()
        {
            string search_str = "";

            search_str = "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + (PayerFK_1.HasValue ? ", @PayerFK_1 = " + Utils.valNull(PayerFK_1.ToString(), true) : "") + (PayerFK_2.HasValue ? ", @PayerFK_2 = " + Utils.valNull(PayerFK_2.ToString(), true) : "") + (TaxTransTypeFK_1.HasValue ? ", @TaxTransTypeFK_1 = " + Utils.valNull(TaxTransTypeFK_1.ToString(), true) : "") + (TaxTransTypeFK_2.HasValue ? ", @TaxTransTypeFK_2 = " + Utils.valNull(TaxTransTypeFK_2.ToString(), true) : "") + (TaxCode_1 != null ? ", @TaxCode_1 = " + Utils.valNull(TaxCode_1, false) : "") + (ReviewedBy_1.HasValue ? ", @ReviewedBy_1 = " + Utils.valNull(ReviewedBy_1.ToString(), true) : "") + (ReviewedBy_2.HasValue ? ", @ReviewedBy_2 = " + Utils.valNull(ReviewedBy_2.ToString(), true) : "") + (ReviewedOn_1.HasValue ? ", @ReviewedOn_1 = " + Utils.valNull(Utils.ToDateString(ReviewedOn_1)) : "") + (ReviewedOn_2.HasValue ? ", @ReviewedOn_2 = " + Utils.valNull(Utils.ToDateString(ReviewedOn_2)) : "") + (ApprovedBy_1.HasValue ? ", @ApprovedBy_1 = " + Utils.valNull(ApprovedBy_1.ToString(), true) : "") + (ApprovedBy_2.HasValue ? ", @ApprovedBy_2 = " + Utils.valNull(ApprovedBy_2.ToString(), true) : "") + (ApprovedOn_1.HasValue ? ", @ApprovedOn_1 = " + Utils.valNull(Utils.ToDateString(ApprovedOn_1)) : "") + (ApprovedOn_2.HasValue ? ", @ApprovedOn_2 = " + Utils.valNull(Utils.ToDateString(ApprovedOn_2)) : "");

            return search_str;

        }
        #endif
        // ### Advanced Search Properties and Methods START ###

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public int? PayerFK_1 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public int? PayerFK_2 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public int? TaxTransTypeFK_1 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public int? TaxTransTypeFK_2 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public string TaxCode_1 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public string TaxCode_2 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public int? ReviewedBy_1 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public int? ReviewedBy_2 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public DateTime? ReviewedOn_1 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public DateTime? ReviewedOn_2 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public int? ApprovedBy_1 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public int? ApprovedBy_2 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public DateTime? ApprovedOn_1 { get; set; }
        #endif

        #if REPEAT // built in TaxCodePayer_Search-TaxTransType.cs
        public DateTime? ApprovedOn_2 { get; set; }
        #endif

        // ### Advanced Search Properties and Methods END ###

    }
}
