/*
 * Checks the permission and general modal components through their IsBuka and IsBukaChanged pair,
 * with the dialog markup coming from the SfDialog stub (.e-dialog, .e-dlg-overlay). Each test
 * passes Catat as IsBukaChanged, so every value a component reports lands in the shared list
 * dilaporkan, next to any markers other callbacks add; tests clear it between phases. A closed
 * dialog is detected by its id vanishing, since the stub renders only its child parts while
 * Visible is false.
 */
using Blazored.Toast;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using SharedComponent.Components.IjinGPSGrup;
using SharedComponent.ModalGeneral;
using Xunit;

namespace SharedComponent.Tests
{
    public class DialogTests : BunitContext
    {
        /// <summary>
        /// Reports in call order: bools from IsBukaChanged and the marker "ijinkan" from
        /// IjinkanSekarang.
        /// </summary>
        private readonly List<object> dilaporkan = new();

        public DialogTests()
        {
            Services.AddBlazoredToast();
        }

        private EventCallback<bool> Catat() => EventCallback.Factory.Create<bool>(this, nilai => dilaporkan.Add(nilai));

        [Fact]
        public void PopUpIjinLokasi_IzinkanMemintaLaluMenutup_NantiSajaMenutup()
        {
            var cut = Render<PopUpIjinLokasi>(ps => ps
                .Add(p => p.IsBuka, true)
                .Add(p => p.IsBukaChanged, Catat())
                .Add(p => p.IjinkanSekarang, () => dilaporkan.Add("ijinkan")));

            // Index 1 is the allow button and index 0 the later button, as the checks after each
            // click show; allowing must run IjinkanSekarang before the false report.
            cut.FindAll(".tombol span")[1].Click();

            // Take(2) checks only the first two reports; any that follow are not checked.
            Assert.Equal(new object[] { "ijinkan", false }, dilaporkan.Take(2));
            Assert.Empty(cut.FindAll("#izinLokasi"));

            dilaporkan.Clear();
            // Rendering again with only IsBuka leaves the other parameters as they were, so Catat
            // and IjinkanSekarang still apply.
            cut.Render(ps => ps.Add(p => p.IsBuka, true));
            cut.FindAll(".tombol span")[0].Click();

            // Distinct then Single: false may be reported more than once, but nothing else may be.
            Assert.Equal(false, Assert.Single(dilaporkan.Distinct()));
            Assert.DoesNotContain("ijinkan", dilaporkan);
            Assert.Empty(cut.FindAll("#izinLokasi"));
        }

        [Fact]
        public void MengertiMenyembunyikanDialog_IndukMendengarFalseLewatClosed()
        {
            MengertiMenutup<PopupBlockLokasi>("#unblockIzinLokasi");
            MengertiMenutup<PopUpLokasiBelumJelas>("#reminderLokasi");
        }

        private void MengertiMenutup<T>(string id) where T : IComponent
        {
            dilaporkan.Clear();
            // Parameters are added by name because T is known only as an IComponent; both
            // components must take IsBuka and IsBukaChanged.
            var cut = Render<T>(ps => { ps.TryAdd("IsBuka", true); ps.TryAdd("IsBukaChanged", Catat()); });
            // The id and the e-dialog class on one element show the component's ID reaches the
            // stub's dialog div.
            Assert.Single(cut.FindAll($"{id}.e-dialog"));

            cut.Find(".tombol").Click();

            Assert.Empty(cut.FindAll(id));
            Assert.Equal(new object[] { false }, dilaporkan);
        }

        [Fact]
        public void LoadingFullPage_SpinnerSelamaIsBuka_DitutupIndukMelaporkanFalse()
        {
            var cut = Render<LoadingFullPage>(ps => ps.Add(p => p.IsBuka, true).Add(p => p.IsBukaChanged, Catat()));
            Assert.Single(cut.FindAll("#loadingFullPage #loading"));
            // The + selector requires the overlay to sit right after the dialog, which the stub
            // renders only when IsModal is set.
            Assert.Single(cut.FindAll("#loadingFullPage + .e-dlg-overlay"));

            // Here the parent closes it, and the exact list below still demands exactly one false
            // report.
            cut.Render(ps => ps.Add(p => p.IsBuka, false));

            Assert.Empty(cut.FindAll("#loading"));
            Assert.Equal(new object[] { false }, dilaporkan);
        }

        [Fact]
        public void PopupFiturComingSoon_TutupDanKlikOverlayMelaporkanFalse()
        {
            var cut = Render<PopupFiturComingSoon>(ps => ps.Add(p => p.IsBuka, true).Add(p => p.IsBukaChanged, Catat()));

            cut.Find("#fiturComingSoon .tombol span").Click();

            Assert.Empty(cut.FindAll("#fiturComingSoon"));
            Assert.Equal(new object[] { false }, dilaporkan);

            dilaporkan.Clear();
            cut.Render(ps => ps.Add(p => p.IsBuka, true));
            // The overlay click may report false more than once, so the test only requires at
            // least one report, all false, and the dialog gone.
            cut.Find(".e-dlg-overlay").Click();

            Assert.NotEmpty(dilaporkan);
            Assert.All(dilaporkan, nilai => Assert.Equal(false, nilai));
            Assert.Empty(cut.FindAll("#fiturComingSoon"));
        }

        [Fact]
        public void WarningKelengkapanData_ItemMenurutIjinModel_IsiDataMenuju_NavigasiLainDibatalkanSelamaTerbuka()
        {
            var nav = Services.GetRequiredService<NavigationManager>();
            var cut = Render<WarningKelengkapanData>(ps => ps.Add(p => p.IsBuka, true).Add(p => p.IsBukaChanged, Catat()));
            // With no IjinModel nothing is listed.
            Assert.Empty(cut.FindAll(".item"));

            // A fresh model lists two items; setting one flag true below leaves one, so each flag
            // left false lists its own item.
            var model = new WarningKelengkapanData.CekIjinScannerTransferDataNakesModel();
            cut.Render(ps => ps.Add(p => p.IjinModel, model));
            Assert.Equal(2, cut.FindAll(".item").Count);

            model.IjinDatakehamilan = true;
            // The same object is passed again after changing it, so the component must re-read its
            // flags on each render.
            cut.Render(ps => ps.Add(p => p.IjinModel, model));
            Assert.Equal("Data NIK", Assert.Single(cut.FindAll(".item p")).TextContent);
            cut.Find(".btnIsi").Click();
            Assert.EndsWith("/DataDiriPasien?focusVerifikasiId=true", nav.Uri);

            model.IjinDatakehamilan = false;
            model.IjinVerifikasiIdentitas = true;
            cut.Render(ps => ps.Add(p => p.IjinModel, model));
            cut.Find(".btnIsi").Click();
            Assert.EndsWith("/IndexDashboard?focusDataKehamilan=true", nav.Uri);
            // Its own navigation leaves the dialog open.
            Assert.Single(cut.FindAll("#warningDiary"));

            // Navigating elsewhere while it is open is cancelled: the address stays, the dialog
            // closes and false is reported. InvokeAsync runs this on the renderer's dispatcher.
            cut.InvokeAsync(() => nav.NavigateTo("/lain"));
            Assert.EndsWith("/IndexDashboard?focusDataKehamilan=true", nav.Uri);
            Assert.Empty(cut.FindAll("#warningDiary"));
            Assert.Contains(false, dilaporkan);

            // Once the dialog is closed, the same navigation goes through.
            cut.InvokeAsync(() => nav.NavigateTo("/lain"));
            Assert.EndsWith("/lain", nav.Uri);
        }
    }
}
