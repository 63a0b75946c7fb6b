/*
 * Names two chart kinds as enum values, both three-dimensional.
 */
namespace PritaBex
{
    public enum ChartTypes
    {
        /// <summary>
        /// Listed first, so it is the default, zero value.
        /// </summary>
        xl3DColumn,
        xl3DPie
    };
}
