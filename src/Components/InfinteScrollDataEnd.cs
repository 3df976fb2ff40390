/*
 * Renders a static end-of-list marker: a short grey message between two spans, which the
 * accompanying style block stretches into dashed lines on either side. Nothing depends on
 * parameters, so every render produces identical output.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace SharedComponent.Components
{
    public class InfinteScrollDataEnd : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, @"<div id=""scrollDatataEnd""><span></span>
    <p>Semua data telah ditampilkan</p>
    <span></span></div>
");
            builder.AddMarkupContent(1, @"<style>
    #scrollDatataEnd {
        display: flex;
        justify-content: space-between;
        align-items: center;
        gap: 1rem;
        padding: 1rem;
        margin-top: 1rem;
        user-select: none;
    }
    #scrollDatataEnd span {
        display: inline-block;
        flex: 1;
        border-bottom: 1px dashed #cfcfcf;
    }
    #scrollDatataEnd p {
        color: grey;
        font-size: .85rem;
        text-align: center;
        margin-bottom: 0;
    }
</style>");
        }
    }
}
