/*
 * Managers for the web application's own users, user groups and functionalities, the link tables
 * between them, the activity log and sign-in. Rights run from user to user_in_group to
 * access_right to functionality: a user holds a functionality when one of their groups has an
 * access_right row for it. Link-table inserts use on conflict do nothing, and link deletes take
 * both ids of the pair. AuthUser yields a user's lowest group id, the value UserRightsGetByID
 * takes together with the user id to list what that group grants.
 */
using System;
using System.Collections.Generic;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.BLL
{
    public static class UserMngr
    {
        public static List<user> GetAll()
        {
            // user is a reserved word in PostgreSQL, hence the quotes around the table name in
            // every statement here.
            return Utils.Query<user>("select * from \"user\" order by user_id");
        }

        public static void Insert(user u)
        {
            // user_id is left out; every other column, password and created_on included, is stored
            // as the caller gives it.
            Utils.Execute("insert into \"user\" (username, password, first_name, last_name, description, user_type, active, created_on) " +
                "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                u.username, u.password, u.first_name, u.last_name, u.description, u.user_type, u.active, u.created_on);
        }

        public static void Update(user u)
        {
            // user_id at @p0 picks the row and stays unchanged, and all eight other columns are
            // overwritten.
            Utils.Execute("update \"user\" set username = @p1, password = @p2, first_name = @p3, last_name = @p4, description = @p5, " +
                "user_type = @p6, active = @p7, created_on = @p8 where user_id = @p0",
                u.user_id, u.username, u.password, u.first_name, u.last_name, u.description, u.user_type, u.active, u.created_on);
        }

        public static void Delete(user u)
        {
            Utils.Execute("delete from \"user\" where user_id = @p0", u.user_id);
        }

        /// <summary>The functionalities the user has through the given user group.</summary>
        public static List<spUserRightsGetByID_Result> UserRightsGetByID(int userId, int userGroupId)
        {
            // These are inner joins, so a user not in that group, or a group without rights, gives
            // an empty list; each row is one functionality, sorted by its numeric key.
            return Utils.Query<spUserRightsGetByID_Result>(
                "select ug.user_id, ug.user_group_id, f.functionality_id, f.functionality_key, f.functionality_description " +
                "from user_in_group ug join access_right a on a.user_group_id = ug.user_group_id " +
                "join functionality f on f.functionality_id = a.functionality_id " +
                "where ug.user_id = @p0 and ug.user_group_id = @p1 order by f.functionality_key", userId, userGroupId);
        }
    }

    public static class UserGroupMngr
    {
        public static List<user_group> GetAll()
        {
            return Utils.Query<user_group>("select * from user_group order by user_group_id");
        }

        public static void Insert(user_group g)
        {
            // user_group_id is not written.
            Utils.Execute("insert into user_group (user_group_name, user_group_description) values (@p0, @p1)", g.user_group_name, g.user_group_description);
        }

        public static void Update(user_group g)
        {
            Utils.Execute("update user_group set user_group_name = @p1, user_group_description = @p2 where user_group_id = @p0",
                g.user_group_id, g.user_group_name, g.user_group_description);
        }

        public static void Delete(user_group g)
        {
            Utils.Execute("delete from user_group where user_group_id = @p0", g.user_group_id);
        }
    }

    public static class FunctionalityMngr
    {
        public static List<functionality> GetAll()
        {
            // Sorting by key and then by id keeps functionalities that share a key in a fixed
            // order.
            return Utils.Query<functionality>("select * from functionality order by functionality_key, functionality_id");
        }

        public static void Insert(functionality f)
        {
            Utils.Execute("insert into functionality (functionality_key, functionality_description) values (@p0, @p1)",
                f.functionality_key, f.functionality_description);
        }

        public static void Update(functionality f)
        {
            Utils.Execute("update functionality set functionality_key = @p1, functionality_description = @p2 where functionality_id = @p0",
                f.functionality_id, f.functionality_key, f.functionality_description);
        }

        public static void Delete(functionality f)
        {
            Utils.Execute("delete from functionality where functionality_id = @p0", f.functionality_id);
        }
    }

    /// <summary>Functionalities granted to user groups.</summary>
    public static class AccessRightMngr
    {
        public static List<spAccessRightGetByUserGroupID_Result> GetAllByUserGroupID(int userGroupId)
        {
            // Each row is one functionality granted to the group; an access_right whose
            // functionality_id has no functionality row is dropped by the join.
            return Utils.Query<spAccessRightGetByUserGroupID_Result>(
                "select a.user_group_id, f.functionality_id, f.functionality_key, f.functionality_description " +
                "from access_right a join functionality f on f.functionality_id = a.functionality_id " +
                "where a.user_group_id = @p0 order by f.functionality_key", userGroupId);
        }

        public static void InsertByUserGroupIDFunctionalityID(int userGroupId, int functionalityId)
        {
            // A pair that already exists and violates a unique constraint is skipped instead of
            // raising an error, so granting the same right twice does not fail.
            Utils.Execute("insert into access_right (user_group_id, functionality_id) values (@p0, @p1) on conflict do nothing", userGroupId, functionalityId);
        }

        public static void DeleteByUserGroupIDFunctionalityID(int userGroupId, int functionalityId)
        {
            // Removes only that one grant; other groups keep the functionality.
            Utils.Execute("delete from access_right where user_group_id = @p0 and functionality_id = @p1", userGroupId, functionalityId);
        }
    }

    public static class UserInGroupMngr
    {
        public static List<spUserInGroupGetByUserID_Result> GetAllByUserID(int userId)
        {
            // Only groups that exist in user_group appear, each with its name.
            return Utils.Query<spUserInGroupGetByUserID_Result>(
                "select ug.user_id, ug.user_group_id, g.user_group_name from user_in_group ug " +
                "join user_group g on g.user_group_id = ug.user_group_id where ug.user_id = @p0 order by ug.user_group_id", userId);
        }

        public static void InsertByUserIDUserGroupID(int userId, int userGroupId)
        {
            Utils.Execute("insert into user_in_group (user_id, user_group_id) values (@p0, @p1) on conflict do nothing", userId, userGroupId);
        }

        public static void DeleteByUserIDUserGroupID(int userId, int userGroupId)
        {
            Utils.Execute("delete from user_in_group where user_id = @p0 and user_group_id = @p1", userId, userGroupId);
        }
    }

    /// <summary>The libraries whose data a web user sees.</summary>
    public static class UserInLibraryMngr
    {
        public static List<spUserInLibraryGetByUserID_Result> GetAllByUserID(int userId)
        {
            // Because of the inner join, a link to a library id missing from KORISNICI is left out
            // of the list.
            return Utils.Query<spUserInLibraryGetByUserID_Result>(
                "select ul.user_id, ul.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE from user_in_library ul " +
                "join KORISNICI b on b.ID_BIBLIOTEKE = ul.ID_BIBLIOTEKE where ul.user_id = @p0 order by ul.ID_BIBLIOTEKE", userId);
        }

        public static void InsertByUserIDLibraryID(int userId, string libraryId)
        {
            // Library ids are text here, unlike the integer user and group ids.
            Utils.Execute("insert into user_in_library (user_id, ID_BIBLIOTEKE) values (@p0, @p1) on conflict do nothing", userId, libraryId);
        }

        public static void DeleteByUserIDLibraryID(int userId, string libraryId)
        {
            Utils.Execute("delete from user_in_library where user_id = @p0 and ID_BIBLIOTEKE = @p1", userId, libraryId);
        }
    }

    public static class UserActivityMngr
    {
        public static List<spUserActivityLogGetAll_Result> GetAll()
        {
            // Newest entries first; the left join keeps entries whose user is gone, with null
            // names.
            return Utils.Query<spUserActivityLogGetAll_Result>(
                "select l.*, u.username, u.first_name, u.last_name from user_activity_log l " +
                "left join \"user\" u on u.user_id = l.user_id order by l.logged_on desc");
        }

        public static void Insert(user_activity_log l)
        {
            // Only the user and the time are stored; user_activity_log_id is not written.
            Utils.Execute("insert into user_activity_log (user_id, logged_on) values (@p0, @p1)", l.user_id, l.logged_on);
        }

        public static void Delete(user_activity_log l)
        {
            Utils.Execute("delete from user_activity_log where user_activity_log_id = @p0", l.user_activity_log_id);
        }
    }

    /// <summary>Sign-in of the web users.</summary>
    public static class EvlelorAuthMngr
    {
        /// <summary>
        /// True for an active user with that password; then gives the user's id, user name and
        /// first user group (-1 when the user is in none).
        /// </summary>
        public static bool AuthUser(string username, string password, ref int userId, ref string name, ref int userGroupId, ref string error)
        {
            // Any exception, such as a failed connection, lands in the catch, which puts its
            // message into error and returns false.
            try
            {
                // A null name or password becomes '' before binding; only rows with active true
                // count, so an inactive user fails just like a wrong password.
                List<user> users = Utils.Query<user>("select * from \"user\" where username = @p0 and password = @p1 and active",
                    username ?? "", password ?? "");
                // The same message is given for an unknown user and for a wrong password.
                if (users.Count == 0)
                {
                    error = "Pogrešno korisničko ime ili šifra.";
                    return false;
                }
                // When more than one row matches, the first one returned is used.
                userId = users[0].user_id;
                name = users[0].username;
                // min picks the lowest id, so a user in groups 3 and 5 gets 3; over no rows the
                // aggregate still returns one row holding SQL null.
                object group = Utils.Scalar("select min(user_group_id) from user_in_group where user_id = @p0", userId);
                // That SQL null arrives as DBNull, while the plain null check covers ExecuteScalar
                // returning no row at all.
                userGroupId = group == null || group == DBNull.Value ? -1 : Convert.ToInt32(group);
                error = "";
                return true;
            }
            catch (Exception ex)
            {
                // userId and name may already be set when the group lookup throws, yet false is
                // returned.
                error = ex.Message;
                return false;
            }
        }
    }
}
