/*
 * A popup with two-way bound open state; Tutup sets IsBuka to false and passes it back through
 * IsBukaChanged so the parent's bound value follows.
 */
using Microsoft.AspNetCore.Components;
using System;
using System.Threading.Tasks;

namespace SharedComponent.Components.IjinGPSGrup
{
    public partial class PopupBlockLokasi
    {
        [Parameter]
        public bool IsBuka { get; set; } = false;

        [Parameter]
        public EventCallback<bool> IsBukaChanged { get; set; } = default!;


        private async Task Tutup()
        {
            IsBuka = false;
            await IsBukaChanged.InvokeAsync(IsBuka);
        }

        
    }
}
