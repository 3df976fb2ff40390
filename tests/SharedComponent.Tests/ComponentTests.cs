using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using SharedComponent.Components;
using SharedComponent.Static;
using Xunit;

namespace SharedComponent.Tests
{
    public class ComponentTests : BunitContext
    {
        /// <summary>
        /// Read from the context's services on each use, so every test sees the same fake manager
        /// the components navigate with.
        /// </summary>
        private NavigationManager Nav => Services.GetRequiredService<NavigationManager>();

        [Fact]
        public void FloatingBackButton_NavigasiAtauTutupModal_IkonBawaan()
        {
            var tutup = new List<bool>();
            var cut = Render<FloatingBackButton>(ps => ps.Add(p => p.TutupModal, tutup.Add));
            Assert.Equal("fas fa-arrow-left", cut.Find(".item i").ClassName);

            cut.Find(".item").Click();
            Assert.Equal(new[] { true }, tutup);

            cut = Render<FloatingBackButton>(ps => ps.Add(p => p.Navigasi, true).Add(p => p.Tujuan, "/tujuan").Add(p => p.Ikon, "fas fa-times"));
            Assert.Equal("fas fa-times", cut.Find(".item i").ClassName);
            cut.Find(".item").Click();
            Assert.Equal("http://localhost/tujuan", Nav.Uri);
        }

        [Fact]
        public void TopNavbar_NavigasiAtauTutupModal_JudulBawaan()
        {
            var tutup = new List<bool>();
            var cut = Render<TopNavbar>(ps => ps.Add(p => p.TutupModal, tutup.Add));
            Assert.Equal("Tulis judul disini", cut.Find(".txt").TextContent);

            cut.Find(".tbl").Click();
            Assert.Equal(new[] { true }, tutup);

            cut = Render<TopNavbar>(ps => ps.Add(p => p.Navigasi, true).Add(p => p.Tujuan, "/tujuan").Add(p => p.Judul, "<b>Judul</b>"));
            // TextContent equal to the literal "<b>Judul</b>" shows Judul is written out as text,
            // not parsed as markup.
            Assert.Equal("<b>Judul</b>", cut.Find(".txt").TextContent);
            cut.Find(".tbl").Click();
            Assert.Equal("http://localhost/tujuan", Nav.Uri);
        }

        [Fact]
        public void LazyLoad_BawaanDanNilaiSendiriDiStyle()
        {
            var cut = Render<LazyLoad>();
            // With no parameters every margin is 0rem, so the margin parameters are bare numbers
            // that the component suffixes with rem; lzMarginTop "2" below gives margin-top: 2rem.
            Assert.Equal("width: 100%; min-width: 100%; height: 15px; border-radius: 3rem; margin-top: 0rem; margin-bottom: 0rem; margin-left: 0rem; margin-right: 0rem;",
                cut.Find("#lazySkeleton").GetAttribute("style"));

            cut = Render<LazyLoad>(ps => ps.Add(p => p.lzWidth, "50%").Add(p => p.lzMarginTop, "2"));
            // lzWidth feeds both width and min-width, so "50%" appears twice.
            Assert.StartsWith("width: 50%; min-width: 50%; height: 15px;", cut.Find("#lazySkeleton").GetAttribute("style"));
            Assert.Contains("margin-top: 2rem;", cut.Find("#lazySkeleton").GetAttribute("style"));
        }

        [Fact]
        public void PageNotFound_TombolKeIndexDashboard()
        {
            var cut = Render<PageNotFound>();

            cut.Find("button").Click();

            Assert.Equal("http://localhost/IndexDashboard", Nav.Uri);
        }

        [Fact]
        public void MarkupStatis()
        {
            Assert.Equal(3, Render<InfiniteScrollAnimasi>().FindAll("#infiniteScrollAnim span").Count);
            Assert.Equal("Semua data telah ditampilkan", Render<InfinteScrollDataEnd>().Find("#scrollDatataEnd p").TextContent);
            Render<RoadMap>().MarkupMatches("<h3>RoadMap</h3>");
        }
    }
}
