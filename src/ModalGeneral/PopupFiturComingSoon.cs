/*
 * Renders a small modal Syncfusion dialog that says a feature is not available yet. It shows an
 * image, fixed text and one close button, plus CSS scoped to the dialog's ID. IsBuka drives
 * visibility, and the dialog's VisibleChanged keeps it in step locally. The dialog closes three
 * ways. The button only sets IsBuka to false, and the next render hides the dialog. The dialog's
 * Closed event and a click on the modal overlay both run Tutup, which sets IsBuka to false and
 * passes false to the parent through IsBukaChanged.
 */
using Microsoft.AspNetCore.Components.Web;
using Syncfusion.Blazor;
using Syncfusion.Blazor.Popups;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.ComponentModel.DataAnnotations;


namespace SharedComponent.ModalGeneral
{
    public class PopupFiturComingSoon : ComponentBase
    {
        [Parameter]
        public bool IsBuka { get; set; }
        [Parameter]
        public EventCallback<bool> IsBukaChanged { get; set; }

        /// <summary>
        /// Serves both the Closed event and overlay clicks. The callback task is not awaited, so
        /// any asynchronous work in the parent's handler can finish after Tutup has returned.
        /// </summary>
        private void Tutup()
        {
            IsBuka = false;
            IsBukaChanged.InvokeAsync(IsBuka); //untuk ke parent
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SfDialog>(0);
            builder.AddAttribute(1, "ID", "fiturComingSoon");
            builder.AddAttribute(2, "IsModal", true);
            builder.AddAttribute(3, "ShowCloseIcon", false);
            builder.AddAttribute(4, "ZIndex", 1001d);
            builder.AddAttribute(5, "Visible", IsBuka);
            // Updates only the local flag. The parent hears of the change only through Tutup.
            builder.AddAttribute(6, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => IsBuka = value));
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(dialog =>
            {
                dialog.OpenComponent<DialogEvents>(8);
                dialog.CloseComponent();

                dialog.OpenComponent<DialogTemplates>(9);
                dialog.AddAttribute(10, "Content", (RenderFragment)(content =>
                {
                    // The CSS below places this image absolutely, 2rem above its wrapper, and
                    // gives the wrapper a min-height of 200px so that the text does not slide up
                    // under the image.
                    content.AddMarkupContent(11, "<div class=\"gambar\"><img src=\"https://assets.example/aset/Global/coming-soon-pasien.png\"></div>");
                    content.AddMarkupContent(12, "<div class=\"teks\"><p>Coming Soon</p>\n<p>Fitur dalam proses pengerjaan, akan segera tersedia dalam waktu dekat.</p></div>");
                    content.OpenElement(13, "div");
                    content.AddAttribute(14, "class", "tombol");
                    content.OpenElement(15, "span");
                    // Only flips the local flag. The event callback re-renders this component, the
                    // dialog receives Visible false, and once it closes, Closed runs Tutup to
                    // inform the parent.
                    content.AddAttribute(16, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => IsBuka = false));
                    content.AddContent(17, "Tutup");
                    content.CloseElement();
                    content.CloseElement();
                }));
                dialog.CloseComponent();

                // Zoom effect lasting 200 milliseconds for showing and hiding.
                dialog.OpenComponent<DialogAnimationSettings>(18);
                dialog.AddAttribute(19, "Effect", DialogEffect.Zoom);
                dialog.AddAttribute(20, "Duration", 200d);
                dialog.CloseComponent();

                dialog.OpenComponent<DialogEvents>(21);
                dialog.AddAttribute(22, "Closed", EventCallback.Factory.Create<CloseEventArgs>(this, Tutup));
                // A click on the dark overlay behind the modal closes it through Tutup, in the
                // same way as a normal close.
                dialog.AddAttribute(23, "OnOverlayModalClick", EventCallback.Factory.Create<OverlayModalClickEventArgs>(this, Tutup));
                dialog.CloseComponent();
            }));
            builder.CloseComponent();

            // Every selector depends on the ID fiturComingSoon. The button colours use a --primer
            // custom property that this component does not define, so it has to come from the
            // surrounding page's styles.
            builder.AddMarkupContent(24, @"<style>
    #fiturComingSoon.e-dialog {
        max-width: 300px;
        border-radius: 1rem;
        user-select: none;
    }
    #fiturComingSoon.e-dialog .e-dlg-content {
        display: flex;
        flex-direction: column;
        padding: 0 !important;
        border-radius: 1rem;
        overflow: unset;
    }

    #fiturComingSoon .gambar {
        position: relative;
        min-height: 200px;
    }
    #fiturComingSoon img {
        position: absolute;
        top: -2rem;
        left: 0;
        right: 0;
        margin: auto;
        width: 85%;
    }
    #fiturComingSoon .teks {
        text-align: center;
        padding: 1rem;
        padding-bottom: 1.5rem;
    }
    #fiturComingSoon p:nth-of-type(1) {
        font-size: 1.3rem;
        font-weight: 700;
        text-transform: uppercase;
        margin-bottom: 0;
    }
    #fiturComingSoon p:nth-of-type(2) {
        font-size: 1rem;
        font-weight: 400;
        margin-bottom: 0;
    }
    #fiturComingSoon .tombol {
        display: flex;
        justify-content: space-between;
        border-top: 1px solid #e1e1e1;
        border-radius: 0 0 1rem 1rem;
        overflow: hidden;
    }
    #fiturComingSoon .tombol span {
        display: flex;
        justify-content: center;
        align-items: center;
        width: 100%;
        color: var(--primer);
        font-size: 1rem;
        font-weight: 600;
        padding: 1rem;
        transition: .3s ease;
        cursor: pointer;
    }
    #fiturComingSoon .tombol span:hover {
        color: #fff;
        background-color: var(--primer);
    }
</style>");
        }
    }
}
