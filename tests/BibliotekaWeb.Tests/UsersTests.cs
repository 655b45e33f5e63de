/*
 * Drives the master-detail grids on Users.aspx and UserLibrary.aspx by posting the same callbacks
 * a browser would, then checks both the rendered checkboxes and the link tables. Index reads a
 * row's visible index from the grid's o.keys map. Focus posts the detail grid's Focused…Changed
 * callback together with the master grid's state pointing at that index. Check rebuilds the
 * detail's selection list and posts SelectionChanged. Tests focus the right master row again
 * before reading checkboxes, and NewUser clears and then inserts a user through the grid.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BibliotekaWeb.Tests
{
    /// <summary>Users.aspx and UserLibrary.aspx, used as a browser does.</summary>
    public class UsersTests
    {
        const string U = "GV_Users", G = "GV_UserGroups", F = "GV_Functionalities", L = "GV_UserLibraries";

        /// <summary>Visible index of the row with that key (o.keys={0:"1",...}).</summary>
        static string Index(WebSession web, string grid, object key)
        {
            // The key map is searched only after this grid's name in a dxStandIn( call, so each
            // grid's own map is used. For o.keys={0:"1",1:"5"} and key 5 the index is "1", and it
            // is "" when the key is absent.
            string keys = Regex.Match(web.Html, "dxStandIn\\(\"" + grid + "\".*?o\\.keys=\\{([^}]*)\\}").Groups[1].Value;
            return Regex.Match(keys, "(\\d+):\"" + key + "\"").Groups[1].Value;
        }

        static bool Checked(WebSession web, string grid, object key)
        {
            // A row counts as checked when its checkbox, with id grid_C plus the visible index,
            // carries the checked attribute.
            return web.Html.Contains("id=\"" + grid + "_C" + Index(web, grid, key) + "\" checked");
        }

        static int Count(string table, string where, object id)
        {
            return Convert.ToInt32(WebSession.Sql("select count(*) from " + table + " where " + where + " = @p0", id));
        }

        /// <summary>A click on a master row (users; groups above F): focus, detail's callback.</summary>
        static void Focus(WebSession web, string detail, object key)
        {
            // The functionality grid's master is the groups grid, and every other detail's master
            // is the users grid. Only the focused index before '|' in the master's state is
            // replaced: state "0|" with the key at index 3 is sent as "3|".
            string master = detail == F ? G : U, state = web.Fields()[master];
            web.PostBack(detail, "CB:Focused" + (detail == F ? "Group" : "User") + "Changed#" + key, master, Index(web, master, key) + state.Substring(state.IndexOf('|')));
        }

        /// <summary>(Un)checking a row: the selection goes with the SelectionChanged callback.</summary>
        static void Check(WebSession web, string grid, object master, object key, bool on)
        {
            // The state is the index, '|', then comma-separated keys. The key is removed and then
            // re-added only when on, so repeated checks don't duplicate it: "0|2,5" with key 5 off
            // posts "0|2".
            string[] state = web.Fields()[grid].Split('|');
            var keys = state[1].Split(',').Where(k => k != "" && k != key.ToString()).ToList();
            if (on) keys.Add(key.ToString());
            // The callback names the master, the key and on as lowercase true or false, and the
            // new state is sent with it.
            web.PostBack(grid, "CB:SelectionChanged#" + master + "#" + key + "#" + on.ToString().ToLower(), grid, state[0] + "|" + string.Join(",", keys));
        }

        /// <summary>An active user inserted through the grid (password = name).</summary>
        static int NewUser(WebSession web, string name)
        {
            // Deleting by name first lets the test run again after a failed run left the user
            // behind.
            WebSession.Sql("delete from \"user\" where username = @p0", name);
            web.Get("Administration/Users.aspx");
            web.PostBack(U, "N");
            // E2 and E3 both get the name and E7 gets 1; the lookup requires active, so the insert
            // must store the user as active.
            web.PostBack(U, "U", U + "$ef$E2", name, U + "$ef$E3", name, U + "$ef$E7", "1");
            Assert.Contains(">" + name + "<", web.Html);
            return (int)WebSession.Sql("select user_id from \"user\" where username = @p0 and active", name);
        }

        [Fact]
        public void UserIsPutIntoGroupAndTakenOut()
        {
            var web = WebSession.Admin();
            int uid = NewUser(web, "probni_grupa");
            Focus(web, G, uid);
            Assert.False(Checked(web, G, 2));
            Check(web, G, uid, 2, true);
            Assert.Equal(1, Count("user_in_group", "user_group_id = 2 and user_id", uid));
            // Switching to user 1 and back checks that the detail reloads per user rather than
            // keeping the last selection.
            Focus(web, G, 1);
            Assert.True(Checked(web, G, 1) && !Checked(web, G, 2));
            Focus(web, G, uid);
            Assert.True(Checked(web, G, 2) && !Checked(web, G, 1));

            Check(web, G, uid, 2, false);
            // Unchecking the only group leaves no user_in_group row, and X: then deletes the user
            // through the grid.
            Assert.Equal(0, Count("user_in_group", "user_id", uid));
            Focus(web, G, uid);
            Assert.False(Checked(web, G, 2));
            web.PostBack(U, "X:" + uid);
            Assert.Equal(0, Count("\"user\"", "user_id", uid));
        }

        [Fact]
        public void FocusedUserIsMarkedInBothThemes()
        {
            var web = WebSession.Admin();
            web.Get("Administration/Users.aspx");
            Focus(web, G, 2);
            // Focusing in the groups detail moves the users grid's focused row to user 2, drawn
            // with the dxgvFocusedRow class, and each theme's CSS must give that class a
            // background.
            Assert.Matches("\"dxgvDataRow dxgvFocusedRow\" id=\"[^\"]*" + U + "_R" + Index(web, U, 2) + "\"", web.Html);
            foreach (string theme in new[] { "Aqua", "Plain" })
                Assert.Matches("tr\\.dxgvFocusedRow td \\{ background: #", web.Get("App_Themes/" + theme + "/" + theme + ".css"));
        }

        [Fact]
        public void RightGrantedToGroupShowsOnHomeOfItsMember()
        {
            var web = WebSession.Admin();
            WebSession.Sql("delete from user_group where user_group_name = 'Probna grupa'");
            int uid = NewUser(web, "probni_prava");
            web.PostBack(G, "N");
            web.PostBack(G, "U", G + "$ef$E2", "Probna grupa", G + "$ef$E3", "Proba");
            int gid = (int)WebSession.Sql("select user_group_id from user_group where user_group_name = 'Probna grupa'");
            Focus(web, G, uid);
            Check(web, G, uid, gid, true);

            Focus(web, F, gid);
            // A group with no rights shows the empty selection "-1|" in the functionalities grid.
            Assert.Contains(F + "_S\" value=\"-1|\"", web.Html);
            // Rights are checked by functionality id, looked up from functionality_key values 100,
            // 103 and 106.
            Func<int, object> id = key => WebSession.Sql("select functionality_id from functionality where functionality_key = @p0", key);
            Check(web, F, gid, id(100), true);
            Check(web, F, gid, id(103), true);
            Focus(web, F, 1);
            Focus(web, F, gid);
            Assert.True(Checked(web, F, id(103)) && !Checked(web, F, id(106)));

            // A new session of the member must show Kantoni and not Vijesti on its home page.
            var member = WebSession.Admin("probni_prava", "probni_prava");
            Assert.Contains("Kantoni", member.Html);
            Assert.DoesNotContain("Vijesti", member.Html);

            web.PostBack(U, "X:" + uid);
            web.PostBack(G, "X:" + gid);
            // Deleting the group through the grid must also leave no access_right rows for it.
            Assert.Equal(0, Count("access_right", "user_group_id", gid));
        }

        [Fact]
        public void LibraryIsLinkedToUserAndUnlinked()
        {
            var web = WebSession.Admin();
            int uid = NewUser(web, "probni_biblioteke");
            web.Get("Administration/UserLibrary.aspx");
            Focus(web, L, uid);
            Assert.False(Checked(web, L, "101"));
            Check(web, L, uid, "101", true);
            Assert.Equal(1, Count("user_in_library", "user_id", uid));
            // User 2's view must not show the link just made for the new user.
            Focus(web, L, 2);
            Assert.False(Checked(web, L, "101"));
            Focus(web, L, uid);
            Assert.True(Checked(web, L, "101") && !Checked(web, L, "103"));

            Check(web, L, uid, "101", false);
            Assert.Equal(0, Count("user_in_library", "user_id", uid));
            Focus(web, L, uid);
            Assert.False(Checked(web, L, "101"));
            // The user is removed through SQL here rather than through a grid callback.
            WebSession.Sql("delete from \"user\" where user_id = @p0", uid);
        }
    }
}
