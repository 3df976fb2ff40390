/*
 * Renders one span with id lazySkeleton whose inline style sets its size, corner radius and
 * margins from parameters, as a placeholder shape. OnInitialized first swaps each null or empty
 * parameter for a default, so the style string never holds a blank value.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace SharedComponent.Components
{
    public class LazyLoad : ComponentBase
    {
        [Parameter] public string lzWidth { get; set; }
        [Parameter] public string lzHeight { get; set; }
        [Parameter] public string lzRadius { get; set; }
        [Parameter] public string lzMarginTop { get; set; }
        [Parameter] public string lzMarginBottom { get; set; }
        [Parameter] public string lzMarginLeft { get; set; }
        [Parameter] public string lzMarginRight { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "id", "lazySkeleton");
            // Width, height and radius are inserted as complete CSS values, but each margin gets
            // rem appended, so margins must be bare numbers: lzMarginTop "1.5" yields margin-top:
            // 1.5rem;. Width is repeated as min-width so a flex parent cannot shrink the
            // placeholder.
            builder.AddAttribute(2, "style",
                $"width: {lzWidth}; " +
                $"min-width: {lzWidth}; " +
                $"height: {lzHeight}; " +
                $"border-radius: {lzRadius}; " +
                $"margin-top: {lzMarginTop}rem; " +
                $"margin-bottom: {lzMarginBottom}rem; " +
                $"margin-left: {lzMarginLeft}rem; " +
                $"margin-right: {lzMarginRight}rem;");
            builder.CloseElement();
        }

        /// <summary>
        /// Defaults are width 100%, height 15px, radius 3rem and every margin 0, which becomes 0rem
        /// once the unit is appended.
        /// </summary>
        protected override void OnInitialized()
        {
            lzWidth = lzWidth == string.Empty || lzWidth == "" || lzWidth == null ? "100%" : lzWidth;
            lzHeight = lzHeight == string.Empty || lzHeight == "" || lzHeight == null ? "15px" : lzHeight;
            lzRadius = lzRadius == string.Empty || lzRadius == "" || lzRadius == null ? "3rem" : lzRadius;
            lzMarginTop = lzMarginTop == string.Empty || lzMarginTop == "" || lzMarginTop == null ? "0" : lzMarginTop;
            lzMarginBottom = lzMarginBottom == string.Empty || lzMarginBottom == "" || lzMarginBottom == null ? "0" : lzMarginBottom;
            lzMarginLeft = lzMarginLeft == string.Empty || lzMarginLeft == "" || lzMarginLeft == null ? "0" : lzMarginLeft;
            lzMarginRight = lzMarginRight == string.Empty || lzMarginRight == "" || lzMarginRight == null ? "0" : lzMarginRight;
        }
    }
}
