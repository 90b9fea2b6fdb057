using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BusinessLogic
	{
	}
}
