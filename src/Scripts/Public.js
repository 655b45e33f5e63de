// Client script of the public pages.

// Keeps the chosen language in the culture cookie for a year and loads the page again in it
// (as a new request, so a page shown after a postback is not posted again).
function SetCulture(culture) {
    var expires = new Date();
    expires.setFullYear(expires.getFullYear() + 1);
    document.cookie = "culture=" + culture + "; expires=" + expires.toUTCString() + "; path=/";
    window.location.href = window.location.pathname + window.location.search;
}

// Shows a text in the master page's message popup (ppMessage).
function ShowMessage(text) {
    lblMessageText.SetText(text);
    ppMessage.Show();
}
