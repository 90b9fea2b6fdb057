using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>The tables and columns the VehiclesInvolved CRUD (CRUD.VehiclesInvolved.cs) writes its commands with.</summary>
    public static class EntityData
    {
        public enum TableNames
        {
            VehiclesInvolved
        }

        public enum FieldNames
        {
            EntryID,
            CrimeReportingFK,
            VehicleFK,
            Notes,
            UpdatedBy,
            UpdatedOn,
            IsDeleted
        }

        /// <summary>The table of the model named like table: the name of its [Table] attribute (tbVehiclesInvolved), else the model's name.</summary>
        public static string TableName(TableNames table)
        {
            Type model = typeof(EntityData).Assembly.GetType(typeof(EntityData).Namespace + "." + table.ToString());
            TableAttribute attribute = model == null ? null : (TableAttribute)Attribute.GetCustomAttribute(model, typeof(TableAttribute));
            return attribute == null ? table.ToString() : attribute.Name;
        }

        /// <summary>The column named like field.</summary>
        public static string FieldName(FieldNames field)
        {
            return field.ToString();
        }
    }
}
