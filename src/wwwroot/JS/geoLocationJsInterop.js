// The browser's side of IjinGPS: asks for the location permission and the position, and hands
// each outcome back to IjinGPS's [JSInvokable] methods through its DotNetObjectReference.

export async function getNavigationPermission(dotNetReference) {
    let izin;
    try {
        izin = await navigator.permissions.query({ name: "geolocation" });
    } catch {
        // No Permissions API, or the query failed.
        await dotNetReference.invokeMethodAsync("BelumJelasNavigationPermission");
        return;
    }
    if (izin.state === "granted") {
        getCurrentPosition(dotNetReference);
    } else if (izin.state === "prompt") {
        await dotNetReference.invokeMethodAsync("PromptNavigationPermission");
    } else if (izin.state === "denied") {
        await dotNetReference.invokeMethodAsync("DeniedNavigationPermission");
    }
}

export function getCurrentPosition(dotNetReference) {
    if (!navigator.geolocation) {
        dotNetReference.invokeMethodAsync("OnFailedAsync", "Geolocation tidak tersedia");
        return;
    }
    navigator.geolocation.getCurrentPosition(
        posisi => dotNetReference.invokeMethodAsync("OnSuccessAsync", {
            latitude: posisi.coords.latitude,
            longitude: posisi.coords.longitude,
            accuracy: posisi.coords.accuracy
        }),
        galat => {
            if (galat.code === galat.PERMISSION_DENIED) {
                dotNetReference.invokeMethodAsync("DeniedNavigationPermission");
            } else if (galat.code === galat.POSITION_UNAVAILABLE) {
                dotNetReference.invokeMethodAsync("BelumJelasNavigationPermission");
            } else {
                dotNetReference.invokeMethodAsync("OnFailedAsync", galat.message);
            }
        });
}
