/*
 * Renders a fixed "RoadMap" heading with no parameters, state or event handling.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using System.Net.Http.Json;
using System.Timers;
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Web;

namespace SharedComponent.Static
{
    public class RoadMap: ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Emitted as one raw markup frame at sequence 0, so Blazor never diffs inside the
            // heading.
            builder.AddMarkupContent(0, "<h3>RoadMap</h3>");
        }
    }
}
