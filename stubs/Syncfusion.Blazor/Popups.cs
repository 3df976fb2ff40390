// Stand-in for the Syncfusion Blazor dialog library (namespace Syncfusion.Blazor.Popups), which no
// registry here serves and which needs a paid licence key. It holds only what SharedComponent
// calls: a dialog shown while Visible, with a modal overlay after it, closed by Escape unless
// CloseOnEscape is false, and the Closed and OnOverlayModalClick events. There is no animation.
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace Syncfusion.Blazor.Popups
{
    public class SfDialog : ComponentBase
    {
        // Plain class rules, so the callers' own "#ID.e-dialog" rules win over them.
        private const string Gaya =
            "<style>" +
            ".e-dialog { position: fixed; top: 50%; left: 50%; transform: translate(-50%, -50%); max-height: 94%; display: flex; flex-direction: column; background-color: #fff; box-shadow: 0 5px 15px #0000004d; }" +
            ".e-dialog .e-dlg-content { overflow: auto; padding: 1rem; }" +
            ".e-dlg-overlay { position: fixed; inset: 0; background-color: #00000080; }" +
            "</style>";

        private readonly List<DialogEvents> events = new();
        private DialogTemplates? templates;
        private ElementReference element;
        private bool shown;
        private bool focus;

        [Parameter] public string ID { get; set; } = "";
        [Parameter] public bool IsModal { get; set; }
        /// <summary>
        /// ShowCloseIcon is accepted but never read, so no close button is rendered, whereas
        /// Syncfusion's dialog shows one in its header when it is true.
        /// </summary>
        [Parameter] public bool ShowCloseIcon { get; set; }
        [Parameter] public bool Visible { get; set; }
        [Parameter] public double ZIndex { get; set; }
        [Parameter] public bool CloseOnEscape { get; set; } = true;
        [Parameter] public EventCallback<bool> VisibleChanged { get; set; }
        [Parameter] public RenderFragment? ChildContent { get; set; }

        internal void Add(DialogEvents dialogEvents) => events.Add(dialogEvents);

        internal void Remove(DialogEvents dialogEvents) => events.Remove(dialogEvents);

        internal void SetTemplates(DialogTemplates dialogTemplates)
        {
            templates = dialogTemplates;
            StateHasChanged();
        }

        protected override Task OnParametersSetAsync() => SetShown(Visible);

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Focus goes to the dialog when it opens, so that Escape reaches it.
            if (focus)
            {
                focus = false;
                await element.FocusAsync();
            }
        }

        private async Task SetShown(bool value)
        {
            var closing = shown && !value;
            focus = value && !shown;
            shown = value;
            if (closing)
            {
                foreach (var dialogEvents in events.ToArray())
                {
                    await dialogEvents.Closed.InvokeAsync(new CloseEventArgs());
                }
            }
        }

        private async Task OnKeyDown(KeyboardEventArgs args)
        {
            if (args.Key != "Escape" || !CloseOnEscape)
            {
                return;
            }
            Visible = false;
            await VisibleChanged.InvokeAsync(false);
            await SetShown(false);
        }

        private async Task OnOverlayClick()
        {
            foreach (var dialogEvents in events.ToArray())
            {
                await dialogEvents.OnOverlayModalClick.InvokeAsync(new OverlayModalClickEventArgs());
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The child parts stay rendered while the dialog hides, so their events are still heard.
            builder.OpenComponent<CascadingValue<SfDialog>>(0);
            builder.AddAttribute(1, "Value", this);
            builder.AddAttribute(2, "IsFixed", true);
            builder.AddAttribute(3, "ChildContent", ChildContent);
            builder.CloseComponent();
            if (!Visible)
            {
                return;
            }
            builder.AddMarkupContent(4, Gaya);
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "id", ID);
            builder.AddAttribute(7, "class", "e-dialog");
            builder.AddAttribute(8, "tabindex", "-1");
            builder.AddAttribute(9, "style", $"z-index: {ZIndex.ToString(CultureInfo.InvariantCulture)};");
            builder.AddAttribute(10, "onkeydown", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyDown));
            builder.AddElementReferenceCapture(11, reference => element = reference);
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "e-dlg-content");
            builder.AddContent(14, templates?.Content);
            builder.CloseElement();
            builder.CloseElement();
            if (IsModal)
            {
                builder.OpenElement(15, "div");
                builder.AddAttribute(16, "class", "e-dlg-overlay");
                builder.AddAttribute(17, "style", $"z-index: {(ZIndex - 1).ToString(CultureInfo.InvariantCulture)};");
                builder.AddAttribute(18, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, OnOverlayClick));
                builder.CloseElement();
            }
        }
    }

    public class DialogEvents : ComponentBase, IDisposable
    {
        [CascadingParameter] private SfDialog Dialog { get; set; } = default!;
        [Parameter] public EventCallback<CloseEventArgs> Closed { get; set; }
        [Parameter] public EventCallback<OverlayModalClickEventArgs> OnOverlayModalClick { get; set; }

        protected override void OnInitialized() => Dialog.Add(this);

        public void Dispose() => Dialog.Remove(this);
    }

    /// <summary>
    /// Only Content is taken here; Syncfusion's DialogTemplates also has Header and FooterTemplate,
    /// which this stub neither accepts nor renders.
    /// </summary>
    public class DialogTemplates : ComponentBase
    {
        [CascadingParameter] private SfDialog Dialog { get; set; } = default!;
        [Parameter] public RenderFragment? Content { get; set; }

        protected override void OnInitialized() => Dialog.SetTemplates(this);
    }

    public class DialogAnimationSettings : ComponentBase
    {
        [Parameter] public DialogEffect Effect { get; set; }
        [Parameter] public double Duration { get; set; }
    }

    public enum DialogEffect
    {
        Zoom,
        SlideBottom
    }

    public class CloseEventArgs
    {
    }

    public class OverlayModalClickEventArgs
    {
    }
}
