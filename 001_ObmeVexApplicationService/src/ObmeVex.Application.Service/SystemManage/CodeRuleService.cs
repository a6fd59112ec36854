/*
 * Issues sequential bill numbers per module. One upsert raises the module's seed in Base_CodeRule,
 * or creates the row at 1. A read on the same repository fetches the seed, and the result is the
 * prefix plus the seed padded to six digits.
 */
using ObmeVex.Application.IService.SystemManage;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using System;

namespace ObmeVex.Application.Service.SystemManage
{
    /// <summary>
    /// 单据编码规则：流水号存于 Base_CodeRule，每个功能模块一行
    /// </summary>
    public class CodeRuleService : ICodeRuleService
    {
        public string SetBillCode(string userId, string moduleId, string enCode = "")
        {
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            try
            {
                // A null moduleId becomes an empty string, so all such calls share one counter
                // row.
                var module = DbParameters.CreateDbParameter("@ModuleId", moduleId ?? "");
                // The first call for a module inserts SeedValue 1 and later calls add 1. This
                // MySQL syntax depends on a unique key covering ModuleId.
                db.ExecuteBySql("insert into Base_CodeRule(ModuleId, SeedValue, ModifyUserId, ModifyDate) values (@ModuleId, 1, @UserId, now()) on duplicate key update SeedValue = SeedValue + 1, ModifyUserId = @UserId, ModifyDate = now()",
                    module, DbParameters.CreateDbParameter("@UserId", userId));
                int seed = Convert.ToInt32(db.FindObject("select SeedValue from Base_CodeRule where ModuleId = @ModuleId", module));
                db.Commit();
                // For example, enCode "SO" with seed 42 gives "SO000042". PadLeft only pads, so a
                // seed above 999999 gives more than six digits.
                return (enCode ?? "") + seed.ToString().PadLeft(6, '0');
            }
            catch (Exception)
            {
                db.Rollback();
                throw;
            }
        }
    }
}
