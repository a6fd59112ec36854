/*
 * Tests the factory login accounts in UserContactService and the named groups in
 * UserFastLoginService, whose members can switch between one another's accounts. Covered here:
 * listing and search with passwords left out, password checks, edits, disabling, soft deletion,
 * and the full life of a group. The Login helper creates each account through SaveForm with a user
 * name built from a fresh id, so tests do not collide on the user-name uniqueness check. Group
 * names also carry a fresh id fragment, because ValidateUserName looks across all groups.
 */
using ObmeVex.Application.Entity.FactoryManage;
using ObmeVex.Application.Service.FactoryManage;
using ObmeVex.Application.WCF.Entity;
using ObmeVex.Util;
using ObmeVex.Util.WebControl;
using System.Linq;
using Xunit;

namespace ObmeVex.Tests
{
    public class FactoryLoginTests
    {
        private readonly UserContactService contactService = new UserContactService();
        private readonly UserFastLoginService fastLoginService = new UserFastLoginService();

        /// <summary>
        /// SaveForm with an empty key creates the account and fills UserContactId on the passed
        /// entity, which callers then read.
        /// </summary>
        private UserContactEntity Login(string factoryId, string contact = "张工", string password = "pw")
        {
            var user = new UserContactEntity { FactoryId = factoryId, UserName = "u" + Seed.Id().Substring(0, 8), Contact = contact, UserPassword = password };
            contactService.SaveForm("", user);
            return user;
        }

        [Fact]
        public void LoginsAreListedWithoutPasswordsAndSearched()
        {
            ManufacturersEntity factory = Seed.Factory("搜索厂" + Seed.Id().Substring(0, 6));
            UserContactEntity a = Login(factory.FactoryId, "王五", "secret"), b = Login(factory.FactoryId, "赵六");
            // Puts b in a fast-login group, which is why the "fast":"1" query below returns only
            // a.
            fastLoginService.SaveForm("", b.UserContactId, "组" + Seed.Id().Substring(0, 6));

            var pagination = new Pagination { page = 1, rows = 10, sidx = "UserName", sord = "asc" };
            // The keyword is matched against the factory's full name, so both of its logins come
            // back and records becomes 2.
            var all = contactService.GetPageList(pagination, "{\"keyword\":\"" + factory.FullName + "\"}").ToList();
            Assert.Equal(2, pagination.records);
            // Paged results hide the password: it comes back null even though the account has one.
            Assert.Null(all.Single(u => u.UserContactId == a.UserContactId).UserPassword);
            Assert.Equal(a.UserContactId, contactService.GetPageList(pagination, "{\"factoryId\":\"" + factory.FactoryId + "\",\"fast\":\"1\"}").Single().UserContactId);
            // The query's UserName is matched against the contact name: b's real user name starts
            // with "u" followed by an id fragment, so it cannot contain this text.
            Assert.Equal(b.UserContactId, contactService.GetPageList(pagination, new UserContactEntity { FactoryId = factory.FactoryId, UserName = "赵" }).Single().UserContactId);
            // GetListFast joins each login to its factory, so FullName is filled from the factory
            // record.
            NewUserContact fast = contactService.GetListFast(new[] { a.UserContactId }).Single();
            Assert.Equal(factory.FullName, fast.FullName);
            Assert.Equal("王五", contactService.GetEntity(a.UserContactId).Contact);
        }

        [Fact]
        public void LoginChecksThePasswordAndReturnsItsMd5()
        {
            UserContactEntity user = Login(Seed.Id(), password: "abc123");
            // A successful login returns the account with UserPassword replaced by the
            // 32-character lowercase MD5 of the plain password.
            UserContactEntity ok = contactService.UserLogin(new UserContactEntity { UserName = user.UserName, UserPassword = "abc123" });
            Assert.Equal(Md5Helper.MD5("abc123", 32).ToLower(), ok.UserPassword);
            // Pins the exact hex value, so a change in Md5Helper's output format or letter case
            // would fail here.
            Assert.Equal("e9a5b934db6905019371cfe0d9a9ede8", ok.UserPassword);
            // A wrong password and an unknown user name both give null rather than an exception.
            Assert.Null(contactService.UserLogin(new UserContactEntity { UserName = user.UserName, UserPassword = "wrong" }));
            Assert.Null(contactService.UserLogin(new UserContactEntity { UserName = "nobody", UserPassword = "abc123" }));
        }

        [Fact]
        public void LoginsAreEditedDisabledAndSoftDeleted()
        {
            UserContactEntity user = Login(Seed.Id(), password: "old");
            // True when another record already holds the name; passing the account's own id below
            // excludes that record, so an edit does not flag its own name.
            Assert.True(contactService.UserCheck(new UserContactEntity { UserName = user.UserName }));
            Assert.False(contactService.UserCheck(new UserContactEntity { UserName = user.UserName, UserContactId = user.UserContactId }));

            // Saving only Contact must not touch the password: the old one still logs in on the
            // next line.
            contactService.SaveForm(user.UserContactId, new UserContactEntity { Contact = "新名" });
            Assert.NotNull(contactService.UserLogin(new UserContactEntity { UserName = user.UserName, UserPassword = "old" }));
            contactService.SaveForm(user.UserContactId, new UserContactEntity { UserPassword = "new" });
            Assert.NotNull(contactService.UserLogin(new UserContactEntity { UserName = user.UserName, UserPassword = "new" }));
            Assert.Equal("新名", contactService.GetEntity(user.UserContactId).Contact);

            // State 0 hides the account from GetList(null), and state 1 brings it back.
            contactService.UpdateState(user.UserContactId, 0);
            Assert.DoesNotContain(contactService.GetList(null), u => u.UserContactId == user.UserContactId);
            contactService.UpdateState(user.UserContactId, 1);
            Assert.Contains(contactService.GetList(null), u => u.UserContactId == user.UserContactId);
            contactService.RemoveForm(user.UserContactId);
            // RemoveForm is a soft delete: the record stays readable with DeleteMark set to 1.
            Assert.Equal(1, contactService.GetEntity(user.UserContactId).DeleteMark);
        }

        [Fact]
        public void FastLoginGroupsAreCreatedViewedEditedAndDeleted()
        {
            ManufacturersEntity f1 = Seed.Factory("甲厂"), f2 = Seed.Factory("乙厂");
            UserContactEntity a = Login(f1.FactoryId), b = Login(f2.FactoryId), c = Login(f2.FactoryId);
            string group = "组" + Seed.Id().Substring(0, 6);
            // True means the group name is still free; after the save below it returns false.
            Assert.True(fastLoginService.ValidateUserName(group));
            // Members are passed as one comma-joined string of contact ids.
            fastLoginService.SaveForm("", a.UserContactId + "," + b.UserContactId, group);
            Assert.False(fastLoginService.ValidateUserName(group));

            // GetGroupList gathers a group's rows into one view with comma-joined user names and
            // factory names.
            GroupUserFastLoginEntity view = fastLoginService.GetGroupList("{\"keyword\":\"" + group + "\"}").Single();
            Assert.Equal(new[] { a.UserName, b.UserName }.OrderBy(x => x), view.UserNames.Split(',').OrderBy(x => x));
            Assert.Contains("乙厂", view.FactoryNames);
            Assert.Equal(2, fastLoginService.GetContactListJson(group).Count());
            // Given a's user id, GetList returns every member of a's group, a included, each with
            // its factory name.
            var switchable = fastLoginService.GetList(new WcfBaseEntity { userId = a.UserContactId }).ToList();
            Assert.Equal(2, switchable.Count);
            Assert.Contains(switchable, s => s.UserContactId == b.UserContactId && s.FactoryName == "乙厂");

            string renamed = group + "改";
            // Saving under the old group name replaces the whole membership and renames it: b is
            // dropped, c is added, and the old name is left with no members.
            fastLoginService.SaveForm(group, a.UserContactId + "," + c.UserContactId, renamed);
            Assert.Equal(new[] { a.UserContactId, c.UserContactId }.OrderBy(x => x), fastLoginService.GetContactListJson(renamed).Select(x => x.UserContactId).OrderBy(x => x));
            Assert.Empty(fastLoginService.GetContactListJson(group));
            // GetList("") returns one row per member, with the group name in UserName.
            UserFastLoginEntity row = fastLoginService.GetList("").First(r => r.UserName == renamed);
            Assert.Equal(renamed, fastLoginService.GetEntity(row.UserFastLoginId).UserName);
            Assert.NotEmpty(fastLoginService.GetPageList(new Pagination { page = 1, rows = 5 }, null));

            fastLoginService.RemoveForm(renamed);
            // Removing the group by name frees the name again.
            Assert.True(fastLoginService.ValidateUserName(renamed));
        }
    }
}
