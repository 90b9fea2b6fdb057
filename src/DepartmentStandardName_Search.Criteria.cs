using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    #region Search Fields Model

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DepartmentStandardName_Search
    {
        int? _EntryID_1 = null;
        string _StandardName_1 = null;

        int? _EntryID_2 = null;
        string _StandardName_2 = null;

        string _SysDataSP = "SearchSys_DepartmentStandardName";

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]

        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }


        [MaxLength(150)]

        [Display(Name = "StandardName")]

        public string StandardName_1 { get => _StandardName_1; set => _StandardName_1 = value; }
        [MaxLength(150)]

        [Display(Name = "StandardName")]

        public string StandardName_2 { get => _StandardName_2; set => _StandardName_2 = value; }

        /// <summary>
        /// The System Data StoredProcedure (CRUD GET _SysDataSP | INSERT _SysDataSP_Insert | UPDATE _SysDataSP_Update | DELETE _SysDataSP_Delete)
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }


        /// <summary>
        /// Search StoreProcedure to return Search using SqlQuery to be used with .ToListAsync() and return  List<> as in: var VarSqlQuery = await  this.SearchSqlQueryToListAsync();
        /// Note: ComboBox options should be retrieved using relation key for any data you retrieve from the related table and use it to select its _TextField from it's API call
        /// EX: to [Select Customer name and place it in a combobox in the order grid], you need to retrieve : order.CustomerFK and then retrieve the customer and use it's CustomerName
        /// </summary>
        public string Search()
        {
            return "Select * FROM [dbo].[" + (SysDataSP ?? "").Replace("]", "]]") + "] '"
                        + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))

                        + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), true)
                        + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), true)

                        + ", " + ErpWeb.Services.MyCode.Utils.valNull(StandardName_1, false)

                ;
        }
    }


    #endregion Search Fields Model
}
