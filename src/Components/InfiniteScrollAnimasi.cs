/*
 * Renders a fixed block with id infiniteScrollAnim holding three empty spans; it has no
 * parameters, logic or styling of its own.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace SharedComponent.Components
{
    public class InfiniteScrollAnimasi : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, @"<div id=""infiniteScrollAnim""><span></span>
    <span></span>
    <span></span></div>");
        }
    }
}
