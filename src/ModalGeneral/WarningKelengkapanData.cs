/*
 * Shows a modal dialog that slides up from the bottom and lists the data a user must still supply
 * before a feature works. It shows a "Data Kehamilan" row when IjinModel.IjinDatakehamilan is
 * false and a "Data NIK" row when IjinVerifikasiIdentitas is false. Each row's button navigates to
 * /IndexDashboard or /DataDiriPasien with a query flag. A NavigationLock checks every internal
 * navigation. Targets containing those two paths go through, and any other target is cancelled and
 * closes the dialog if it is open. Tutup awaits the parent's IsBukaChanged callback, so closing is
 * reported to the parent.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Web;
using Syncfusion.Blazor;
using Syncfusion.Blazor.Popups;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.WebUtilities;
using System.ComponentModel.DataAnnotations;


namespace SharedComponent.ModalGeneral
{
    public class WarningKelengkapanData : ComponentBase
    {
        [Parameter]
        public bool IsBuka { get; set; }
        [Parameter]
        public EventCallback<bool> IsBukaChanged { get; set; }
        /// <summary>
        /// When this is null, no rows are rendered, but the heading, the info note and the close
        /// button still appear.
        /// </summary>
        [Parameter]
        public CekIjinScannerTransferDataNakesModel? IjinModel { get; set; }

        [Inject] private NavigationManager _navMan { get; set; } = null!;
        [Inject] private Blazored.Toast.Services.IToastService _toast {get;set;} = null!;

        //ini kasih classnya sendiri
        public class CekIjinScannerTransferDataNakesModel{
            public bool IjinDatakehamilan {get;set;}=false;
            public bool IjinVerifikasiIdentitas {get;set;}=false;
        }


        /// <summary>
        /// Awaits the parent's callback, so TutupModalDariNavigation finishes only after the parent
        /// has handled the close.
        /// </summary>
        private async Task Tutup()
        {
            IsBuka = false;
            await IsBukaChanged.InvokeAsync(IsBuka); //untuk ke parent
        }
        /// <summary>
        /// Runs before every internal navigation while this component is rendered, whether or not
        /// the dialog is open. The check is a case-sensitive substring test. For example,
        /// "/IndexDashboard?focusDataKehamilan=true" contains "/IndexDashboard" and proceeds, while
        /// "/Profil" with IsBuka true is cancelled and the dialog closes.
        /// </summary>
        private async Task TutupModalDariNavigation(Microsoft.AspNetCore.Components.Routing.LocationChangingContext context){
            if(context.TargetLocation.Contains("/IndexDashboard")||context.TargetLocation.Contains("/DataDiriPasien")){

            }else{
                // With the dialog closed, navigation to any target proceeds unchanged. The lock
                // only takes effect while the dialog is showing.
                if(IsBuka){
                    // Cancels the navigation, then runs Tutup, which closes the dialog and awaits
                    // the parent's callback.
                    context.PreventNavigation();
                    await Tutup();
                }
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SfDialog>(0);
            builder.AddAttribute(1, "ID", "warningDiary");
            builder.AddAttribute(2, "IsModal", true);
            builder.AddAttribute(3, "ShowCloseIcon", false);
            builder.AddAttribute(4, "ZIndex", 1001d);
            builder.AddAttribute(5, "Visible", IsBuka);
            builder.AddAttribute(6, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => IsBuka = value));
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(dialog =>
            {
                dialog.OpenComponent<DialogEvents>(8);
                dialog.CloseComponent();

                dialog.OpenComponent<DialogTemplates>(9);
                dialog.AddAttribute(10, "Content", (RenderFragment)(content =>
                {
                    content.OpenElement(11, "div");
                    content.AddAttribute(12, "class", "isi");
                    content.AddMarkupContent(13, "<p class=\"judul\">Perhatian</p>");
                    content.AddMarkupContent(14, "<p class=\"sub\">Fitur ini memerlukan data pendukung agar dapat digunakan secara maksimal. Lengkapi data berikut terlebih dahulu sebelum memulai menggunakan fitur.</p>");
                    content.OpenElement(15, "div");
                    content.AddAttribute(16, "class", "listData");
                    if(IjinModel!=null)
                    {
                        if(!IjinModel.IjinDatakehamilan){
                            content.OpenElement(17, "div");
                            content.AddAttribute(18, "class", "item");
                            content.AddMarkupContent(19, "<div class=\"wrap\"><img src=\"https://assets.example/aset/fetus/fetusNotFound.png\" class=\"janin\">\n<p>Data Kehamilan</p></div>");
                            content.OpenElement(20, "div");
                            content.AddAttribute(21, "class", "btnIsi");
                            // Builds "/IndexDashboard?focusDataKehamilan=true", which the lock
                            // lets through. The two false arguments mean no forced full page
                            // reload and no replacement of the history entry.
                            content.AddAttribute(22, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _navMan.NavigateTo(QueryHelpers.AddQueryString("/IndexDashboard", "focusDataKehamilan", "true"), false, false)));
                            content.AddContent(23, "Isi Data");
                            content.CloseElement();
                            content.CloseElement();
                        }
                        if(!IjinModel.IjinVerifikasiIdentitas){
                            content.OpenElement(24, "div");
                            content.AddAttribute(25, "class", "item");
                            content.AddMarkupContent(26, "<div class=\"wrap\"><img src=\"https://assets.example/aset/VerifikasiKTP/panduanKtp.png\" class=\"ktp\">\n<p>Data NIK</p></div>");
                            content.OpenElement(27, "div");
                            content.AddAttribute(28, "class", "btnIsi");
                            // Builds "/DataDiriPasien?focusVerifikasiId=true", the other target
                            // that the lock allows.
                            content.AddAttribute(29, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _navMan.NavigateTo(QueryHelpers.AddQueryString("/DataDiriPasien", "focusVerifikasiId", "true"), false, false)));
                            content.AddContent(30, "Isi Data");
                            content.CloseElement();
                            content.CloseElement();
                        }
                    }
                    // Closes listData, which exists even when it holds no rows. The info note
                    // follows inside the isi div, so it sits below the list.
                    content.CloseElement();
                    content.AddMarkupContent(31, "<div class=\"info\"><i class=\"fas fa-info-circle\"></i>\n<p>Bunda bisa memasukkan data ini di lain waktu, namun fitur tidak dapat digunakan hingga bunda melengkapi data yang dibutuhkan.</p></div>");
                    content.CloseElement();

                    content.OpenElement(32, "div");
                    content.AddAttribute(33, "class", "tombol");
                    content.OpenElement(34, "button");
                    content.AddAttribute(35, "tabindex", "-1");
                    content.AddAttribute(36, "class", "plainBtn btnDanger full phill");
                    // Only sets the flag. The re-render hides the dialog, and its Closed event
                    // then runs Tutup to notify the parent.
                    content.AddAttribute(37, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => IsBuka = false));
                    content.AddContent(38, "tutup");
                    content.CloseElement();
                    content.CloseElement();
                }));
                dialog.CloseComponent();

                // Slides in from the bottom over 200 milliseconds.
                dialog.OpenComponent<DialogAnimationSettings>(39);
                dialog.AddAttribute(40, "Effect", DialogEffect.SlideBottom);
                dialog.AddAttribute(41, "Duration", 200d);
                dialog.CloseComponent();

                dialog.OpenComponent<DialogEvents>(42);
                dialog.AddAttribute(43, "Closed", EventCallback.Factory.Create<CloseEventArgs>(this, Tutup));
                dialog.AddAttribute(44, "OnOverlayModalClick", EventCallback.Factory.Create<OverlayModalClickEventArgs>(this, Tutup));
                dialog.CloseComponent();
            }));
            builder.CloseComponent();

            // Rendered next to the dialog, not inside it, so the lock is active whenever this
            // component is on the page, not only while the dialog is visible.
            builder.OpenComponent<NavigationLock>(45);
            builder.AddAttribute(46, "OnBeforeInternalNavigation", EventCallback.Factory.Create<LocationChangingContext>(this, TutupModalDariNavigation));
            builder.CloseComponent();

            // These rules find the dialog by the ID warningDiary set above, so the ID and the
            // selectors must change together.
            builder.AddMarkupContent(47, @"<style>
    #warningDiary.e-dialog {
        margin: 1rem;
        border-radius: 1rem;
    }
    #warningDiary.e-dialog .e-dlg-content {
        display: flex;
        flex-direction: column;
        padding: 0;
        border-radius: 1rem;
    }
</style>");
        }
    }
}
