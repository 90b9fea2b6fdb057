using System;
using System.Collections.Generic;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The errors found on a record while it is checked before it is posted (BusinessLogic.PaymentGatewayRole.cs,
    /// BusinessLogic.WsSynenexAccountBalanceTrans.cs: Validator.AddError, then cc.ObjectContext.BlockProcessIfErrors(table),
    /// which stops the hook when the record's table has errors).
    /// </summary>
    public class CrudObjectContext
    {
        private readonly List<string> errors = new List<string>();

        internal void AddError(string error)
        {
            errors.Add(error);
        }

        public bool BlockProcessIfErrors(string table)
        {
            return errors.Count > 0;
        }
    }

    /// <summary>Records a check's error on the record checked (see CrudObjectContext).</summary>
    public static class Validator
    {
        public static void AddError(PaymentGatewayRole record, Enum error)
        {
            record.ObjectContext.AddError(error.ToString());
        }
    }
}
