/*
 * Plain classes whose public settable properties Utils.ToList fills from result columns by name,
 * ignoring case, and whose values the managers bind as SQL parameters. Nullable properties keep
 * SQL nulls as null, while on the other properties a SQL null leaves the default value. Several
 * keys are text rather than numbers, and some dates are text too, which the managers take into
 * account when they match rows.
 */
using System;

namespace BibliotekaWeb.ObjectModel
{
    // One class per table; property names are the column names.

    public class KANTONI
    {
        /// <summary>
        /// Insert does not set ID_KANTONA; Update and Delete use it only to find the row.
        /// </summary>
        public int ID_KANTONA { get; set; }
        public string NAZIV_KANTONA { get; set; }
    }

    public class KORISNICI_GRUPE
    {
        /// <summary>
        /// Follows the same rule as the canton id.
        /// </summary>
        public int ID_GRUPE { get; set; }
        public string NAZIV_GRUPE { get; set; }
    }

    /// <summary>A library (a user of the desktop application).</summary>
    public class KORISNICI
    {
        /// <summary>
        /// A text key; NEW_ID fills it with digits when it is empty on insert, but any text may be
        /// stored.
        /// </summary>
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string MATICNI_BROJ { get; set; }
        public string POREZNI_BROJ { get; set; }
        public string NAZIV_MJESTA { get; set; }
        public string ADRESA { get; set; }
        public string TELEFON { get; set; }
        public string FAX { get; set; }
        public string E_MAIL { get; set; }
        public string WEB { get; set; }
        /// <summary>
        /// Null means no canton or group, and the left joins in GetAllActive then give null names.
        /// </summary>
        public int? ID_KANTONA { get; set; }
        public int? ID_GRUPE { get; set; }
        /// <summary>
        /// When false, the library is hidden from GetAllActive but still listed by GetAll.
        /// </summary>
        public bool active { get; set; }
    }

    public class VIJESTI
    {
        /// <summary>
        /// A text key that NEW_ID fills, like the library id.
        /// </summary>
        public string ID_VIJESTI { get; set; }
        /// <summary>
        /// Non-nullable, so a SQL null reads back as DateTime.MinValue.
        /// </summary>
        public DateTime DATUM_VIJESTI { get; set; }
        /// <summary>
        /// The title, short text and long text each come four times, as the plain column and its
        /// _HR, _SR and _EN versions, and NewsMngr writes all of them together.
        /// </summary>
        public string NASLOV_VIJESTI { get; set; }
        public string NASLOV_VIJESTI_HR { get; set; }
        public string NASLOV_VIJESTI_SR { get; set; }
        public string NASLOV_VIJESTI_EN { get; set; }
        public string TEKST_VIJESTI { get; set; }
        public string TEKST_VIJESTI_HR { get; set; }
        public string TEKST_VIJESTI_SR { get; set; }
        public string TEKST_VIJESTI_EN { get; set; }
        public string DUGI_TEKST_VIJESTI { get; set; }
        public string DUGI_TEKST_VIJESTI_HR { get; set; }
        public string DUGI_TEKST_VIJESTI_SR { get; set; }
        public string DUGI_TEKST_VIJESTI_EN { get; set; }
        public bool active { get; set; }
    }

    public class REGISTRATION_INFO
    {
        public string ID_KORISNIKA { get; set; }
        /// <summary>
        /// Text, not a date; together with ID_KORISNIKA it forms the key that Update and Delete
        /// match on, so it must be passed back exactly as it was read.
        /// </summary>
        public string DATUM_REGISTRACIJE { get; set; }
        public string VLASNIK_APLIKACIJE { get; set; }
        public string RADNA_STANICA { get; set; }
        public string MAC_ADDRESS { get; set; }
        public string MODUL { get; set; }
        public string SERIAL { get; set; }
        public DateTime? VALID_UNTIL { get; set; }
        public DateTime? VALID_UNTIL_USER { get; set; }
        public DateTime? LAST_CHECKED { get; set; }
    }

    public class REGISTRATION_EXCEEDED
    {
        /// <summary>
        /// Its own numeric key, the only value RegistrationExceededMngr.Delete uses.
        /// </summary>
        public int ID { get; set; }
        public string ID_KORISNIKA { get; set; }
        public DateTime DATUM { get; set; }
        public string RADNA_STANICA { get; set; }
        public string MAC_ADDRESS { get; set; }
        public string MODUL { get; set; }
        public int? BROJ_LICENCI { get; set; }
        public string NAPOMENA { get; set; }
    }

    public class SERIAL_REQUEST
    {
        /// <summary>
        /// A lower-case key that Utils matches ignoring case; Update and Delete use it.
        /// </summary>
        public int id { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string APP_OWNER { get; set; }
        public string WORKSTATION { get; set; }
        public string MAC_ADDRESS { get; set; }
        public string MODUL { get; set; }
        public string USER_ADDRESS { get; set; }
        public string USER_E_MAIL { get; set; }
        public string USER_PHONE { get; set; }
        public string SERIAL { get; set; }
        public DateTime? DATUM_ZAHTJEVA { get; set; }
        public DateTime? DATUM_PREUZIMANJA { get; set; }
        /// <summary>
        /// SerialRequestMngr.Update always writes these three flags, and a SQL null in any of them
        /// reads as false.
        /// </summary>
        public bool ODOBRENO { get; set; }
        public bool PREUZETO { get; set; }
        public bool IZMIRENE_OBAVEZE { get; set; }
    }

    public class generated_serials
    {
        /// <summary>
        /// SerialMngr.Insert does not write id; only Delete uses it.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// Null when no user is linked, and GetAll then shows a null username.
        /// </summary>
        public int? user_id { get; set; }
        public DateTime date { get; set; }
        public string workstation { get; set; }
        public string modul { get; set; }
        public string app_owner { get; set; }
        public string serial { get; set; }
    }

    public class ERROR_LOG
    {
        /// <summary>
        /// The numeric key that ErrorLogMngr.Delete uses alone.
        /// </summary>
        public int ID { get; set; }
        public string ID_KORISNIKA { get; set; }
        public DateTime DATUM { get; set; }
        public string RADNA_STANICA { get; set; }
        public string MODUL { get; set; }
        public string GRESKA { get; set; }
    }

    public class KATALOSKI_LISTICI
    {
        /// <summary>
        /// Library id and item id together pick the row that LibraryMaterialMngr.Delete removes.
        /// </summary>
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_BIBLIOTECKE_GRADJE { get; set; }
        public string INVENTARNI_BROJ { get; set; }
        public string SIGNATURA { get; set; }
        public string NASLOV { get; set; }
        public string AUTORI { get; set; }
        public string NASLOVI { get; set; }
        public string IZDAVAC { get; set; }
        public string MJESTO_IZDAVANJA { get; set; }
        public string GODINA_IZDAVANJA { get; set; }
        public string ISBN { get; set; }
        public string KATALOSKI_LISTIC { get; set; }
        public DateTime? DATUM_UNOSA { get; set; }
    }

    public class CLANOVI
    {
        /// <summary>
        /// MemberMngr.Delete matches on both ids.
        /// </summary>
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string IME { get; set; }
        public string PREZIME { get; set; }
        public DateTime? DATUM_RODJENJA { get; set; }
        public string ADRESA { get; set; }
        public string TELEFON { get; set; }
        public string E_MAIL { get; set; }
        public string GRUPA_CLANOVA { get; set; }
        public DateTime? DATUM_UPISA { get; set; }
    }

    /// <summary>A membership fee paid by a member.</summary>
    public class CLANARINE
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        /// <summary>
        /// MembershipMngr compares this with the given id, or skips the test when that id is empty.
        /// </summary>
        public string ID_CLANARINE { get; set; }
        /// <summary>
        /// Non-nullable; GetAllByIDs drops payments dated after its cut-off.
        /// </summary>
        public DateTime DATUM_UPLATE { get; set; }
        public DateTime? VAZI_DO { get; set; }
        public decimal? IZNOS { get; set; }
    }

    /// <summary>A checkout; DATUM_POSUDBE is the checkout time as the grid shows it.</summary>
    public class POSUDBE
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_BIBLIOTECKE_GRADJE { get; set; }
        public string ID_CLANA { get; set; }
        /// <summary>
        /// CheckoutMngr.Delete parses this text and matches it against the stored time to the
        /// second.
        /// </summary>
        public string DATUM_POSUDBE { get; set; }
        public DateTime ROK_VRACANJA { get; set; }
        public DateTime? DATUM_VRACANJA { get; set; }
    }

    public class DEZIDERATI
    {
        /// <summary>
        /// The numeric key that Delete uses; Insert writes ID_DEZIDERATA but not this.
        /// </summary>
        public int ID { get; set; }
        public string ID_DEZIDERATA { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string CLAN { get; set; }
        public string AUTOR { get; set; }
        public string NASLOV { get; set; }
        public string ISBN { get; set; }
        public string IZDAVAC { get; set; }
        public string MJESTO_IZDAVANJA { get; set; }
        public string GODINA_IZDAVANJA { get; set; }
        public string NAPOMENA { get; set; }
        public bool OBRADJEN { get; set; }
        public DateTime DATUM_UNOSA { get; set; }
        public string ID_OPERATERA { get; set; }
        public string OPERATER { get; set; }
    }

    public class PRIJEDLOZI_POHVALE_KRITIKE
    {
        public string ID_BIBLIOTEKE { get; set; }
        public string ID_PRIJEDLOGA { get; set; }
        /// <summary>
        /// Part of the key for Delete, compared to the second.
        /// </summary>
        public DateTime DATUM_UNOSA { get; set; }
        public string ID_CLANA { get; set; }
        public string VRSTA { get; set; }
        public string TEKST { get; set; }
    }

    /// <summary>A connection of a library's desktop application.</summary>
    public class CONNECTION_INFO
    {
        public string ID_KORISNIKA { get; set; }
        /// <summary>
        /// Part of the key for LibraryActivityMngr.Delete, compared to the second.
        /// </summary>
        public DateTime DATUM_KONEKCIJE { get; set; }
        public string RADNA_STANICA { get; set; }
        public string MODUL { get; set; }
        public string IP_ADRESA { get; set; }
    }

    public class user
    {
        public int user_id { get; set; }
        public string username { get; set; }
        /// <summary>
        /// AuthUser compares this column with the given password inside the SQL.
        /// </summary>
        public string password { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string description { get; set; }
        public int? user_type { get; set; }
        /// <summary>
        /// Only users with active true can sign in through AuthUser.
        /// </summary>
        public bool active { get; set; }
        public DateTime? created_on { get; set; }
    }

    public class user_group
    {
        public int user_group_id { get; set; }
        public string user_group_name { get; set; }
        public string user_group_description { get; set; }
    }

    public class functionality
    {
        public int functionality_id { get; set; }
        /// <summary>
        /// An integer, not text, and the functionality lists sort by it.
        /// </summary>
        public int functionality_key { get; set; }
        public string functionality_description { get; set; }
    }

    public class user_activity_log
    {
        /// <summary>
        /// The key that UserActivityMngr.Delete uses; Insert leaves it out.
        /// </summary>
        public int user_activity_log_id { get; set; }
        public int? user_id { get; set; }
        public DateTime logged_on { get; set; }
    }
}
