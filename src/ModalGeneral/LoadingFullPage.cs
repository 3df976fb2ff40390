/*
 * Renders a full-page modal Syncfusion dialog that holds only an SVG spinner, plus a style block
 * that makes the dialog transparent and full height. Visibility is bound two ways. The dialog's
 * VisibleChanged updates IsBuka locally, and its Closed event runs Tutup, which reports false back
 * through IsBukaChanged. The dialog has no close icon and no button, so it is shown and hidden
 * only through the IsBuka value the parent passes in.
 */
using Syncfusion.Blazor;
using Syncfusion.Blazor.Popups;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.ComponentModel.DataAnnotations;

namespace SharedComponent.ModalGeneral
{
    public class LoadingFullPage : ComponentBase
    {
        [Parameter]
        public bool IsBuka { get; set; }
        [Parameter]
        public EventCallback<bool> IsBukaChanged { get; set; }

        private void Tutup()
        {
            IsBuka = false;
            // The returned task is not awaited, so Tutup returns while any asynchronous part of
            // the parent's handler may still be running.
            IsBukaChanged.InvokeAsync(IsBuka); //untuk ke parent
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SfDialog>(0);
            builder.AddAttribute(1, "ID", "loadingFullPage");
            builder.AddAttribute(2, "IsModal", true);
            builder.AddAttribute(3, "ShowCloseIcon", false);
            builder.AddAttribute(4, "ZIndex", 1001d);
            builder.AddAttribute(5, "Visible", IsBuka);
            // Keeps the local IsBuka in step when the dialog changes its own visibility. The
            // parent learns of the close only through Tutup, via Closed.
            builder.AddAttribute(6, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => IsBuka = value));
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(dialog =>
            {
                // This DialogEvents sets no handlers. The Closed handler is attached by the second
                // DialogEvents further down.
                dialog.OpenComponent<DialogEvents>(8);
                dialog.CloseComponent();

                dialog.OpenComponent<DialogTemplates>(9);
                dialog.AddAttribute(10, "Content", (RenderFragment)(content =>
                {
                    content.AddMarkupContent(11, "<div class=\"wrapper\"><div id=\"loading\"><svg viewBox=\"0 0 100 100\"><defs><filter id=\"shadow\"><feDropShadow dx=\"0\" dy=\"0\" stdDeviation=\"1.5\" flood-color=\"#fff\"></feDropShadow></filter></defs>\n<circle id=\"muter\" cx=\"50\" cy=\"50\" r=\"45\"></circle></svg></div></div>");
                }));
                dialog.CloseComponent();

                dialog.OpenComponent<DialogEvents>(12);
                dialog.AddAttribute(13, "Closed", EventCallback.Factory.Create<CloseEventArgs>(this, Tutup));
                dialog.CloseComponent();
            }));
            // Escape would hide the spinner too, so only the parent hides it.
            builder.AddAttribute(15, "CloseOnEscape", false);
            builder.CloseComponent();

            // The selectors find the dialog by the ID loadingFullPage set above, so renaming that
            // ID means editing these selectors too.
            builder.AddMarkupContent(14, @"<style>
    #loadingFullPage.e-dialog {
        height: 100%;
        max-height: unset !important;
        background-color: transparent;
        box-shadow: none;
    }
    #loadingFullPage.e-dialog .e-dlg-content {
        padding: 0;
        background-color: transparent;
    }
    #loadingFullPage.e-dialog + .e-dlg-overlay { 
        /*buat overlay*/
    } 
</style>");
        }
    }
}
