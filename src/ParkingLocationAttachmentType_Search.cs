/*
 * Holds search criteria for parking location attachment types and turns them into a text command
 * that runs a stored procedure with action 'SE'. Paired _1/_2 properties are the start and end of
 * each criterion, and only filled values become procedure parameters. SysDataSP must be set before
 * Search is called.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding leaves SysDataSP out, so posted form values never fill it and only code sets
    /// the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ParkingLocationAttachmentType_Search
    {
        //No table mapping: Use this for a model that has no database table mapping. Usefull for a Serch form and a load data form

        private string _SysDataSP = "";

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "ParkingLocationAttachmentTypeName")]
        public String ParkingLocationAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public Boolean? IsRequired_1 { get; set; }

        // Combined range

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "ParkingLocationAttachmentTypeName")]
        public String ParkingLocationAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public Boolean? IsRequired_2 { get; set; }



        //======= code to modify or check sys procedures

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return
                "EXEC dbo." + SysDataSP +
                " @Action = 'SE', @UserEntryID = " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")) +
                ", @SessionID = " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")))
                + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (ParkingLocationAttachmentTypeName_1 == null ? "" : ", @ParkingLocationAttachmentTypeName = " + ErpWeb.Services.MyCode.Utils.valNull(ParkingLocationAttachmentTypeName_1, false))
                + (!IsRequired_1.HasValue ? "" : ", @IsRequired = " + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true))
                ;
        }
    }
}
