/*
 * Workflow script hook run for a PlotCoordinates record and its CRUD action; it performs no work.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
		public static async Task ExecuteWorkflowScripts(PlotCoordinates EntryRecord, Utils.CrudAction CrudAction)
		{
		}
	}
}
