using System;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Data = ErpWeb.Services;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class WsAccessAuthorizationToken_Search

    {
        public WsAccessAuthorizationToken_Search() { }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WsAccessApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsAccessApiFK_1 { get; set; }

        [Display(Name ="CustomerID")]
        [MaxLength(50)]
        public String CustomerID_1{ get; set; }

        [Display(Name ="UserName")]
        [MaxLength(150)]
        public String UserName_1{ get; set; }

        [Display(Name ="Password")]
        [MaxLength(50)]
        public String Password_1{ get; set; }

        [Display(Name ="AppId")]
        [MaxLength(150)]
        public String AppId_1{ get; set; }

        [Display(Name ="ResponseCode")]
        [MaxLength(50)]
        public String ResponseCode_1{ get; set; }

        [Display(Name ="ErrorMessage")]
        [MaxLength(250)]
        public String ErrorMessage_1{ get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WsAccessApiFK")]
        [GenericCompare(CompareToPropertyName = "WsAccessApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsAccessApiFK_2 { get; set; }

      [Display(Name ="CustomerID")]
        [MaxLength(50)]
        public String CustomerID_2{ get; set; }

        [Display(Name ="UserName")]
        [MaxLength(150)]
        public String UserName_2{ get; set; }

        [Display(Name ="Password")]
        [MaxLength(50)]
        public String Password_2{ get; set; }

        [Display(Name ="AppId")]
        [MaxLength(150)]
        public String AppId_2{ get; set; }

        [Display(Name ="ResponseCode")]
        [MaxLength(50)]
        public String ResponseCode_2{ get; set; }

        [Display(Name ="ErrorMessage")]
        [MaxLength(250)]
        public String ErrorMessage_2{ get; set; }

        private string _SysDataSP = "SysDataAccessShared_Read";
        #if REPEAT // built in WsAccessAuthorizationToken_.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
          return "Exec " + SysDataSP + " " +
          " @UserEntryID=" + GetSessionValue<int?>(Sessions.UserEntryID, null) +
          " ,@SessionID=" + GetSessionValue<Guid?>(Sessions.SessionID, null) +
(EntryID_1.HasValue ? ", @EntryID_1=" + valNull(EntryID_1.ToString(),true) : "" ) +
(EntryID_2.HasValue ? ", @EntryID_2=" + valNull(EntryID_2.ToString(),true) : "" ) +
(WsAccessApiFK_1.HasValue ? ", @WsAccessApiFK_1=" + valNull(WsAccessApiFK_1.ToString(),true) : "" ) +
(WsAccessApiFK_2.HasValue ? ", @WsAccessApiFK_2=" + valNull(WsAccessApiFK_2.ToString(),true) : "" ) +
((object) CustomerID_1 != null ? ", @CustomerID_1=" + valNull(CustomerID_1) : "" ) +
((object) UserName_1 != null ? ", @UserName_1=" + valNull(UserName_1) : "" ) +
((object) Password_1 != null ? ", @Password_1=" + valNull(Password_1) : "" ) +
((object) AppId_1 != null ? ", @AppId_1=" + valNull(AppId_1) : "" ) +
((object) ResponseCode_1 != null ? ", @ResponseCode_1=" + valNull(ResponseCode_1) : "" ) +
((object) ErrorMessage_1 != null ? ", @ErrorMessage_1=" + valNull(ErrorMessage_1) : "" ) +
"";
        }
    } //EoF Search class





}//eof WsAccessAuthorizationToken
