using ErpWeb.Services.MyCode;
//------------------------------------------ using -----------------------------------------//
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Each field has a _1 (from) and _2 (to) property. All are nullable, so an empty field sets no
    /// bound.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class UnitsOfMeasure_Search
    {
        //----------------------------------- Properties & Foreign Key Values ---------------------------------//

        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;
            set;
        }

        /// <summary>
        /// On these int? properties the digits-only pattern also rejects negatives such as -5,
        /// because the sign is not a digit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1
        {
            get;
            set;
        }

        /// <summary>
        /// Free text, so there is no digits pattern, only a 150-character cap.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "UnitsOfMeasureName")]
        public string UnitsOfMeasureName_1
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "EquivParentQuantity")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EquivParentQuantity_1
        {
            get;
            set;
        }
        /// <summary>
        /// GenericCompare ties this end value to EntryID_1 with GreaterThanOrEqual, so a range like
        /// 10 to 5 fails validation. ParentFK and EquivParentQuantity use the same rule.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get;
            set;
        }

        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_2
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "UnitsOfMeasureName")]
        public string UnitsOfMeasureName_2
        {
            get;
            set;
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "EquivParentQuantity")]
        [GenericCompare(CompareToPropertyName = "EquivParentQuantity_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EquivParentQuantity_2
        {
            get;
            set;
        }


        /// <summary>
        /// Callers can replace the procedure name but cannot read it back. Only Search reads it,
        /// writing it into sysDataSp.
        /// </summary>
        public string SysDataSP { private get; set; } = "SaveOrGetUnitsOfMeasureSearchViewModel";

        //--------------------------------- Methods --------------------//
        #if REPEAT // built in UnitsOfMeasure.Search.cs
        public string Search()
        {
            // A null filter adds no key at all, so the request names only the bounds that were
            // set. Numeric values pass true to valNull and the name passes false.
            return "{ " +
                "\"type\": \"search\"" +
                ",\"sysDataSp\":\"" + SysDataSP + "\"" +
                ",\"PaginationInfo\":{\"IsPaged\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", \"Settings\" : { }, \"PageNo\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
+ ((EntryID_1 == null) ? "" : ", \"EntryID_1\":" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + ((EntryID_2 == null) ? "" : ", \"EntryID_2\":" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + ((ParentFK_1 == null) ? "" : ", \"ParentFK_1\":" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)) + ((ParentFK_2 == null) ? "" : ", \"ParentFK_2\":" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)) + ((UnitsOfMeasureName_1 == null) ? "" : ", \"UnitsOfMeasureName_1\":" + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureName_1, false)) + ((EquivParentQuantity_1 == null) ? "" : ", \"EquivParentQuantity_1\":" + ErpWeb.Services.MyCode.Utils.valNull(EquivParentQuantity_1.ToString(), true)) + ((EquivParentQuantity_2 == null) ? "" : ", \"EquivParentQuantity_2\":" + ErpWeb.Services.MyCode.Utils.valNull(EquivParentQuantity_2.ToString(), true)) + "}}";
        }
        #endif
    }
}
