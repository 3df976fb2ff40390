/*
 * Asks the browser for location permission through a JavaScript module and reports the outcome to
 * the parent component. The module is imported lazily on first use and is given a .NET object
 * reference, so JavaScript answers by calling the JSInvokable methods here rather than by
 * returning a value. A success stores the coordinates and raises SuksesDaftarLokasi. A failure or
 * a permission state sets the matching flag and raises GagalDaftarLokasi with true. Disposal
 * releases the reference and, if it was loaded, the module.
 */
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System.ComponentModel.DataAnnotations;

namespace SharedComponent.Components.IjinGPSGrup
{
    public partial class IjinGPS
    {
        [Inject]
        IJSRuntime jsRuntime { get; set; } = default!;

        [Parameter]
        public EventCallback<GeoCoordinates> SuksesDaftarLokasi { get; set; }
        [Parameter]
        public EventCallback<bool> GagalDaftarLokasi { get; set; }

        private readonly Lazy<Task<IJSObjectReference>> moduleTask;
        readonly DotNetObjectReference<IjinGPS> dotNetObjectReference;

        [Inject]
        private IToastService _toast { get; set; } = default!;

        public IjinGPS()
        {
            // The lambda reads jsRuntime only when Value is first accessed, after injection has
            // set it; at construction time it still holds its default.
            moduleTask = new(() => jsRuntime.InvokeAsync<IJSObjectReference>(
               "import", "./_content/SharedComponent/JS/geoLocationJsInterop.js").AsTask());

            // One reference per instance is passed to every JavaScript call, so all callbacks
            // reach this component.
            dotNetObjectReference = DotNetObjectReference.Create(this);

        }

        protected override async Task OnInitializedAsync()
        {
            // The permission result does not come back here; it arrives later through one of the
            // callbacks.
            await GetPermissionAsync();
        }

        protected async override Task OnAfterRenderAsync(bool firstRender)
        {
        }


        public async Task GetPermissionAsync()
        {
            var jsModule = await moduleTask.Value;
            await jsModule.InvokeVoidAsync("getNavigationPermission", dotNetObjectReference);
        }

        public async Task GetLocationAsync()
        {
            var jsModule = await moduleTask.Value;
            // No position is returned here; any result comes back through the reference's
            // JSInvokable methods.
            await jsModule.InvokeVoidAsync("getCurrentPosition", dotNetObjectReference);
        }

        [JSInvokable]
        public async Task OnSuccessAsync(GeoCoordinates geoCoordinates)
        {
            // The field is stored before the parent is notified, so a render triggered by that
            // callback already sees it.
            this.geoCoordinates = geoCoordinates;

            await SuksesDaftarLokasi.InvokeAsync(this.geoCoordinates);

            // These methods are entered from JavaScript, so StateHasChanged is marshalled onto the
            // renderer's context.
            await InvokeAsync(StateHasChanged);

        }

        [JSInvokable]
        public async Task OnFailedAsync(string alasan)
        {
            await GagalDaftarLokasi.InvokeAsync(true);

            await InvokeAsync(StateHasChanged);
        }

        [JSInvokable]
        public async Task PromptNavigationPermission()
        {
            // Each permission callback sets a different flag but sends the parent the same true
            // value.
            isBukaIjin = true;

            await GagalDaftarLokasi.InvokeAsync(true);

            await InvokeAsync(StateHasChanged);
        }

        [JSInvokable]
        public async Task DeniedNavigationPermission()
        {
            isBukaBlock = true;

            await GagalDaftarLokasi.InvokeAsync(true);

            await InvokeAsync(StateHasChanged);
        }

        [JSInvokable]
        public async Task BelumJelasNavigationPermission()
        {
            isBukaBelumJelas = true;

            await GagalDaftarLokasi.InvokeAsync(true);

            await InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Filled from the JavaScript call arguments.
        /// </summary>
        public class GeoCoordinates
        {
            public double Latitude { get; set; }
            public double Longitude { get; set; }
            public double Accuracy { get; set; }
        }

        /// <summary>
        /// Releases the DotNetObjectReference held by the JS module, then the module itself.
        /// </summary>
        public async ValueTask DisposeAsync()
        {
            dotNetObjectReference.Dispose();

            // Checking IsValueCreated avoids starting an import only to dispose it.
            if (moduleTask.IsValueCreated)
            {
                var module = await moduleTask.Value;
                await module.DisposeAsync();
            }
        }

        #region Service

        public class CariTerdekatDTO
        {
            /// <summary>
            /// The Range limits apply only where DataAnnotations validation is run, for example by
            /// an EditForm validator.
            /// </summary>
            [Range(-180, 180)]
            public double LongAwal { get; set; }

            [Range(-90, 90)]
            public double LatAwal { get; set; }

            [Range(0, 10)]
            public double MinimalDistance { get; set; }
        }

        #endregion

        #region Variable

        /// <summary>
        /// Stays null until OnSuccessAsync runs.
        /// </summary>
        private GeoCoordinates? geoCoordinates = null;
        bool isBukaIjin = false;
        bool isBukaBlock = false;
        bool isBukaBelumJelas = false;

        #endregion
    }
}
