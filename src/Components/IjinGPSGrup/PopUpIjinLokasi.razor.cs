/*
 * A popup whose open state is two-way bound through IsBuka and IsBukaChanged. Closing sets IsBuka
 * to false and reports it to the parent, and Ijinkan raises IjinkanSekarang before closing.
 */
using Microsoft.AspNetCore.Components;
using System;
using System.Threading.Tasks;

namespace SharedComponent.Components.IjinGPSGrup
{
    public partial class PopUpIjinLokasi
    {
        [Parameter]
        public bool IsBuka { get; set; } = false;

        [Parameter]
        public EventCallback<bool> IsBukaChanged { get; set; } = default!;

        [Parameter]
        public EventCallback<bool> IjinkanSekarang { get; set; } = default!;

        private async Task Ijinkan()
        {
            // The parent is told before the popup closes.
            await IjinkanSekarang.InvokeAsync(true);
            await Tutup();
        }

        private async Task Tutup()
        {
            IsBuka = false;
            await IsBukaChanged.InvokeAsync(IsBuka);
        }

        
    }
}
