var dialog = document.body.appendChild(document.createElement("dialog"));
document.querySelector("[name=CreateApplication]").onclick = async function () {
    dialog.innerHTML = await (await fetch("/OpenIddict/Applications/CreateModal")).text();
    dialog.querySelector("[name=Cancel]").onclick = function () {
        dialog.close();
    };
    dialog.querySelector("form").onsubmit = async function (event) {
        event.preventDefault();
        var response = await fetch(this.action, { method: "post", body: new FormData(this) });
        response.status == 204 ? dialog.close() : alert(await response.text());
    };
    dialog.showModal();
};
