/*
 * Renders nothing. Once after its first render, when the DOM exists, it calls the JavaScript
 * function enableDragScroll with NamaClass, and skips the call when that name is empty.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;

namespace SharedComponent.Components.JSFunction
{
    public class EnableCardScrolling : ComponentBase
    {
        [Inject] private IJSRuntime JS { get; set; }
        [Parameter] public string NamaClass { get; set; } = "slider-media";

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender && !string.IsNullOrEmpty(NamaClass))
            {
                await JS.InvokeVoidAsync("enableDragScroll", NamaClass);
            }
        }
    }
}
