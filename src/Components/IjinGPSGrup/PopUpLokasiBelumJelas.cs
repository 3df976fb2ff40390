/*
 * Shows a modal Syncfusion dialog with a location-access reminder and a single "Mengerti" button.
 * The dialog's visibility follows the IsBuka parameter. The button clears IsBuka locally, and the
 * re-render hides the dialog. The dialog's Closed event then runs Tutup, which reports false to
 * the parent through IsBukaChanged, so a two-way binding on IsBuka stays in step.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Syncfusion.Blazor.Popups;
using System;

namespace SharedComponent.Components.IjinGPSGrup
{
    public class PopUpLokasiBelumJelas: ComponentBase
    {
        private const string KontenMarkup =
            "<div class=\"konten\"><img src=\"https://patientstore.example/aset/PopUpNotifLokasi/imageReminderLokasi.png\">\r\n" +
            "                <p>Akses Lokasi Dibutuhkan</p>\r\n" +
            "                <p>Pastikan GPS anda sudah aktif untuk mendapatkan rekomendasi layanan kesehatan terbaik di sekitar anda.</p></div>\r\n            ";

        /// <summary>
        /// Rendered as a sibling after the dialog. Its selectors target the id "reminderLokasi", so
        /// the ID attribute given to SfDialog must keep that exact value or these rules stop
        /// applying.
        /// </summary>
        private const string GayaDialog =
            "<style>\r\n" +
            "    #reminderLokasi.e-dialog {\r\n" +
            "        max-width: 330px;\r\n" +
            "        max-height: unset !important;\r\n" +
            "        border-radius: .5rem;\r\n" +
            "    }\r\n" +
            "    #reminderLokasi.e-dialog .e-dlg-content {\r\n" +
            "        padding: 0 !important;\r\n" +
            "        background-color: #fff;\r\n" +
            "        border-radius: .5rem;\r\n" +
            "        user-select: none;\r\n" +
            "    }\r\n" +
            "</style>";
        
        [Parameter]
        public bool IsBuka { get; set; } = false;
        [Parameter]
        public EventCallback<bool> IsBukaChanged { get; set; }

        /// <summary>
        /// The integers passed to the builder are sequence numbers that Blazor uses to diff one
        /// render against the next. They must stay constant literals for each call site, never
        /// computed values.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SfDialog>(0);
            builder.AddAttribute(1, "ID", "reminderLokasi");
            builder.AddAttribute(2, "IsModal", true);
            builder.AddAttribute(3, "ShowCloseIcon", false);
            builder.AddAttribute(4, "ZIndex", 1001d);
            builder.AddAttribute(5, "Visible", IsBuka);
            // Updates only this component's copy when the dialog changes its own visibility. The
            // parent learns of a close only when Tutup runs on the Closed event.
            builder.AddAttribute(6, "VisibleChanged", EventCallback.Factory.Create<bool>(this, nilai => IsBuka = nilai));
            builder.AddAttribute(7, "ChildContent", new RenderFragment(IsiDialog));
            builder.CloseComponent();
            builder.AddMarkupContent(8, GayaDialog);
        }

        private void IsiDialog(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DialogEvents>(0);
            builder.CloseComponent();

            builder.OpenComponent<DialogTemplates>(1);
            builder.AddAttribute(2, "Content", new RenderFragment(KontenDialog));
            builder.CloseComponent();

            builder.OpenComponent<DialogAnimationSettings>(3);
            builder.AddAttribute(4, "Effect", DialogEffect.Zoom);
            builder.AddAttribute(5, "Duration", 200d);
            builder.CloseComponent();

            builder.OpenComponent<DialogEvents>(6);
            builder.AddAttribute(7, "Closed", EventCallback.Factory.Create<CloseEventArgs>(this, Tutup));
            builder.CloseComponent();
        }

        private void KontenDialog(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, KontenMarkup);
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "tombol");
            // The callback is bound to this component, so the component re-renders after the click
            // and passes Visible as false to the dialog, which then closes and raises Closed.
            builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => IsBuka = false));
            builder.AddContent(4, "Mengerti");
            builder.CloseElement();
        }

        private async Task Tutup()
        {
            IsBuka = false;
            await IsBukaChanged.InvokeAsync(IsBuka);
        }

    }
}
