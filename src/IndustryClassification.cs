using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Microsoft.CSharp.RuntimeBinder;


namespace ErpWeb.Services.Models
{
//========================================================================
    // IndustryClassification: table="dbo.tbIndustryClassification" primary_key="EntryID" caption="IndustryClassification"
    //========================================================================
    [Table("tbIndustryClassification", Schema = "dbo")]
    public partial class IndustryClassification
    {
        static string sqlCSELECT = @"SELECT * FROM dbo.tbIndustryClassification";

        public string _ModelName
        {
            get { return "IndustryClassification"; }
        }

        public string _TableName
        {
            get { return "dbo.tbIndustryClassification"; }
        }

        public string _SelectSQL
        {
            get { return @"SELECT * FROM dbo.tbIndustryClassification"; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters(withParents:false).Replace("=", ":").Replace("&", ",").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",").Replace("?", "").Replace("False", "false").Replace("True", "true").Replace("NULL", "null");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "") // primary_key
                 + (!ParentFK.HasValue ? "" : withParents ? "ParentFK=" + IndustryClassificationParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + ParentFK.ToString() + "&")
                 + (String.IsNullOrEmpty(IndustryName) ? "" : "IndustryName=" + IndustryName + "&")
                 + (String.IsNullOrEmpty(SicCode) ? "" : "SicCode=" + SicCode + "&")
                 + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                 + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                 + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                 + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                 + "IsDeleted=" + IsDeleted.ToString() + "&"
                 + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                 + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                 ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&", "");
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private int _EntryID;  // int (primary key)

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private int? _ParentFK;  // int

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private string _IndustryName;  // nvarchar

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private string _SicCode;  // nvarchar

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private int? _CreatedBy;  // int

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private DateTime? _CreatedOn;  // datetime

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private int? _UpdatedBy;  // int

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private DateTime? _UpdatedOn;  // datetime

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private bool _IsDeleted;  // bit

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private long _SysRowVersion;  // timestamp

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private string _SysRef;  // nvarchar

        private IndustryClassification _IndustryClassificationParentFK;

        [InverseProperty("IndustryClassificationParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual IndustryClassification IndustryClassificationParentFK
        {
            get   // parent_to_child
            {
                if (ParentFK.HasValue)
                    return _IndustryClassificationParentFK ?? (_IndustryClassificationParentFK = DTO.IndustryClassification_X("SELECT * FROM tbIndustryClassification WHERE EntryID=" + ParentFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }

        //============================================= AllRows
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT " + SysDataSP + ".tbIndustryClassification_X" + "('', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ",  " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        /* RowsFirstLastPreNext */
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT " + SysDataSP + ".tbIndustryClassification_X" + "('', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", null, null, tbMainMenuItem_fFOUND_SET(@RowFIRST_ID, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "))";
        }
        public static string RowLast(int id, string search = "")
        {
            return "SELECT " + SysDataSP + ".tbIndustryClassification_X" + "('', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", null, null, tbMainMenuItem_fFOUND_SET(@RowLAST_ID, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "))";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT " + SysDataSP + ".tbIndustryClassification_X" + "('', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", null, null, tbMainMenuItem_fFOUND_SET(@RowPREVIOUS_ID, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "))";
        }
        public static string RowNext(int id, string search = "")
        {
            return "SELECT " + SysDataSP + ".tbIndustryClassification_X" + "('', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", null, null, tbMainMenuItem_fFOUND_SET(@RowNEXT_ID, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "))";
        }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string IndustryName { get { return _IndustryName; } set { _IndustryName = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        public string SicCode { get { return _SicCode; } set { _SicCode = value; } }
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    public partial class IndustryClassification_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private string _IndustryName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private string _SicCode_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private int? _ParentFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private int? _ParentFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private string _IndustryName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] //https://is.gd/hLL2Ql doesn't appear in debugger as children
        private string _SicCode_2;

        private string sqlCSELECT = @"SELECT * FROM dbo.tbIndustryClassification";
        #if REPEAT // built in IndustryClassification_Search.cs
        public IndustryClassification_Search()
        {
        }
        #endif

        #if REPEAT // built in IndustryClassification_Search.cs
        public string Search()
        {
            return "SELECT " + SysDataSP + ".tbIndustryClassification_X" + "('', " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (EntryID_1.HasValue ? " AND EntryID >=" + Utils.valNull(EntryID_1.ToString(), isReal: true) : "") + (EntryID_2.HasValue ? " AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), isReal: true) : "") + (ParentFK_1.HasValue ? " AND ParentFK >=" + Utils.valNull(ParentFK_1.ToString(), isReal: true) : "") + (ParentFK_2.HasValue ? " AND ParentFK <= " + Utils.valNull(ParentFK_2.ToString(), isReal: true) : "") + (IndustryName_1 == null ? "" : " AND IndustryName LIKE " + Utils.valNull(IndustryName_1, isReal: false)) + (SicCode_1 == null ? "" : " AND SicCode LIKE " + Utils.valNull(SicCode_1, isReal: false));
        }
        #endif
    }
}
