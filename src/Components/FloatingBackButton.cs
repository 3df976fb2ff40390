/*
 * Renders a round icon button pinned near the top of its container, followed by an inline style
 * block for it. A sticky wrapper holds an absolutely positioned inner block. Navigasi picks the
 * click behaviour: true sends the browser to Tujuan through NavigationManager, and false raises
 * TutupModal with true so a parent can close a dialog. OnInitialized fills Ikon with an arrow icon
 * class when none is given. Left is copied straight into the inner block's left style.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace SharedComponent.Components
{
    public class FloatingBackButton : ComponentBase
    {
        [Inject] private NavigationManager _navMan { get; set; }
        /// <summary>
        /// Inserted verbatim into a CSS left declaration, so it must carry its own unit: "1rem"
        /// gives left: 1rem; while the bare default "0" needs none.
        /// </summary>
        [Parameter] public string Left { get; set; } = "0";
        [Parameter] public bool Navigasi { get; set; }
        [Parameter] public string Tujuan { get; set; }
        [Parameter] public string Ikon { get; set; }
        [Parameter] public EventCallback<bool> TutupModal { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "floatingBackButton");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "wrap");
            builder.AddAttribute(4, "style", $"left: {Left};");
            // The two branches use separate sequence numbers, so the renderer's diff treats them
            // as different subtrees when Navigasi flips.
            if (Navigasi)
            {
                builder.OpenElement(5, "div");
                builder.AddAttribute(6, "class", "item");
                // The method is wrapped as a click callback bound to this component, so the
                // component re-renders after the handler completes.
                builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, navigasiPage));
                builder.OpenElement(8, "i");
                builder.AddAttribute(9, "class", Ikon);
                builder.CloseElement();
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(10, "div");
                builder.AddAttribute(11, "class", "item");
                builder.AddAttribute(12, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, Tutup));
                builder.OpenElement(13, "i");
                builder.AddAttribute(14, "class", Ikon);
                builder.CloseElement();
                builder.CloseElement();
            }
            // Closes the wrap block and then the outer floatingBackButton block, so the style
            // markup below becomes their sibling rather than a child.
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(15, @"
<style>
    #floatingBackButton {
        position: sticky;
        top: 0;
        z-index: 99;
    }
    #floatingBackButton .wrap {
        position: absolute;
        top: 0;
        right: 0;
        padding: 1rem;
        user-select: none;
    }
    #floatingBackButton .wrap .item {
        display: flex;
        justify-content: center;
        align-items: center;
        width: 40px;
        height: 40px;
        background-color: #fff;
        border-radius: 50%;
        box-shadow: 0 0 10px #00000020;
        cursor: pointer;
    }
    #floatingBackButton .wrap .item i {
        color: #727272;
        font-size: 1rem;
    }
</style>");
        }

        private void navigasiPage()
        {
            // forceLoad false keeps navigation inside the running app, and replace false adds a
            // new history entry.
            _navMan.NavigateTo(Tujuan, false, false);
        }
        private async Task Tutup()
        {
            // Passes true as the callback argument; nothing here reads a result back.
            await TutupModal.InvokeAsync(true);
        }
        protected override void OnInitialized()
        {
            // Runs once before the first render, so the arrow class applies when the parent passed
            // no icon or an empty one.
            Ikon = Ikon == string.Empty || Ikon == "" || Ikon == null ? "fas fa-arrow-left" : Ikon;
        }
    }
}
