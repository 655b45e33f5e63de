// Author and title links list the records of the name clicked.
function CatalogLink(kind, link) {
    GV_Catalog.PerformCallback(kind + ';' + link.textContent);
}

function ClearSearch() {
    txtSearchItem.SetText('');
    FilterControl.SetText('');
    GV_Catalog.PerformCallback('');
}

// All libraries are selected on the first load (all selected = search everywhere).
function LibrariesInit(firstLoad) {
    if (firstLoad) gv_searchlibraries.SelectRows();
    SyncAllLibraries(gv_searchlibraries);
}

function SelectAllLibraries(on) {
    if (on) gv_searchlibraries.SelectRows(); else gv_searchlibraries.UnselectRows();
}

// The select-all box is checked while every library is selected.
function SyncAllLibraries(s) {
    var n = 0;
    while (s.GetRowKey(n) != null) n++;
    document.getElementById('cbAllLibraries').checked = s.GetSelectedRowCount() == n;
}
