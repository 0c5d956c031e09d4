document.addEventListener("change", function () {
    var hideInputs = document.querySelector(".HideInputs");
    if (!hideInputs) return;
    var checked = function (name) {
        return document.getElementById("Application_" + name).checked;
    };
    hideInputs.style.display = checked("AllowAuthorizationCodeFlow") || checked("AllowImplicitFlow") || checked("AllowHybridFlow") ? "" : "none";
    document.querySelector(".PostLogoutRedirectUrisInput").style.display = checked("AllowEndSessionEndpoint") ? "" : "none";
    document.getElementById("Application_AllowRefreshTokenFlow").disabled = !(checked("AllowAuthorizationCodeFlow") || checked("AllowHybridFlow") || checked("AllowPasswordFlow") || checked("AllowDeviceAuthorizationEndpoint"));
});
