/*
 * Turns each row of a DataTable into an NqrIssued record and returns them as a list, or null when
 * no table is given.
 */
using System.Collections.Generic;
using System.Data;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        // The rows of a DataTable as NqrIssued (CRUD.NqrIssued.cs reads its list through Utils.GetDTAsync), column for column
        // as the reader form in DTO.WsSynenexCppMerchant-WsNqrAPI.cs.
        public static List<NqrIssued> NqrIssued(DataTable table)
        {
            // A null table gives null rather than an empty list, so callers must check for null
            // before looping over the result.
            if (table == null) return null;
            var alst = new List<NqrIssued>();
            // Rows are visited in table.Rows order, so the list keeps the table's order. Each
            // row["..."] lookup throws ArgumentException if the table has no column by that name,
            // so the source query must return every column named below.
            foreach (DataRow row in table.Rows)
            {
                // EntryID and the three required keys are passed 0 as their default, so a 0 there
                // may mean the cell held no value. The other keys use the Null readers.
                alst.Add(new NqrIssued()
                {
                    EntryID = Utils.GetDBInt32(row["EntryID"], 0),
                    NqrApplicationFK = Utils.GetDBInt32(row["NqrApplicationFK"], 0),
                    AddressLocationFK = Utils.GetDBInt32(row["AddressLocationFK"], 0),
                    NqrTypeFK = Utils.GetDBInt32(row["NqrTypeFK"], 0),
                    CustomerBankAccountFK = Utils.GetDBInt32Null(row["CustomerBankAccountFK"]),
                    SubMerchantName = Utils.GetDBString(row["SubMerchantName"]),
                    IndustryClassificationFK = Utils.GetDBInt32Null(row["IndustryClassificationFK"]),
                    EmailAddress = Utils.GetDBString(row["EmailAddress"]),
                    PhoneNumber = Utils.GetDBDecimalNull(row["PhoneNumber"], 0.0M),
                    FixedAmount = Utils.GetDBDecimalNull(row["FixedAmount"], 0.0M),
                    DateIssued = Utils.GetDBDateTimeNull(row["DateIssued"]),
                    MarketerFK = Utils.GetDBInt32Null(row["MarketerFK"]),
                    CreatedBy = Utils.GetDBInt32Null(row["CreatedBy"]),
                    CreatedOn = Utils.GetDBDateTimeNull(row["CreatedOn"]),
                    UpdatedBy = Utils.GetDBInt32Null(row["UpdatedBy"]),
                    UpdatedOn = Utils.GetDBDateTimeNull(row["UpdatedOn"]),
                    IsDeleted = Utils.GetDBBool(row["IsDeleted"], false),
                    SysRowVersion = Utils.GetDBInt64(row["SysRowVersion"], 0),
                    SysRef = Utils.GetDBString(row["SysRef"]),
                    CustomerAccountNumber = Utils.GetDBString(row["CustomerAccountNumber"]),
                    BankNameFK = Utils.GetDBInt32Null(row["BankNameFK"])
                });
            }
            // A table with zero rows reaches this point with an empty list.
            return alst;
        }
    }
}
