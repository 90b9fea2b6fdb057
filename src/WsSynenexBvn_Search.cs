using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsSynenexBvn_Search
    {
        // ## Search

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "WsNibssppApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsNibssppApiFK_1 { get; set; }


        [Display(Name = "ClientId")]
        [MaxLength(50)]
        public string ClientId_1 { get; set; }

        [Display(Name = "Bvn")]
        [MaxLength(50)]
        public string Bvn_1 { get; set; }

        [Display(Name = "Surname")]
        [MaxLength(150)]
        public string Surname_1 { get; set; }

        [Display(Name = "Firstname")]
        [MaxLength(150)]
        public string Firstname_1 { get; set; }

        [Display(Name = "Othernames")]
        [MaxLength(150)]
        public string Othernames_1 { get; set; }

        [Display(Name = "Phonenumber")]
        [MaxLength(150)]
        public string Phonenumber_1 { get; set; }

        [Display(Name = "Birthdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Birthdate_1 { get; set; }

        [Display(Name = "Sex")]
        [MaxLength(1)]
        public string Sex_1 { get; set; }

        [Display(Name = "HomeAddress")]
        [MaxLength(250)]
        public string HomeAddress_1 { get; set; }

        [Display(Name = "Status")]
        [MaxLength(50)]
        public string Status_1 { get; set; }

        [Display(Name = "Reason")]
        [MaxLength(150)]
        public string Reason_1 { get; set; }


        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }



        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "WsNibssppApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsNibssppApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsNibssppApiFK_2 { get; set; }


        [Display(Name = "ClientId")]
        [MaxLength(50)]
        public string ClientId_2 { get; set; }

        [Display(Name = "Bvn")]
        [MaxLength(50)]
        public string Bvn_2 { get; set; }

        [Display(Name = "Surname")]
        [MaxLength(150)]
        public string Surname_2 { get; set; }

        [Display(Name = "Firstname")]
        [MaxLength(150)]
        public string Firstname_2 { get; set; }

        [Display(Name = "Othernames")]
        [MaxLength(150)]
        public string Othernames_2 { get; set; }

        [Display(Name = "Phonenumber")]
        [MaxLength(150)]
        public string Phonenumber_2 { get; set; }

        [Display(Name = "Birthdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Birthdate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? Birthdate_2 { get; set; }

        [Display(Name = "Sex")]
        [MaxLength(1)]
        public string Sex_2 { get; set; }

        [Display(Name = "HomeAddress")]
        [MaxLength(250)]
        public string HomeAddress_2 { get; set; }

        [Display(Name = "Status")]
        [MaxLength(50)]
        public string Status_2 { get; set; }

        [Display(Name = "Reason")]
        [MaxLength(150)]
        public string Reason_2 { get; set; }


        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoncorporateFK_2 { get; set; }



        #if REPEAT // built in WsSynenexBvn.cs
        string _sysDataSP = "WsSynenexBvn_Search";
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        // ## Search
        #if REPEAT // built in WsSynenexBvn.cs
        public string Search()
        {
            return
                SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ((EntryID_1.HasValue == false) ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                ((EntryID_2.HasValue == false) ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                ((WsNibssppApiFK_1.HasValue == false) ? "" : ", @WsNibssppApiFK_1=" + Utils.valNull(WsNibssppApiFK_1.ToString(), true)) +
                ((WsNibssppApiFK_2.HasValue == false) ? "" : ", @WsNibssppApiFK_2=" + Utils.valNull(WsNibssppApiFK_2.ToString(), true)) +
                ((ClientId_1 == null) ? "" : ", @ClientId_1=" + Utils.valNull(ClientId_1)) +
                ((Bvn_1 == null) ? "" : ", @Bvn_1=" + Utils.valNull(Bvn_1)) +
                ((Surname_1 == null) ? "" : ", @Surname_1=" + Utils.valNull(Surname_1)) +
                ((Firstname_1 == null) ? "" : ", @Firstname_1=" + Utils.valNull(Firstname_1)) +
                ((Othernames_1 == null) ? "" : ", @Othernames_1=" + Utils.valNull(Othernames_1)) +
                ((Phonenumber_1 == null) ? "" : ", @Phonenumber_1=" + Utils.valNull(Phonenumber_1)) +
                ((Birthdate_1.HasValue == false) ? "" : ", @Birthdate_1=" + Utils.valNull(Utils.ToDateString(Birthdate_1))) +
                ((Birthdate_2.HasValue == false) ? "" : ", @Birthdate_2=" + Utils.valNull(Utils.ToDateString(Birthdate_2))) +
                ((Sex_1 == null) ? "" : ", @Sex_1=" + Utils.valNull(Sex_1)) +
                ((HomeAddress_1 == null) ? "" : ", @HomeAddress_1=" + Utils.valNull(HomeAddress_1)) +
                ((Status_1 == null) ? "" : ", @Status_1=" + Utils.valNull(Status_1)) +
                ((Reason_1 == null) ? "" : ", @Reason_1=" + Utils.valNull(Reason_1)) +
                ((NoncorporateFK_1.HasValue == false) ? "" : ", @NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                ((NoncorporateFK_2.HasValue == false) ? "" : ", @NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true));
        }
        #endif
    }
}
