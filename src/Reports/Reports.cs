/*
 * Report classes, each built entirely in its constructor. It sets the DisplayName caption and
 * fills DataSource with the DataTable that Utils.Table returns. The values after the SQL fill @p0,
 * @p1 and @p2 in that order, as the queries use them. Three reports count checkouts, catalogue
 * records or members per library; two list libraries or titles. Nothing is queried after
 * construction, so a report shows the data as it stood when the report object was created.
 */
using System;
using BibliotekaWeb.BLL;
using DevExpress.XtraReports.UI;

namespace BibliotekaWeb.Reports
{
    // The reports of ReportViewer.aspx. Each one covers the libraries linked to the given web
    // user (user_in_library) and holds its rows as a DataTable whose column names are the
    // report's column headings.

    /// <summary>Checkouts per library between two dates (both days included).</summary>
    public class CirculationCount : XtraReport
    {
        public CirculationCount(DateTime from, DateTime to, int userId)
        {
            DisplayName = "Cirkulacija od " + from.ToString("dd.MM.yyyy.") + " do " + to.ToString("dd.MM.yyyy.");
            // The from date is cut to midnight, and the upper bound is midnight after to, tested
            // with a strict <, so both whole days count. For from = to, the range is exactly that
            // one day. The left join keeps libraries with no checkouts, and count(p.ID_CLANA)
            // skips the null, giving 0. ::int casts the PostgreSQL bigint count to integer.
            DataSource = Utils.Table(
                "select b.ID_BIBLIOTEKE as \"Šifra\", b.NAZIV_BIBLIOTEKE as \"Biblioteka\", count(p.ID_CLANA)::int as \"Broj posudbi\" " +
                "from user_in_library ul join KORISNICI b on b.ID_BIBLIOTEKE = ul.ID_BIBLIOTEKE " +
                "left join POSUDBE p on p.ID_BIBLIOTEKE = b.ID_BIBLIOTEKE and p.DATUM_POSUDBE >= @p1 and p.DATUM_POSUDBE < @p2 " +
                "where ul.user_id = @p0 group by b.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE order by b.NAZIV_BIBLIOTEKE",
                userId, from.Date, to.Date.AddDays(1));
        }
    }

    /// <summary>Library material (catalogue records) per library.</summary>
    public class LibraryMaterialCount : XtraReport
    {
        public LibraryMaterialCount(int userId)
        {
            DisplayName = "Bibliotečka građa po bibliotekama";
            // Has the same shape as the checkout count: the left join keeps libraries with no
            // catalogue records, which show 0.
            DataSource = Utils.Table(
                "select b.ID_BIBLIOTEKE as \"Šifra\", b.NAZIV_BIBLIOTEKE as \"Biblioteka\", count(k.ID_BIBLIOTECKE_GRADJE)::int as \"Broj jedinica građe\" " +
                "from user_in_library ul join KORISNICI b on b.ID_BIBLIOTEKE = ul.ID_BIBLIOTEKE " +
                "left join KATALOSKI_LISTICI k on k.ID_BIBLIOTEKE = b.ID_BIBLIOTEKE " +
                "where ul.user_id = @p0 group by b.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE order by b.NAZIV_BIBLIOTEKE", userId);
        }
    }

    /// <summary>Members per library.</summary>
    public class MembersCount : XtraReport
    {
        public MembersCount(int userId)
        {
            DisplayName = "Članovi po bibliotekama";
            // Members are counted by ID_CLANA; a linked library without members shows 0.
            DataSource = Utils.Table(
                "select b.ID_BIBLIOTEKE as \"Šifra\", b.NAZIV_BIBLIOTEKE as \"Biblioteka\", count(c.ID_CLANA)::int as \"Broj članova\" " +
                "from user_in_library ul join KORISNICI b on b.ID_BIBLIOTEKE = ul.ID_BIBLIOTEKE " +
                "left join CLANOVI c on c.ID_BIBLIOTEKE = b.ID_BIBLIOTEKE " +
                "where ul.user_id = @p0 group by b.ID_BIBLIOTEKE, b.NAZIV_BIBLIOTEKE order by b.NAZIV_BIBLIOTEKE", userId);
        }
    }

    public class LibrariesList : XtraReport
    {
        public LibrariesList(int userId)
        {
            DisplayName = "Spisak biblioteka";
            // The left joins keep libraries whose canton or group has no match, with null in
            // Kanton or Grupa; there is one row per linked library.
            DataSource = Utils.Table(
                "select b.ID_BIBLIOTEKE as \"Šifra\", b.NAZIV_BIBLIOTEKE as \"Biblioteka\", b.NAZIV_MJESTA as \"Mjesto\", " +
                "b.ADRESA as \"Adresa\", b.TELEFON as \"Telefon\", b.E_MAIL as \"E-mail\", k.NAZIV_KANTONA as \"Kanton\", g.NAZIV_GRUPE as \"Grupa\" " +
                "from user_in_library ul join KORISNICI b on b.ID_BIBLIOTEKE = ul.ID_BIBLIOTEKE " +
                "left join KANTONI k on k.ID_KANTONA = b.ID_KANTONA left join KORISNICI_GRUPE g on g.ID_GRUPE = b.ID_GRUPE " +
                "where ul.user_id = @p0 order by b.NAZIV_BIBLIOTEKE", userId);
        }
    }

    public class TitlesList : XtraReport
    {
        public TitlesList(int userId)
        {
            DisplayName = "Spisak naslova";
            // This is an inner join: a linked library with no catalogue records gives no rows, and
            // each record gives one row, ordered by library name and then by title.
            DataSource = Utils.Table(
                "select b.NAZIV_BIBLIOTEKE as \"Biblioteka\", k.NASLOV as \"Naslov\", k.AUTORI as \"Autori\", " +
                "k.IZDAVAC as \"Izdavač\", k.GODINA_IZDAVANJA as \"Godina\", k.SIGNATURA as \"Signatura\" " +
                "from user_in_library ul join KORISNICI b on b.ID_BIBLIOTEKE = ul.ID_BIBLIOTEKE " +
                "join KATALOSKI_LISTICI k on k.ID_BIBLIOTEKE = b.ID_BIBLIOTEKE " +
                "where ul.user_id = @p0 order by b.NAZIV_BIBLIOTEKE, k.NASLOV", userId);
        }
    }
}
