/*
 * Static managers, one per administration table, read and write rows with plain SQL through Utils.
 * Each GetAll or GetAllByID runs one select and maps the rows onto an entity or result class by
 * column name. Insert, Update and Delete each run a single statement on their own connection, so
 * no two calls share a transaction. Arguments bind by position: the nth value after the SQL
 * becomes @p(n-1), so each statement's placeholder numbers must follow its argument list.
 * Libraries and news take their text keys from Utils.NEW_ID when the caller leaves the key empty,
 * and the other Insert methods here leave their key columns out of the statement.
 */
using System;
using System.Collections.Generic;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.BLL
{
    /// <summary>
    /// Cantons, listed in ID_KANTONA order; Insert never writes the id and Update never changes it,
    /// it only selects the row.
    /// </summary>
    public static class CantonMngr
    {
        public static List<KANTONI> GetAll()
        {
            return Utils.Query<KANTONI>("select * from KANTONI order by ID_KANTONA");
        }

        public static void Insert(KANTONI k)
        {
            Utils.Execute("insert into KANTONI (NAZIV_KANTONA) values (@p0)", k.NAZIV_KANTONA);
        }

        public static void Update(KANTONI k)
        {
            // The id goes first so that it binds @p0 and the name binds @p1, matching the
            // placeholders even though the SQL names the new value first.
            Utils.Execute("update KANTONI set NAZIV_KANTONA = @p1 where ID_KANTONA = @p0", k.ID_KANTONA, k.NAZIV_KANTONA);
        }

        public static void Delete(KANTONI k)
        {
            // An id that matches nothing changes nothing and raises no error, because the
            // affected-row count from Execute is discarded.
            Utils.Execute("delete from KANTONI where ID_KANTONA = @p0", k.ID_KANTONA);
        }
    }

    /// <summary>
    /// Library groups get the same four operations as cantons, over KORISNICI_GRUPE and keyed by
    /// ID_GRUPE.
    /// </summary>
    public static class LibraryGroupMngr
    {
        public static List<KORISNICI_GRUPE> GetAll()
        {
            return Utils.Query<KORISNICI_GRUPE>("select * from KORISNICI_GRUPE order by ID_GRUPE");
        }

        public static void Insert(KORISNICI_GRUPE g)
        {
            Utils.Execute("insert into KORISNICI_GRUPE (NAZIV_GRUPE) values (@p0)", g.NAZIV_GRUPE);
        }

        public static void Update(KORISNICI_GRUPE g)
        {
            Utils.Execute("update KORISNICI_GRUPE set NAZIV_GRUPE = @p1 where ID_GRUPE = @p0", g.ID_GRUPE, g.NAZIV_GRUPE);
        }

        public static void Delete(KORISNICI_GRUPE g)
        {
            Utils.Execute("delete from KORISNICI_GRUPE where ID_GRUPE = @p0", g.ID_GRUPE);
        }
    }

    /// <summary>The libraries.</summary>
    public static class KorisniciMngr
    {
        public static List<KORISNICI> GetAll()
        {
            // Inactive libraries are included; ID_BIBLIOTEKE is text, so the order is that of the
            // text, with '10' before '9'.
            return Utils.Query<KORISNICI>("select * from KORISNICI order by ID_BIBLIOTEKE");
        }

        public static List<spKorisniciGetAllActive_Result> GetAllActive()
        {
            // Only rows with active true are listed; the left joins keep a library whose canton or
            // group is missing or null, and NAZIV_KANTONA or NAZIV_GRUPE is then null in the
            // result.
            return Utils.Query<spKorisniciGetAllActive_Result>(
                "select b.*, k.NAZIV_KANTONA, g.NAZIV_GRUPE from KORISNICI b " +
                "left join KANTONI k on k.ID_KANTONA = b.ID_KANTONA left join KORISNICI_GRUPE g on g.ID_GRUPE = b.ID_GRUPE " +
                "where b.active order by b.NAZIV_BIBLIOTEKE");
        }

        /// <summary>A library without an id gets the next free one.</summary>
        public static void Insert(KORISNICI b)
        {
            // With a null or empty id, NEW_ID takes the greatest all-digit key and adds one, so
            // keys '7' and '12' give the new library '13'; any other value is inserted as given.
            string id = string.IsNullOrEmpty(b.ID_BIBLIOTEKE) ? Utils.NEW_ID("KORISNICI", Utils.ConnectionString) : b.ID_BIBLIOTEKE;
            // All thirteen columns are written, active included; an ID_KANTONA or ID_GRUPE left
            // null goes in as DBNull through Utils.
            Utils.Execute("insert into KORISNICI (ID_BIBLIOTEKE, NAZIV_BIBLIOTEKE, MATICNI_BROJ, POREZNI_BROJ, NAZIV_MJESTA, ADRESA, " +
                "TELEFON, FAX, E_MAIL, WEB, ID_KANTONA, ID_GRUPE, active) values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                id, b.NAZIV_BIBLIOTEKE, b.MATICNI_BROJ, b.POREZNI_BROJ, b.NAZIV_MJESTA, b.ADRESA,
                b.TELEFON, b.FAX, b.E_MAIL, b.WEB, b.ID_KANTONA, b.ID_GRUPE, b.active);
        }

        public static void Update(KORISNICI b)
        {
            // ID_BIBLIOTEKE is only the match key at @p0, so a library's id cannot be changed
            // here; every other column is overwritten, so the object passed in must be fully
            // loaded or blank fields replace stored values.
            Utils.Execute("update KORISNICI set NAZIV_BIBLIOTEKE = @p1, MATICNI_BROJ = @p2, POREZNI_BROJ = @p3, NAZIV_MJESTA = @p4, " +
                "ADRESA = @p5, TELEFON = @p6, FAX = @p7, E_MAIL = @p8, WEB = @p9, ID_KANTONA = @p10, ID_GRUPE = @p11, active = @p12 " +
                "where ID_BIBLIOTEKE = @p0",
                b.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE, b.MATICNI_BROJ, b.POREZNI_BROJ, b.NAZIV_MJESTA, b.ADRESA,
                b.TELEFON, b.FAX, b.E_MAIL, b.WEB, b.ID_KANTONA, b.ID_GRUPE, b.active);
        }

        public static void Delete(KORISNICI b)
        {
            Utils.Execute("delete from KORISNICI where ID_BIBLIOTEKE = @p0", b.ID_BIBLIOTEKE);
        }
    }

    public static class NewsMngr
    {
        public static List<VIJESTI> GetAll()
        {
            // Newest news first, by DATUM_VIJESTI.
            return Utils.Query<VIJESTI>("select * from VIJESTI order by DATUM_VIJESTI desc");
        }

        public static void Insert(VIJESTI v)
        {
            // An empty ID_VIJESTI gets one more than the greatest all-digit news key, the same
            // rule as for libraries.
            string id = string.IsNullOrEmpty(v.ID_VIJESTI) ? Utils.NEW_ID("VIJESTI", Utils.ConnectionString) : v.ID_VIJESTI;
            // The title, short text and long text are each written four times, as the plain column
            // and its _HR, _SR and _EN versions, plus date and active: fifteen values for @p0 to
            // @p14.
            Utils.Execute("insert into VIJESTI (ID_VIJESTI, DATUM_VIJESTI, NASLOV_VIJESTI, NASLOV_VIJESTI_HR, NASLOV_VIJESTI_SR, NASLOV_VIJESTI_EN, " +
                "TEKST_VIJESTI, TEKST_VIJESTI_HR, TEKST_VIJESTI_SR, TEKST_VIJESTI_EN, " +
                "DUGI_TEKST_VIJESTI, DUGI_TEKST_VIJESTI_HR, DUGI_TEKST_VIJESTI_SR, DUGI_TEKST_VIJESTI_EN, active) " +
                "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                id, v.DATUM_VIJESTI, v.NASLOV_VIJESTI, v.NASLOV_VIJESTI_HR, v.NASLOV_VIJESTI_SR, v.NASLOV_VIJESTI_EN,
                v.TEKST_VIJESTI, v.TEKST_VIJESTI_HR, v.TEKST_VIJESTI_SR, v.TEKST_VIJESTI_EN,
                v.DUGI_TEKST_VIJESTI, v.DUGI_TEKST_VIJESTI_HR, v.DUGI_TEKST_VIJESTI_SR, v.DUGI_TEKST_VIJESTI_EN, v.active);
        }

        public static void Update(VIJESTI v)
        {
            // All fourteen non-key columns of the news with that ID_VIJESTI are overwritten.
            Utils.Execute("update VIJESTI set DATUM_VIJESTI = @p1, NASLOV_VIJESTI = @p2, NASLOV_VIJESTI_HR = @p3, NASLOV_VIJESTI_SR = @p4, " +
                "NASLOV_VIJESTI_EN = @p5, TEKST_VIJESTI = @p6, TEKST_VIJESTI_HR = @p7, TEKST_VIJESTI_SR = @p8, TEKST_VIJESTI_EN = @p9, " +
                "DUGI_TEKST_VIJESTI = @p10, DUGI_TEKST_VIJESTI_HR = @p11, DUGI_TEKST_VIJESTI_SR = @p12, DUGI_TEKST_VIJESTI_EN = @p13, " +
                "active = @p14 where ID_VIJESTI = @p0",
                v.ID_VIJESTI, v.DATUM_VIJESTI, v.NASLOV_VIJESTI, v.NASLOV_VIJESTI_HR, v.NASLOV_VIJESTI_SR, v.NASLOV_VIJESTI_EN,
                v.TEKST_VIJESTI, v.TEKST_VIJESTI_HR, v.TEKST_VIJESTI_SR, v.TEKST_VIJESTI_EN,
                v.DUGI_TEKST_VIJESTI, v.DUGI_TEKST_VIJESTI_HR, v.DUGI_TEKST_VIJESTI_SR, v.DUGI_TEKST_VIJESTI_EN, v.active);
        }

        public static void Delete(VIJESTI v)
        {
            Utils.Execute("delete from VIJESTI where ID_VIJESTI = @p0", v.ID_VIJESTI);
        }
    }

    /// <summary>Registrations of the desktop application; an empty id lists every library's.</summary>
    public static class RegistrationInfoMngr
    {
        /// <summary>
        /// A null id is turned into '' first, so it also lists everything; rows come grouped by
        /// library and oldest registration first, with the library name joined in, or null for an
        /// id missing from KORISNICI.
        /// </summary>
        public static List<spRegistrationInfoGetAllByID_Result> GetAllByID(string id)
        {
            return Utils.Query<spRegistrationInfoGetAllByID_Result>(
                "select r.*, b.NAZIV_BIBLIOTEKE from REGISTRATION_INFO r left join KORISNICI b on b.ID_BIBLIOTEKE = r.ID_KORISNIKA " +
                "where @p0 = '' or r.ID_KORISNIKA = @p0 order by r.ID_KORISNIKA, r.DATUM_REGISTRACIJE", id ?? "");
        }

        public static void Update(REGISTRATION_INFO r)
        {
            // A registration is found by library id and its DATUM_REGISTRACIJE text together;
            // these two bind @p0 and @p1 and are never changed, while the other eight columns are
            // overwritten.
            Utils.Execute("update REGISTRATION_INFO set VLASNIK_APLIKACIJE = @p2, RADNA_STANICA = @p3, MAC_ADDRESS = @p4, MODUL = @p5, " +
                "SERIAL = @p6, VALID_UNTIL = @p7, VALID_UNTIL_USER = @p8, LAST_CHECKED = @p9 " +
                "where ID_KORISNIKA = @p0 and DATUM_REGISTRACIJE = @p1",
                r.ID_KORISNIKA, r.DATUM_REGISTRACIJE, r.VLASNIK_APLIKACIJE, r.RADNA_STANICA, r.MAC_ADDRESS, r.MODUL,
                r.SERIAL, r.VALID_UNTIL, r.VALID_UNTIL_USER, r.LAST_CHECKED);
        }

        public static void Delete(REGISTRATION_INFO r)
        {
            // Deletes by the same two-part key that Update matches on.
            Utils.Execute("delete from REGISTRATION_INFO where ID_KORISNIKA = @p0 and DATUM_REGISTRACIJE = @p1", r.ID_KORISNIKA, r.DATUM_REGISTRACIJE);
        }
    }

    public static class RegistrationExceededMngr
    {
        public static List<spRegistrationExceededGetAllByID_Result> GetAllByID(string id)
        {
            // Uses the same all-or-one filter as registrations, newest entry first.
            return Utils.Query<spRegistrationExceededGetAllByID_Result>(
                "select r.*, b.NAZIV_BIBLIOTEKE from REGISTRATION_EXCEEDED r left join KORISNICI b on b.ID_BIBLIOTEKE = r.ID_KORISNIKA " +
                "where @p0 = '' or r.ID_KORISNIKA = @p0 order by r.DATUM desc", id ?? "");
        }

        public static void Delete(REGISTRATION_EXCEEDED r)
        {
            // Deletes by the numeric ID alone, not by library.
            Utils.Execute("delete from REGISTRATION_EXCEEDED where ID = @p0", r.ID);
        }
    }

    public static class SerialRequestMngr
    {
        public static List<spSerialRequestGetAll_Result> GetAll()
        {
            // The request's own NAZIV_BIBLIOTEKE comes back twice, once under the alias
            // NAZIV_BIBLIOTEKE_SR; no library table is joined, so the name is the one stored with
            // the request.
            return Utils.Query<spSerialRequestGetAll_Result>(
                "select s.*, s.NAZIV_BIBLIOTEKE as NAZIV_BIBLIOTEKE_SR from SERIAL_REQUEST s order by s.DATUM_ZAHTJEVA desc");
        }

        public static void Update(SERIAL_REQUEST s)
        {
            // Every request column except id is written, including the three boolean flags; @p0 is
            // id.
            Utils.Execute("update SERIAL_REQUEST set ID_BIBLIOTEKE = @p1, NAZIV_BIBLIOTEKE = @p2, APP_OWNER = @p3, WORKSTATION = @p4, " +
                "MAC_ADDRESS = @p5, MODUL = @p6, USER_ADDRESS = @p7, USER_E_MAIL = @p8, USER_PHONE = @p9, SERIAL = @p10, " +
                "DATUM_ZAHTJEVA = @p11, DATUM_PREUZIMANJA = @p12, ODOBRENO = @p13, PREUZETO = @p14, IZMIRENE_OBAVEZE = @p15 where id = @p0",
                s.id, s.ID_BIBLIOTEKE, s.NAZIV_BIBLIOTEKE, s.APP_OWNER, s.WORKSTATION, s.MAC_ADDRESS, s.MODUL, s.USER_ADDRESS,
                s.USER_E_MAIL, s.USER_PHONE, s.SERIAL, s.DATUM_ZAHTJEVA, s.DATUM_PREUZIMANJA, s.ODOBRENO, s.PREUZETO, s.IZMIRENE_OBAVEZE);
        }

        public static void Delete(SERIAL_REQUEST s)
        {
            Utils.Execute("delete from SERIAL_REQUEST where id = @p0", s.id);
        }
    }

    /// <summary>Serial numbers made by the serial generator page.</summary>
    public static class SerialMngr
    {
        public static List<spGeneratedSerialsGetAll_Result> GetAll()
        {
            // The table "user" is quoted because user is a reserved word in PostgreSQL; the left
            // join keeps serials with no user_id or an unknown one, and their username is then
            // null.
            return Utils.Query<spGeneratedSerialsGetAll_Result>(
                "select s.*, u.username from generated_serials s left join \"user\" u on u.user_id = s.user_id order by s.date desc");
        }

        public static void Insert(generated_serials s)
        {
            // id is not written, and date is the caller's value rather than the server time.
            Utils.Execute("insert into generated_serials (user_id, date, workstation, modul, app_owner, serial) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                s.user_id, s.date, s.workstation, s.modul, s.app_owner, s.serial);
        }

        public static void Delete(generated_serials s)
        {
            Utils.Execute("delete from generated_serials where id = @p0", s.id);
        }
    }

    /// <summary>Errors reported by the libraries; an empty id lists all.</summary>
    public static class ErrorLogMngr
    {
        public static List<spErrorLogGetAllByID_Result> GetAllErrorsByID(string id)
        {
            // A null id goes the same way as an empty one; errors come newest first, with the
            // library name joined in where the id is known.
            return Utils.Query<spErrorLogGetAllByID_Result>(
                "select e.*, b.NAZIV_BIBLIOTEKE from ERROR_LOG e left join KORISNICI b on b.ID_BIBLIOTEKE = e.ID_KORISNIKA " +
                "where @p0 = '' or e.ID_KORISNIKA = @p0 order by e.DATUM desc", id ?? "");
        }

        public static void Delete(ERROR_LOG e)
        {
            Utils.Execute("delete from ERROR_LOG where ID = @p0", e.ID);
        }
    }
}
