/*
 * Supplies fixed metadata strings for the EmployeeEquipment model through read-only properties,
 * each returning the same constant on every read.
 */
using ErpWeb.Services.Models;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class EmployeeEquipment
    {
        public EmployeeEquipment()// Constructor
        {

        }

        public string _ModelName
        {
            get { return "EmployeeEquipment"; }
        }

        public string _TableName
        {
            get { return "tbEmployeeEquipment"; }
        }

        public string _SelectSQL
        {
            // Names a stored procedure rather than a table, unlike _TableName.
            get { return "sys2App.spEmployeeEquipment_s"; }
        }

    }

}
