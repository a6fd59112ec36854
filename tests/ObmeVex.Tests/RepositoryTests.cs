/*
 * Tests the data repository directly, below the services. One test checks that an open transaction
 * sees its own writes and that rolling back discards them. The other checks how hand-written SQL
 * maps onto a plain row class and how a paged raw query fills in its Pagination. Rows are scoped
 * by fresh GUIDs so that reruns against the same database do not collide.
 */
using ObmeVex.Application.Entity.ProductManage;
using ObmeVex.Data;
using ObmeVex.Data.Repository;
using ObmeVex.Util.WebControl;
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class RepositoryTests
    {
        /// <summary>
        /// Not a table entity: it only receives the aliased columns of the aggregate query, matched
        /// by property name.
        /// </summary>
        public class CountRow
        {
            public int Nums { get; set; }
            public decimal Total { get; set; }
            public string TagName { get; set; }
        }

        [Fact]
        public void RolledBackTransactionLeavesNothing()
        {
            var tag = new TagEntity { TagName = "回滚" };
            tag.Create();
            IRepository db = new RepositoryFactory().BaseRepository().BeginTrans();
            db.Insert(tag);
            // This write happens inside the same transaction, so the read-back below must see the
            // uncommitted value.
            db.ExecuteBySql("update Product_Tag set SortCode=9 where TagId=@TagId", DbParameters.CreateDbParameter("@TagId", tag.TagId));
            Assert.Equal(9, db.FindEntity<TagEntity>(t => t.TagId == tag.TagId).SortCode);
            db.Rollback();
            // A second Rollback on the ended transaction must not throw, or the test fails here.
            db.Rollback();
            // A new repository reads outside the ended transaction, so a null result shows that
            // neither the insert nor the update was kept.
            Assert.Null(new RepositoryFactory<TagEntity>().BaseRepository().FindEntity(tag.TagId));
        }

        [Fact]
        public void RawSqlMapsAggregatesAndAnyDbParameter()
        {
            string factoryId = Guid.NewGuid().ToString();
            var repository = new RepositoryFactory<TagEntity>().BaseRepository();
            foreach (int sort in new[] { 1, 2, 4 })
            {
                var tag = new TagEntity { FactoryId = factoryId, TagName = "t" + sort, SortCode = sort };
                tag.Create();
                repository.Insert(tag);
            }
            // Sort codes 1, 2 and 4 give a count of 3 and a sum of 7. TagName and tagname alias
            // the min "t1" and the max "t4" onto one property, and the expected "t1" shows that
            // the first of the case-insensitively equal columns is the one mapped.
            var row = new RepositoryFactory<CountRow>().BaseRepository().FindList(
                "select count(*) as Nums, sum(SortCode) as Total, min(TagName) as TagName, max(TagName) as tagname from Product_Tag where FactoryId=@FactoryId",
                new DbParameter[] { new SqlParameter("@FactoryId", factoryId) }).Single();
            Assert.Equal(3, row.Nums);
            Assert.Equal(7m, row.Total);
            Assert.Equal("t1", row.TagName);

            // Sorting the three rows by SortCode desc puts 4 and 2 on page one and 1 alone on page
            // two, so records becomes 3 and total becomes 2.
            var pagination = new Pagination { page = 2, rows = 2, sidx = "SortCode", sord = "desc" };
            var page = repository.FindList("select * from Product_Tag where FactoryId=@FactoryId",
                new[] { DbParameters.CreateDbParameter("@FactoryId", factoryId) }, pagination).ToList();
            Assert.Equal(3, pagination.records);
            Assert.Equal(2, pagination.total);
            Assert.Equal(1, page.Single().SortCode);
        }
    }
}
