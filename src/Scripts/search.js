// Asks a search action with the form's fields and lists what it answers (0 when nothing is found).
function search(form, url, show) {
    var r = new XMLHttpRequest();
    r.open("GET", url + "?" + new URLSearchParams(new FormData(form)));
    r.onload = function () {
        var found = JSON.parse(r.responseText), list = document.getElementById("found");
        list.textContent = found === 0 ? "Nothing found" : "";
        (found || []).forEach(function (x) {
            list.appendChild(document.createElement("li")).textContent = show(x).join(", ");
        });
    };
    r.send();
    return false;
}
