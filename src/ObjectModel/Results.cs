/*
 * Row classes for query results that are not plain table rows: a user's rights, groups and
 * libraries, a group's access rights, library rows with place, canton and group names, and log,
 * registration, serial and activity rows with a library name or user name added. Classes that
 * derive from a table row class keep all of its columns and add only the joined name, so they can
 * be passed wherever that row type is expected.
 */
using System;

namespace BibliotekaWeb.ObjectModel
{
    // Rows returned by the managers' queries that are not plain table rows.

    public class spKorisniciGetAllActive_Result
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string NAZIV_MJESTA { get; set; }
        public string ADRESA { get; set; }
        public string TELEFON { get; set; }
        public string E_MAIL { get; set; }
        public string WEB { get; set; }
        public string NAZIV_KANTONA { get; set; }
        public string NAZIV_GRUPE { get; set; }
    }

    /// <summary>A functionality granted to the user through the user group.</summary>
    public class spUserRightsGetByID_Result
    {
        /// <summary>
        /// Each row links the user, the group that grants the right and one functionality, which is
        /// identified by both functionality_id and functionality_key.
        /// </summary>
        public int user_id { get; set; }
        public int user_group_id { get; set; }
        public int functionality_id { get; set; }
        public int functionality_key { get; set; }
        public string functionality_description { get; set; }
    }

    public class spUserInGroupGetByUserID_Result
    {
        public int user_id { get; set; }
        public int user_group_id { get; set; }
        public string user_group_name { get; set; }
    }

    public class spAccessRightGetByUserGroupID_Result
    {
        public int user_group_id { get; set; }
        public int functionality_id { get; set; }
        public int functionality_key { get; set; }
        public string functionality_description { get; set; }
    }

    public class spUserInLibraryGetByUserID_Result
    {
        public int user_id { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
    }

    /// <summary>A registration with the name of its library.</summary>
    public class spRegistrationInfoGetAllByID_Result : REGISTRATION_INFO
    {
        public string NAZIV_BIBLIOTEKE { get; set; }
    }

    /// <summary>
    /// Follows the registration result: the inherited REGISTRATION_EXCEEDED columns plus the
    /// library's name.
    /// </summary>
    public class spRegistrationExceededGetAllByID_Result : REGISTRATION_EXCEEDED
    {
        public string NAZIV_BIBLIOTEKE { get; set; }
    }

    public class spErrorLogGetAllByID_Result : ERROR_LOG
    {
        public string NAZIV_BIBLIOTEKE { get; set; }
    }

    /// <summary>A serial request; NAZIV_BIBLIOTEKE_SR is the library name given in the request.</summary>
    public class spSerialRequestGetAll_Result : SERIAL_REQUEST
    {
        public string NAZIV_BIBLIOTEKE_SR { get; set; }
    }

    public class spGeneratedSerialsGetAll_Result : generated_serials
    {
        public string username { get; set; }
    }

    /// <summary>
    /// A user_activity_log row with the acting user's username and first and last name.
    /// </summary>
    public class spUserActivityLogGetAll_Result : user_activity_log
    {
        public string username { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
    }
}
