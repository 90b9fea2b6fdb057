using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
    public partial class Births_Search
    {
        public string _ModelName
        {
            get
            {
                return "Births";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbBirths";
            }
        }

        #if REPEAT // built in Births_Search.Criteria.cs
        public string Search()
        {
            return "EXECUTE " + SysDataSP + @" @EnquiryType='BR'" + 
                 ",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + @"'" +
                 ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + 
         			(EntryID_1 == null ? "" : ",@EntryID1= " + Utils.valNull(EntryID_1.ToString(), true)) + 
        			(EntryID_2 == null ? "" : ",@EntryID2= " + Utils.valNull(EntryID_2.ToString(), true)) + 
         			(Hospital_1 == null ? "" : ",@Hospital1= " + Utils.valNull(Hospital_1.ToString(), true)) + 
        			(Hospital_2 == null ? "" : ",@Hospital2= " + Utils.valNull(Hospital_2.ToString(), true)) + 
         			(Baby_1 == null ? "" : ",@Baby1= " + Utils.valNull(Baby_1.ToString(), true)) + 
        			(Baby_2 == null ? "" : ",@Baby2= " + Utils.valNull(Baby_2.ToString(), true)) + 
         			(MethodOfBirthFK_1 == null ? "" : ",@MethodOfBirthFK1= " + Utils.valNull(MethodOfBirthFK_1.ToString(), true)) + 
        			(MethodOfBirthFK_2 == null ? "" : ",@MethodOfBirthFK2= " + Utils.valNull(MethodOfBirthFK_2.ToString(), true)) + 
         			(PrimaryDoctor_1 == null ? "" : ",@PrimaryDoctor1= " + Utils.valNull(PrimaryDoctor_1.ToString(), true)) + 
        			(PrimaryDoctor_2 == null ? "" : ",@PrimaryDoctor2= " + Utils.valNull(PrimaryDoctor_2.ToString(), true)) + 
                    (Notes_1 == null ? "" : ",@Notes1=" + Utils.valNull(Notes_1)) + 
         			(BillDetailsFK_1 == null ? "" : ",@BillDetailsFK1= " + Utils.valNull(BillDetailsFK_1.ToString(), true)) + 
        			(BillDetailsFK_2 == null ? "" : ",@BillDetailsFK2= " + Utils.valNull(BillDetailsFK_2.ToString(), true)) + 
         			(Applicant_1 == null ? "" : ",@Applicant1= " + Utils.valNull(Applicant_1.ToString(), true)) + 
        			(Applicant_2 == null ? "" : ",@Applicant2= " + Utils.valNull(Applicant_2.ToString(), true)) 
         			;
        }
        #endif
    }
}
