/*
 * Row classes for the views of BibliotekaModelContainer: catalogue search, titles with authors,
 * library material, processing history, members, checkouts, overdue checkouts, desiderata,
 * feedback, the library connection log, and loan counts by author, title, member and member group.
 * Fields keep the view column names and types as they stand. A DateTime without ? always has a
 * value, while a DateTime? may be null. GODINA_IZDAVANJA is text in every view, so years compare
 * and sort as strings unless they are parsed.
 */
using System;

namespace BibliotekaWeb.ObjectModel
{
    // One row class per view of BibliotekaModelContainer. Every view but vwSearches belongs to
    // a web user (USER_ID, through the user's libraries); RowKey is unique in each view.

    public class vwSearch
    {
        public string RowKey { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string ID_BIBLIOTECKE_GRADJE { get; set; }
        public string NASLOV { get; set; }
        public string AUTORI { get; set; }
        public string NASLOVI { get; set; }
        public string IZDAVAC { get; set; }
        public string MJESTO_IZDAVANJA { get; set; }
        public string GODINA_IZDAVANJA { get; set; }
        public string ISBN { get; set; }
        public string SIGNATURA { get; set; }
        /// <summary>
        /// KATALOSKI_LISTIC appears only in this view; the other views expose the record's fields
        /// one by one.
        /// </summary>
        public string KATALOSKI_LISTIC { get; set; }
    }

    public class vwTitlesAuthor
    {
        public string RowKey { get; set; }
        /// <summary>
        /// Each row holds a single USER_ID, so a library linked to two web users yields each of its
        /// titles twice, once per user; filter by USER_ID before counting rows.
        /// </summary>
        public int USER_ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string ID_BIBLIOTECKE_GRADJE { get; set; }
        public string NASLOV { get; set; }
        public string AUTORI { get; set; }
        public string NASLOVI { get; set; }
        public string GODINA_IZDAVANJA { get; set; }
    }

    public class vwLibraryMaterial
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string ID_BIBLIOTECKE_GRADJE { get; set; }
        public string INVENTARNI_BROJ { get; set; }
        public string SIGNATURA { get; set; }
        public string NASLOV { get; set; }
        public string AUTORI { get; set; }
        public string IZDAVAC { get; set; }
        public string MJESTO_IZDAVANJA { get; set; }
        public string GODINA_IZDAVANJA { get; set; }
        public string ISBN { get; set; }
        /// <summary>
        /// DATUM_UNOSA is nullable here and in vwDesiderat but not in vwUserFeedback, where every
        /// row has an entry date.
        /// </summary>
        public DateTime? DATUM_UNOSA { get; set; }
    }

    public class vwProcessingHronology
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string ID_BIBLIOTECKE_GRADJE { get; set; }
        public string NASLOV { get; set; }
        public string AUTORI { get; set; }
        public DateTime DATUM_OBRADE { get; set; }
        public string OPERATER { get; set; }
        public string VRSTA_OBRADE { get; set; }
    }

    public class vwLibraryMember
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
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

    public class vwCheckout
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string ID_BIBLIOTECKE_GRADJE { get; set; }
        public string NASLOV { get; set; }
        public string AUTORI { get; set; }
        public string ID_CLANA { get; set; }
        public string CLAN { get; set; }
        /// <summary>
        /// DATUM_POSUDBE and ROK_VRACANJA always hold a value; DATUM_VRACANJA is null while no
        /// return date is stored. VRACENO is its own column from the view and is not computed here
        /// from DATUM_VRACANJA.
        /// </summary>
        public DateTime DATUM_POSUDBE { get; set; }
        public DateTime ROK_VRACANJA { get; set; }
        public DateTime? DATUM_VRACANJA { get; set; }
        public bool VRACENO { get; set; }
    }

    /// <summary>An overdue checkout: not returned and past its due date.</summary>
    public class vwDelay
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string ID_BIBLIOTECKE_GRADJE { get; set; }
        public string NASLOV { get; set; }
        public string AUTORI { get; set; }
        public string ID_CLANA { get; set; }
        public string CLAN { get; set; }
        public DateTime DATUM_POSUDBE { get; set; }
        public DateTime ROK_VRACANJA { get; set; }
        /// <summary>
        /// DANA_KASNJENJA is a stored int read from the view; nothing in this class recomputes it
        /// from ROK_VRACANJA.
        /// </summary>
        public int DANA_KASNJENJA { get; set; }
    }

    public class vwDesiderat
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        /// <summary>
        /// ID (int) and ID_DEZIDERATA (string) are separate columns; RowKey remains the row key.
        /// </summary>
        public int ID { get; set; }
        public string ID_DEZIDERATA { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string CLAN { get; set; }
        public string AUTOR { get; set; }
        public string NASLOV { get; set; }
        public string ISBN { get; set; }
        public string IZDAVAC { get; set; }
        public string MJESTO_IZDAVANJA { get; set; }
        public string GODINA_IZDAVANJA { get; set; }
        public string NAPOMENA { get; set; }
        /// <summary>
        /// OBRADJEN is non-nullable, so each row is either true or false, with no unknown state.
        /// </summary>
        public bool OBRADJEN { get; set; }
        public DateTime? DATUM_UNOSA { get; set; }
        public string ID_OPERATERA { get; set; }
        public string OPERATER { get; set; }
    }

    public class vwUserFeedback
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string ID_PRIJEDLOGA { get; set; }
        public DateTime DATUM_UNOSA { get; set; }
        public string ID_CLANA { get; set; }
        public string CLAN { get; set; }
        public string VRSTA { get; set; }
        public string TEKST { get; set; }
    }

    public class vwLibraryActivityLog
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        /// <summary>
        /// This view has no ID_BIBLIOTEKE. A row carries ID_KORISNIKA and NAZIV_BIBLIOTEKE instead,
        /// so it cannot be matched to other views on ID_BIBLIOTEKE.
        /// </summary>
        public string ID_KORISNIKA { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public DateTime DATUM_KONEKCIJE { get; set; }
        public string RADNA_STANICA { get; set; }
        public string MODUL { get; set; }
        public string IP_ADRESA { get; set; }
    }

    public class vwAnalysisActivityByAuthor
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        /// <summary>
        /// There is no library column here, nor in the title and member-group counts, so rows for
        /// different libraries of one user can be told apart only by RowKey.
        /// </summary>
        public string AUTORI { get; set; }
        public int BROJ_POSUDBI { get; set; }
    }

    public class vwAnalysisActivityByTitle
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        public string NASLOV { get; set; }
        public int BROJ_POSUDBI { get; set; }
    }

    public class vwAnalysisActivityByMember
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        /// <summary>
        /// Unlike the author, title and group counts, this one keeps the library columns with each
        /// member.
        /// </summary>
        public string ID_BIBLIOTEKE { get; set; }
        public string NAZIV_BIBLIOTEKE { get; set; }
        public string ID_CLANA { get; set; }
        public string CLAN { get; set; }
        public int BROJ_POSUDBI { get; set; }
    }

    public class vwAnalysisActivityByMemberGroup
    {
        public string RowKey { get; set; }
        public int USER_ID { get; set; }
        public string GRUPA_CLANOVA { get; set; }
        public int BROJ_POSUDBI { get; set; }
    }
}
