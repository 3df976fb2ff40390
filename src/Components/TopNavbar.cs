/*
 * Renders a top bar of three spans: a back arrow on the left, the title in the middle and an empty
 * span on the right, followed by its inline style block. Navigasi decides what the arrow's click
 * does: it either navigates to Tujuan or raises TutupModal with true. OnInitialized replaces a
 * missing or empty Judul with placeholder text before the first render.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace SharedComponent.Components
{
    public class TopNavbar : ComponentBase
    {
        [Inject] private NavigationManager _navMan { get; set; }
        [Parameter] public string Tujuan { get; set; }
        [Parameter] public bool Navigasi { get; set; }
        [Parameter] public string Judul { get; set; }
        [Parameter] public EventCallback<bool> TutupModal { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "topNav");
            // Each branch has its own sequence numbers, so switching Navigasi is diffed as a
            // different element rather than patched in place.
            if (Navigasi)
            {
                builder.OpenElement(2, "span");
                builder.AddAttribute(3, "class", "tbl");
                builder.AddAttribute(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, navigasiPage));
                builder.AddMarkupContent(5, "<i class=\"fas fa-arrow-left\"></i>");
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(6, "span");
                builder.AddAttribute(7, "class", "tbl");
                builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Tutup));
                builder.AddMarkupContent(9, "<i class=\"fas fa-arrow-left\"></i>");
                builder.CloseElement();
            }
            builder.OpenElement(10, "span");
            builder.AddAttribute(11, "class", "txt");
            // AddContent writes Judul as text, so any markup in the title is shown escaped rather
            // than rendered.
            builder.AddContent(12, Judul);
            builder.CloseElement();
            // Matches the arrow span's 3rem width, so the title, set to flex: 1 between them, sits
            // centred in the bar.
            builder.AddMarkupContent(13, "<span class=\"empty\"></span>");
            builder.CloseElement();
            builder.AddMarkupContent(14, @"
<style>
    #topNav {
        display: flex;
        justify-content: space-between;
        align-items: center;
        box-shadow: 0 1px 12px #00000030;
        background-color: #fff;
        user-select: none;
        z-index: 3;
    }
    #topNav span {
        display: inline-block;
        height: 3rem;
        text-align: center;
        line-height: 3rem;
    }
    #topNav .tbl {
        color: grey;
        width: 3rem;
        transition: .3s ease;
        cursor: pointer;
    }
    #topNav .empty {
        width: 3rem;
    }
    #topNav .tbl:hover {
        color: var(--primer);
        background-color: #497da71f;
    }
    #topNav .txt {
        flex: 1;
        padding: 0 .25rem;
        color: #555;
        font-weight: 600;
        overflow: hidden;
        display: -webkit-box;
        -webkit-line-clamp: 1;
        -webkit-box-orient: vertical;
    }
</style>");
        }

        protected override void OnInitialized()
        {
            // Runs once before the first render, so the placeholder shows only when the parent
            // passed no title or an empty one.
            Judul = Judul == string.Empty || Judul == "" || Judul == null ? "Tulis judul disini" : Judul;
        }

        private void navigasiPage()
        {
            // forceLoad false keeps navigation inside the app, and replace false pushes a new
            // history entry.
            _navMan.NavigateTo(Tujuan, false, false);
        }
        private async Task Tutup()
        {
            // Always passes true; the parent decides what closing means.
            await TutupModal.InvokeAsync(true);
        }
    }
}
