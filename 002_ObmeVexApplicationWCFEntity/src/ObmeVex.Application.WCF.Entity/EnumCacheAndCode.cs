/*
 * Declares two enums. EnumCache has 17 members that take implicit values 0 to 16, so inserting a
 * member mid-list renumbers every member after it. Code members carry explicit values matching
 * their names' digits, for example c1101 = 1101.
 */
namespace ObmeVex.Application.WCF.Entity
{
    public enum EnumCache
    {
        ZBSMonth,
        ZBSWeek,
        ZBSDay,
        ZBSHour,
        ZBSLevel1,
        ZBSLevel2,
        Client,
        Factory,
        Purchase,
        Login,
        ProductSearch,
        Product,
        Order,
        Report,
        Activity,
        Block,
        Express
    }

    public enum Code
    {
        c0 = 0,
        c1 = 1,
        c1001 = 1001,
        c1002 = 1002,
        c1003 = 1003,
        c1004 = 1004,
        c1005 = 1005,
        c1101 = 1101,
        c1102 = 1102,
        c1111 = 1111,
        c1112 = 1112,
        c1121 = 1121,
        c1122 = 1122,
        c1123 = 1123,
        c1131 = 1131,
        c2101 = 2101,
        c2111 = 2111
    }
}
