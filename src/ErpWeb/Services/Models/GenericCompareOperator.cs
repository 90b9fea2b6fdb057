/*
 * Lets any file in the project name the enum as GenericCompareOperator without the Common prefix.
 */
global using GenericCompareOperator = ErpWeb.Services.Models.Common.GenericCompareOperator;

namespace ErpWeb.Services.Models
{
    public static partial class Common
    {

        public enum GenericCompareOperator
        {
            GreaterThan,
            GreaterThanOrEqual,
            LessThan,
            LessThanOrEqual
        }
    }
}
