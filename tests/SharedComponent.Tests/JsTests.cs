/*
 * Exercises components that call JavaScript through bUnit's JSInterop double. The IjinGPS test
 * stands in for the JS module by calling the component's public callback methods directly, then
 * checks which dialog shows, which module calls were made and what reaches the parent. The other
 * two check a module call's returned value, and that a global function is called once after the
 * first render and not at all for an empty class name.
 */
using Blazored.Toast;
using Bunit;
using Microsoft.JSInterop;
using SharedComponent.Components.IjinGPSGrup;
using SharedComponent.Components.JSFunction;
using Xunit;

namespace SharedComponent.Tests
{
    public class JsTests : BunitContext
    {
        [Fact]
        public async Task IjinGPS_IzinMembukaDialognya_IzinkanMemintaPosisi_HasilSampaiKeInduk()
        {
            Services.AddBlazoredToast();
            // Loose mode answers calls with no setup with default results instead of throwing, so
            // only the module import is set up.
            JSInterop.Mode = JSRuntimeMode.Loose;
            var modul = JSInterop.SetupModule("./_content/SharedComponent/JS/geoLocationJsInterop.js");
            var gagal = new List<bool>();
            IjinGPS.GeoCoordinates? sukses = null;
            var cut = Render<IjinGPS>(ps => ps
                .Add(p => p.GagalDaftarLokasi, gagal.Add)
                .Add(p => p.SuksesDaftarLokasi, lokasi => sukses = lokasi));
            // Rendering asks the module for the permission state at once; no dialog shows before
            // an answer arrives.
            modul.VerifyInvoke("getNavigationPermission");
            Assert.Empty(cut.FindAll(".e-dialog"));

            // Denied, undecided and prompt each open their own dialog; across these three answers
            // and the allow click GagalDaftarLokasi receives true three times.
            await cut.InvokeAsync(cut.Instance.DeniedNavigationPermission);
            Assert.Single(cut.FindAll("#unblockIzinLokasi"));
            await cut.InvokeAsync(cut.Instance.BelumJelasNavigationPermission);
            Assert.Single(cut.FindAll("#reminderLokasi"));
            await cut.InvokeAsync(cut.Instance.PromptNavigationPermission);
            // The last span in the prompt dialog's buttons is the allow button, which must ask the
            // module for the current position.
            cut.Find("#izinLokasi .tombol span:last-child").Click();
            modul.VerifyInvoke("getCurrentPosition");
            Assert.Equal(new[] { true, true, true }, gagal);

            // The coordinates reach SuksesDaftarLokasi unchanged: -6.2, 106.8 and accuracy 12.
            await cut.InvokeAsync(() => cut.Instance.OnSuccessAsync(new IjinGPS.GeoCoordinates { Latitude = -6.2, Longitude = 106.8, Accuracy = 12 }));
            Assert.Equal((-6.2, 106.8, 12d), (sukses!.Latitude, sukses.Longitude, sukses.Accuracy));
            // A failure reports true once more, making four.
            await cut.InvokeAsync(() => cut.Instance.OnFailedAsync("timeout"));
            Assert.Equal(4, gagal.Count(nilai => nilai));

            // The DotNetObjectReference sent with getNavigationPermission must be disposed with
            // the component; reading Value of a disposed reference throws ObjectDisposedException.
            var referensi = (DotNetObjectReference<IjinGPS>)modul.VerifyInvoke("getNavigationPermission").Arguments[0]!;
            await DisposeComponentsAsync();
            Assert.Throws<ObjectDisposedException>(() => referensi.Value);
        }

        [Fact]
        public async Task ExampleJsInterop_PromptMengembalikanJawabanShowPrompt()
        {
            // Only showPrompt with the argument "Nama?" is set up, answering "Siti"; in bUnit's
            // default strict mode any other call would throw.
            JSInterop.SetupModule("./_content/SharedComponent/exampleJsInterop.js").Setup<string>("showPrompt", "Nama?").SetResult("Siti");
            await using var interop = new ExampleJsInterop(JSInterop.JSRuntime);

            Assert.Equal("Siti", await interop.Prompt("Nama?"));
        }

        [Fact]
        public void EnableCardScrolling_SekaliSetelahRenderPertama_TidakDenganKelasKosong()
        {
            // The setup matches only "slider-media", which must be the default NamaClass.
            JSInterop.SetupVoid("enableDragScroll", "slider-media").SetVoidResult();
            var cut = Render<EnableCardScrolling>();
            // Rendering again must not call again: VerifyInvoke below expects exactly one call.
            cut.Render();

            Assert.Equal("slider-media", JSInterop.VerifyInvoke("enableDragScroll").Arguments.Single());

            // With an empty NamaClass no call is made, so the count stays at one.
            Render<EnableCardScrolling>(ps => ps.Add(p => p.NamaClass, ""));
            JSInterop.VerifyInvoke("enableDragScroll", 1);
        }
    }
}
