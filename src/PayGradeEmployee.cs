namespace ErpWeb.Services.Models
{

    using System;
    using System.Collections.Generic;
    using ErpWeb.Services.MyCode;
    using System.Linq;

    [System.ComponentModel.DataAnnotations.Schema.Table("tbPayGradeEmployee", Schema = "dbo")]
    public partial class PayGradeEmployee
    {
        private static string _DboSchema = @"dbo";

        #if REPEAT // built in PayGradeEmployee.Mapped.cs
        public int EntryID { get; set; }
        public int EmployeeFK { get; set; }
        public int PayGradeFK { get; set; }
        public string GradeLevel { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        #endif
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #if REPEAT // built in PayGradeEmployee.Mapped.cs
        public int? PayItemFK { get; set; }
        public int? EmployeePromotionsFK { get; set; }
        #endif

        public string _ModelName { get { return "PayGradeEmployee"; } }
        public string _TableName { get { return "tbPayGradeEmployee"; } }

        public string _SelectSQL
        {
            get
            {
                return @"select PayGradeEmployee.*,

Employee.[_Name] as [EmployeeEmployeeFK_Name],
PayGrade.[_Name] as [PayGradePayGradeFK_Name],
1
from PayGradeEmployee
left outer join Employee on Employee.EntryID = PayGradeEmployee.EmployeeFK
left outer join PayGrade on PayGrade.EntryID = PayGradeEmployee.PayGradeFK";
            }
        }



        public override string ToString() { return ToStringUrlParameters().Replace("?&", "?").Replace("&&", "&").Replace("&", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?&", "?").Replace("&&", "&").Replace("&$", "$").Replace("FK", "FK_ID").Replace("=", ":"); }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
"?" +
(EntryID < 1 ? "EntryID=0&" : "EntryID=" + this.EntryID + "&") +
(EmployeeFK < 1 ? "" : !withParents ? "EmployeeFK=" + this.EmployeeFK + "&" : "EmployeeEmployeeFK=" + this.EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&") +
(PayGradeFK < 1 ? "" : !withParents ? "PayGradeFK=" + this.PayGradeFK + "&" : "PayGradePayGradeFK=" + this.PayGradePayGradeFK.ToStringUrlParameters(withParents) + "&") +
(string.IsNullOrEmpty(this.GradeLevel) ? "" : "GradeLevel=" + this.GradeLevel + "&") +
"StartDate=" + this.StartDate + "&" +
(!this.EndDate.HasValue ? "" : "EndDate=" + this.EndDate + "&") +
(!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy + "&") +
(!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn + "&") +
(!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy + "&") +
(!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn + "&") +
"IsDeleted=" + this.IsDeleted + "&" +
"SysRowVersion=" + this.SysRowVersion + "&" +
(string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
(!this.PayItemFK.HasValue ? "" : !withParents ? "PayItemFK=" + this.PayItemFK + "&" : "PayItemPayItemFK=" + this.PayItemPayItemFK.ToStringUrlParameters(withParents) + "&") +
(!this.EmployeePromotionsFK.HasValue ? "" : !withParents ? "EmployeePromotionsFK=" + this.EmployeePromotionsFK + "&" : "EmployeePromotionsEmployeePromotionsFK=" + this.EmployeePromotionsEmployeePromotionsFK.ToStringUrlParameters(withParents) + "&") +
"FormView=1";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace(@"FormView=1", "").Replace(@"&", "");;
        }

        // begin ModelBase FK Children definition 

        // ICollection Navigation Property PayHistory
        public virtual async System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PayHistory>> PayHistoryPayGradeEmployeeFKs(string sqlFilter = "")
        {
             return await DTO.PayHistory(
@"select *
from PayHistory 
where PayGradeEmployeeFK = " + this.EntryID + sqlFilter
 );
        }
        // end ModelBase FK Children definition 



        // begin ModelBase FK Parents definition 
        private Employee _EmployeeEmployeeFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EmployeeFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("PayGradeEmployeeEmployeeFKs")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                if (this.EmployeeFK >= 1)
                {
                    // Cache the backing field of the property, so the second use do not go to the Database but is quicker.
                    return _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.EmployeeFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }

        private PayGrade _PayGradePayGradeFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("PayGradeFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("PayGradeEmployeePayGradeFKs")]
        public virtual PayGrade PayGradePayGradeFK
        {
            get
            {
                if (this.PayGradeFK >= 1)
                {
                    // Cache the backing field of the property, so the second use do not go to the Database but is quicker.
                    return _PayGradePayGradeFK ?? (_PayGradePayGradeFK = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE EntryID=" + this.PayGradeFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }

        private PayItem _PayItemPayItemFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("PayItemFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("PayGradeEmployeePayItemFKs")]
        public virtual PayItem PayItemPayItemFK
        {
            get
            {
                if (this.PayItemFK.HasValue)
                {
                    // Cache the backing field of the property, so the second use do not go to the Database but is quicker.
                    return _PayItemPayItemFK ?? (_PayItemPayItemFK = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID=" + this.PayItemFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }

        private EmployeePromotions _EmployeePromotionsEmployeePromotionsFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EmployeePromotionsFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("PayGradeEmployeeEmployeePromotionsFKs")]
        public virtual EmployeePromotions EmployeePromotionsEmployeePromotionsFK
        {
            get
            {
                if (this.EmployeePromotionsFK.HasValue)
                {
                    // Cache the backing field of the property, so the second use do not go to the Database but is quicker.
                    return _EmployeePromotionsEmployeePromotionsFK ?? (_EmployeePromotionsEmployeePromotionsFK = DTO.EmployeePromotions_X("SELECT * FROM tbEmployeePromotions WHERE EntryID=" + this.EmployeePromotionsFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        // end ModelBase FK Parents definition 



        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + "PayGradeEmployee_ALL @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@search=" + Utils.valNull(search) +
                ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + "PayGradeEmployee_ALL @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@search=" + Utils.valNull(search) + ",@First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + "PayGradeEmployee_ALL @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@search=" + Utils.valNull(search) + ",@Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + "PayGradeEmployee_ALL @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@search=" + Utils.valNull(search) + ",@Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + "PayGradeEmployee_ALL @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@search=" + Utils.valNull(search) + ",@Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    public partial class PayGradeEmployee_Search
    {
        #if REPEAT // built in PayGradeEmployee.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? PayGradeFK_1 { get; set; }
        public int? PayGradeFK_2 { get; set; }
        public string GradeLevel_1 { get; set; }
        public string GradeLevel_2 { get; set; }
        public DateTime?     StartDate_1 { get; set; }
        public DateTime?     StartDate_2 { get; set; }
        public DateTime?     EndDate_1 { get; set; }
        public DateTime?     EndDate_2 { get; set; }
        public int? PayItemFK_1 { get; set; }
        public int? PayItemFK_2 { get; set; }
        public int? EmployeePromotionsFK_1 { get; set; }
        public int? EmployeePromotionsFK_2 { get; set; }
        #endif
        private string _DboSchema = @"dbo";
        #if REPEAT // built in PayGradeEmployee.Mapped.cs
        public string Search()
        {
            return
"exec " + SysDataSP + "PayGradeEmployee_ALL @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
(!EmployeeFK_1.HasValue ? "" : ",@EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true)) +
(!EmployeeFK_2.HasValue ? "" : ",@EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true)) +
(!PayGradeFK_1.HasValue ? "" : ",@PayGradeFK_1=" + Utils.valNull(PayGradeFK_1.ToString(), true)) +
(!PayGradeFK_2.HasValue ? "" : ",@PayGradeFK_2=" + Utils.valNull(PayGradeFK_2.ToString(), true)) +
(GradeLevel_1 == null ? "" : ",@GradeLevel_1=" + Utils.valNull(GradeLevel_1, false)) +
(!StartDate_1.HasValue ? "" : ",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) +
(!StartDate_2.HasValue ? "" : ",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) +
(!EndDate_1.HasValue ? "" : ",@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1))) +
(!EndDate_2.HasValue ? "" : ",@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2))) +
(!PayItemFK_1.HasValue ? "" : ",@PayItemFK_1=" + Utils.valNull(PayItemFK_1.ToString(), true)) +
(!PayItemFK_2.HasValue ? "" : ",@PayItemFK_2=" + Utils.valNull(PayItemFK_2.ToString(), true)) +
(!EmployeePromotionsFK_1.HasValue ? "" : ",@EmployeePromotionsFK_1=" + Utils.valNull(EmployeePromotionsFK_1.ToString(), true)) +
(!EmployeePromotionsFK_2.HasValue ? "" : ",@EmployeePromotionsFK_2=" + Utils.valNull(EmployeePromotionsFK_2.ToString(), true));
        }
        #endif
    }


}
