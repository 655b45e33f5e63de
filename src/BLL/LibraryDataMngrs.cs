/*
 * Deletes and one lookup on the data the libraries send, each a single SQL statement run through
 * Utils. Rows are picked by composite keys of library id plus record id. Checkouts, connections
 * and feedback are also matched by a time stamp compared to the second. Only desiderats can be
 * inserted here, and only memberships can be read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BibliotekaWeb.ObjectModel;

namespace BibliotekaWeb.BLL
{
    // The data the libraries send: catalogue, members, checkouts, desiderats, feedback, connections.

    public static class CheckoutMngr
    {
        /// <summary>DATUM_POSUDBE is the checkout time as text, in the current culture or invariant.</summary>
        public static void Delete(POSUDBE p)
        {
            // When neither culture reads the text, Parse throws FormatException and nothing is
            // deleted.
            DateTime date;
            if (!DateTime.TryParse(p.DATUM_POSUDBE, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                date = DateTime.Parse(p.DATUM_POSUDBE, CultureInfo.InvariantCulture);
            // Both sides are cut to whole seconds, so a stored 10:15:30.734 matches a parsed
            // 10:15:30; the member id and the item id must match as well.
            Utils.Execute("delete from POSUDBE where ID_BIBLIOTEKE = @p0 and ID_BIBLIOTECKE_GRADJE = @p1 and ID_CLANA = @p2 " +
                "and date_trunc('second', DATUM_POSUDBE) = date_trunc('second', @p3)",
                p.ID_BIBLIOTEKE, p.ID_BIBLIOTECKE_GRADJE, p.ID_CLANA, date);
        }
    }

    public static class DesideratMngr
    {
        public static void Insert(DEZIDERATI d)
        {
            // ID is not written; ID_DEZIDERATA is the caller's own id, while Delete below matches
            // on ID.
            Utils.Execute("insert into DEZIDERATI (ID_DEZIDERATA, ID_BIBLIOTEKE, ID_CLANA, CLAN, AUTOR, NASLOV, ISBN, IZDAVAC, " +
                "MJESTO_IZDAVANJA, GODINA_IZDAVANJA, NAPOMENA, OBRADJEN, DATUM_UNOSA, ID_OPERATERA, OPERATER) " +
                "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)",
                d.ID_DEZIDERATA, d.ID_BIBLIOTEKE, d.ID_CLANA, d.CLAN, d.AUTOR, d.NASLOV, d.ISBN, d.IZDAVAC,
                d.MJESTO_IZDAVANJA, d.GODINA_IZDAVANJA, d.NAPOMENA, d.OBRADJEN, d.DATUM_UNOSA, d.ID_OPERATERA, d.OPERATER);
        }

        public static void Delete(DEZIDERATI d)
        {
            Utils.Execute("delete from DEZIDERATI where ID = @p0", d.ID);
        }
    }

    /// <summary>Connections of the libraries' desktop application.</summary>
    public static class LibraryActivityMngr
    {
        public static void Delete(CONNECTION_INFO c)
        {
            // The same truncation to the second as for checkouts, but the DateTime is bound as it
            // is, with no text parsing.
            Utils.Execute("delete from CONNECTION_INFO where ID_KORISNIKA = @p0 and date_trunc('second', DATUM_KONEKCIJE) = date_trunc('second', @p1)",
                c.ID_KORISNIKA, c.DATUM_KONEKCIJE);
        }
    }

    public static class LibraryMaterialMngr
    {
        public static void Delete(KATALOSKI_LISTICI k)
        {
            // Deletes the catalogue entry by library id and item id together.
            Utils.Execute("delete from KATALOSKI_LISTICI where ID_BIBLIOTEKE = @p0 and ID_BIBLIOTECKE_GRADJE = @p1",
                k.ID_BIBLIOTEKE, k.ID_BIBLIOTECKE_GRADJE);
        }
    }

    /// <summary>Members; their memberships go with them.</summary>
    public static class MemberMngr
    {
        public static void Delete(CLANOVI c)
        {
            Utils.Execute("delete from CLANOVI where ID_BIBLIOTEKE = @p0 and ID_CLANA = @p1", c.ID_BIBLIOTEKE, c.ID_CLANA);
        }
    }

    public static class MembershipMngr
    {
        /// <summary>
        /// The member's memberships paid up to the given date; an empty membership id gives all
        /// of them.
        /// </summary>
        public static List<CLANARINE> GetAllByIDs(string libraryId, string memberId, string membershipId, DateTime date)
        {
            // A null membership id becomes '' so that the all-memberships branch applies; payments
            // after the date are left out, and the newest payment comes first.
            return Utils.Query<CLANARINE>("select * from CLANARINE where ID_BIBLIOTEKE = @p0 and ID_CLANA = @p1 " +
                "and (@p2 = '' or ID_CLANARINE = @p2) and DATUM_UPLATE <= @p3 order by DATUM_UPLATE desc",
                libraryId, memberId, membershipId ?? "", date);
        }
    }

    public static class UserFeedbackMngr
    {
        public static void Delete(PRIJEDLOZI_POHVALE_KRITIKE f)
        {
            Utils.Execute("delete from PRIJEDLOZI_POHVALE_KRITIKE where ID_BIBLIOTEKE = @p0 and ID_PRIJEDLOGA = @p1 " +
                "and date_trunc('second', DATUM_UNOSA) = date_trunc('second', @p2)",
                f.ID_BIBLIOTEKE, f.ID_PRIJEDLOGA, f.DATUM_UNOSA);
        }
    }
}
