/*
 * Calls EvlelorAuthMngr.AuthUser directly, with its outputs passed by ref and preset to -1 or
 * empty. The seeded admin must sign in with its database user id and some group, and a wrong
 * password must return false and leave the user id at -1.
 */
using BibliotekaWeb.BLL;
using Xunit;

namespace BibliotekaWeb.Tests
{
    public class AuthTests
    {
        [Fact]
        public void SeededAdministratorSignsIn()
        {
            int userId = -1, groupId = -1;
            string name = "", error = "";
            Assert.True(EvlelorAuthMngr.AuthUser("admin", "admin", ref userId, ref name, ref groupId, ref error));
            Assert.Equal("admin", name);
            Assert.Equal(userId, (int)WebSession.Sql("select user_id from \"user\" where username = 'admin'"));
            Assert.NotEqual(-1, groupId);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            int userId = -1, groupId = -1;
            string name = "", error = "";
            Assert.False(EvlelorAuthMngr.AuthUser("admin", "pogresno", ref userId, ref name, ref groupId, ref error));
            Assert.Equal(-1, userId);
        }
    }
}
