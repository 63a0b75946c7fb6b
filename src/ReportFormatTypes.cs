/*
 * Lists three report output formats as enum values.
 */
namespace PritaBex
{
    public enum ReportFormatTypes
    {
        /// <summary>
        /// Listed first, so it is the default, zero value.
        /// </summary>
        MSExcel,
        HTML,
        PDF
    };
}
