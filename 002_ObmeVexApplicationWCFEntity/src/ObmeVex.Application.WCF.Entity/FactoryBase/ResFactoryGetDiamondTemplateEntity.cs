/*
 * Holds a factory's diamond upload template mapping: the MapField rules, the TableName and the row
 * number at which diamond data starts.
 */
namespace ObmeVex.Application.WCF.Entity.FactoryBase
{
    //获取供应商端钻石上传模板的字段规则映射
    public class ResFactoryGetDiamondTemplateEntity
    {
        public static ResFactoryGetDiamondTemplateEntity GetEntity()    { return new ResFactoryGetDiamondTemplateEntity { }; }

        public string FactoryId{get;set;}
        public string MapField { get; set; }
        public int RowNums { get; set; }        //钻石从第几行开始写入数据
        public string TableName { get; set; }
    }
}
