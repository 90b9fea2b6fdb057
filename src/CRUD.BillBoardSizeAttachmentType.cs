/*
 * Three overloads build a list of BillBoardSizeAttachmentType from one text. That text comes from
 * ALL(SortField, Offset, NextRows) and may have a condition appended. Each awaits Utils.V on the
 * text and passes the result to DTO.BillBoardSizeAttachmentType.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

#endregion

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region BillBoardSizeAttachmentType

        #region Get List

        // GetList Async Method
        public static async System.Threading.Tasks.Task<List<BillBoardSizeAttachmentType>> BillBoardSizeAttachmentType(string SortField, int Offset, int NextRows)
        {
            // No condition is added, so the text from ALL is used exactly as returned.
            var lstResult = DTO.BillBoardSizeAttachmentType(await Utils.V(ErpWeb.Services.Models.BillBoardSizeAttachmentType.ALL(SortField, Offset, NextRows)));
            return lstResult;
        }

        #endregion


        #region Get by Field

        // Get by Field Async Method
        public static async System.Threading.Tasks.Task<List<BillBoardSizeAttachmentType>> BillBoardSizeAttachmentType(string SortField, string FieldName, int FieldValue, int Offset, int NextRows)
        {
            // FieldName is joined into the text, so IsColumnName must accept it first. With "Id"
            // and 5, the text gains " WHERE Id = 5". The invariant culture keeps the number's
            // digits and sign the same in every locale.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var lstResult = DTO.BillBoardSizeAttachmentType(await Utils.V(ErpWeb.Services.Models.BillBoardSizeAttachmentType.ALL(SortField, Offset, NextRows) + " WHERE " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
            return lstResult;
        }

        #endregion


        
        #region Get By Where

        // Get By ... Async Method
        public static async System.Threading.Tasks.Task<List<BillBoardSizeAttachmentType>> BillBoardSizeAttachmentType(string SortField, int Offset, int NextRows, string WhereClause)
        {
            // WhereClause is appended verbatim, with no " WHERE " or space added. A clause that
            // IsFilterCondition rejects throws a plain Exception.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            var lstResult = DTO.BillBoardSizeAttachmentType(await Utils.V(ErpWeb.Services.Models.BillBoardSizeAttachmentType.ALL(SortField, Offset, NextRows) + WhereClause));
            return lstResult;
        }

        #endregion

        #endregion

    }


}
