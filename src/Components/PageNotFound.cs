/*
 * Renders a fixed not-found page: an image, the 404 code, a heading and an explanatory message.
 * Below them is a button that returns the user to /IndexDashboard. All text is static markup, and
 * only the button carries behaviour, through the injected NavigationManager.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace SharedComponent.Components
{
    public class PageNotFound : ComponentBase
    {
        [Inject] private NavigationManager _navMan { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "id", "pageNotFound");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "isi");
            builder.OpenElement(4, "div");
            // The image source is relative, so it resolves against the app's base address.
            builder.AddMarkupContent(5, "<img src=\"404-img.png\">");
            builder.AddMarkupContent(6, "<p>404</p>");
            builder.AddMarkupContent(7, "<p>Halaman Tidak Ditemukan</p>");
            builder.AddMarkupContent(8, "<p>Yaahhh... Sepertinya ada yang salah, coba periksa ulang halaman yang dituju atau kembali ke beranda.</p>");
            builder.OpenElement(9, "button");
            builder.AddAttribute(10, "class", "plainBtn btnDefault phill");
            // The lambda is wrapped as a click callback; forceLoad and replace are both false, so
            // navigation stays in the app and adds a history entry.
            builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _navMan.NavigateTo("/IndexDashboard", false, false)));
            builder.AddContent(12, "ke Beranda");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }
}
