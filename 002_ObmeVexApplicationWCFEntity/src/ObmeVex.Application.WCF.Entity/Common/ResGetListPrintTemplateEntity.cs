/*
 * One row of a print template list: ids, title, the template body as a JSON string, int flags and
 * sort code, and dates as strings.
 */
namespace ObmeVex.Application.WCF.Entity.Common
{
    public class ResGetListPrintTemplateEntity
    {
        public static ResGetListPrintTemplateEntity GetEntity()
        {
            return new ResGetListPrintTemplateEntity();
        }

        public string PrintId { get; set; }
        public string PrintType { get; set; }
        public string CustomerId { get; set; }
        public string ChannelId { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Stored as a string, so the template passes through this type unparsed.
        /// </summary>
        public string TemplateJson { get; set; }
        public int SysMark { get; set; }
        public int DeleteMark { get; set; }
        public int SortCode { get; set; }
        public string CreateDate { get; set; }
        public string ModifyDate{ get; set; }
    }
}
