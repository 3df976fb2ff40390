/*
 * Checks TarikDanCekAturanUser, which reads the signed-in user's claims and local storage and
 * reports each field through its own Changed callback. Each test sets claims on bUnit's
 * authorization double, renders the component with every callback writing into the dictionary
 * hasil, then reads the results there and in the fake NavigationManager's address. Local storage
 * is a DispatchProxy whose only answer is a lookup in a dictionary that a test can fill.
 */
using System.Reflection;
using System.Security.Claims;
using Blazored.LocalStorage;
using Blazored.Toast;
using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using SharedComponent.Components;
using Xunit;

namespace SharedComponent.Tests
{
    // Local storage fake: answers GetItemAsync, the one call TarikDanCekAturanUser makes.
    public class LocalStoragePalsu : DispatchProxy
    {
        /// <summary>
        /// Keyed by storage key; a key not present gives null.
        /// </summary>
        public Dictionary<string, string> Isi { get; } = new();

        /// <summary>
        /// Every call on the interface lands here and is answered as a string lookup: the first
        /// argument is cast to the key and the result is a ValueTask&lt;string?&gt;, so it only
        /// fits calls with a string key that await a string.
        /// </summary>
        protected override object? Invoke(MethodInfo? method, object?[]? args) =>
            new ValueTask<string?>(Isi.GetValueOrDefault((string)args![0]!));
    }

    public class TarikDanCekAturanUserTests : BunitContext
    {
        /// <summary>
        /// The proxy object is a LocalStoragePalsu, so the PP test can cast it back to reach Isi.
        /// </summary>
        private readonly ILocalStorageService localStorage = DispatchProxy.Create<ILocalStorageService, LocalStoragePalsu>();
        /// <summary>
        /// Keyed by field name; a key exists only if its callback ran, which the Alamat check
        /// relies on.
        /// </summary>
        private readonly Dictionary<string, object?> hasil = new();
        private readonly BunitAuthorizationContext auth;

        public TarikDanCekAturanUserTests()
        {
            Services.AddBlazoredToast();
            Services.AddSingleton(localStorage);
            // AddAuthorization installs bUnit's authentication state; SetAuthorized signs a user
            // in, and each test then sets its claims.
            auth = AddAuthorization();
            auth.SetAuthorized("siti");
        }

        private NavigationManager Nav => Services.GetRequiredService<NavigationManager>();

        /// <summary>
        /// Claims every test starts from: id u1, given name Siti, email in "sub" and a PP file
        /// name, with any extra claims appended.
        /// </summary>
        private static Claim[] ClaimDasar(params Claim[] tambahan) => new[]
        {
            new Claim(ClaimTypes.NameIdentifier, "u1"),
            new Claim(ClaimTypes.GivenName, "Siti"),
            new Claim("sub", "siti@contoh.id"),
            new Claim("PP", "pp-claim.png"),
        }.Concat(tambahan).ToArray();

        /// <summary>
        /// Each call renders a new component into the same context; hasil keeps entries from
        /// earlier calls, overwritten only where a callback runs again.
        /// </summary>
        private void RenderUser(Claim[] claims, bool wajibAlamat = false)
        {
            auth.SetClaims(claims);
            Render<TarikDanCekAturanUser>(ps => ps
                .Add(p => p.AlamatPembuangan, "/buang")
                .Add(p => p.WajibAlamat, wajibAlamat)
                .Add(p => p.NamaChanged, v => hasil["Nama"] = v)
                .Add(p => p.EmailChanged, v => hasil["Email"] = v)
                .Add(p => p.IdChanged, v => hasil["Id"] = v)
                .Add(p => p.TanggalLahirChanged, v => hasil["TanggalLahir"] = v)
                .Add(p => p.UsiaChanged, v => hasil["Usia"] = v)
                .Add(p => p.HandphoneChanged, v => hasil["Handphone"] = v)
                .Add(p => p.AlamatChanged, v => hasil["Alamat"] = v)
                .Add(p => p.KTPChanged, v => hasil["KTP"] = v)
                .Add(p => p.PPChanged, v => hasil["PP"] = v)
                .Add(p => p.PekerjaanChanged, v => hasil["Pekerjaan"] = v)
                .Add(p => p.PendidikanTerakhirChanged, v => hasil["PendidikanTerakhir"] = v)
                .Add(p => p.UserChanged, v => hasil["User"] = v));
        }

        [Fact]
        public void ClaimKembaliLewatChanged()
        {
            RenderUser(ClaimDasar(
                new Claim("TanggalLahir", "2000-01-01"),
                new Claim("Handphone", "0812"),
                new Claim("IdKTP", "3171"),
                new Claim("Pekerjaan", "Guru"),
                new Claim("PendidikanTerakhir", "S1")));

            Assert.Equal("Siti", hasil["Nama"]);
            Assert.Equal("siti@contoh.id", hasil["Email"]);
            Assert.Equal("u1", hasil["Id"]);
            Assert.Equal("2000-01-01", hasil["TanggalLahir"]);
            Assert.Equal("0812", hasil["Handphone"]);
            // With no Alamat claim and WajibAlamat false, Alamat is still reported, as null.
            Assert.Null(hasil["Alamat"]);
            Assert.Equal("3171", hasil["KTP"]);
            Assert.Equal("Guru", hasil["Pekerjaan"]);
            Assert.Equal("S1", hasil["PendidikanTerakhir"]);
            Assert.Equal("u1", ((ClaimsPrincipal)hasil["User"]!).FindFirst(ClaimTypes.NameIdentifier)!.Value);
            // The address is unchanged, so no redirect happened.
            Assert.Equal("http://localhost/", Nav.Uri);
        }

        [Fact]
        public void Usia_UlangTahunBesokDanKemarin()
        {
            // Born 23 years ago plus one day, the birthday is tomorrow, so the age is 22; one day
            // earlier it was yesterday, giving 23.
            RenderUser(ClaimDasar(new Claim("TanggalLahir", DateTime.Today.AddYears(-23).AddDays(1).ToString("yyyy-MM-dd"))));
            Assert.Equal(22, hasil["Usia"]);

            RenderUser(ClaimDasar(new Claim("TanggalLahir", DateTime.Today.AddYears(-23).AddDays(-1).ToString("yyyy-MM-dd"))));
            Assert.Equal(23, hasil["Usia"]);
        }

        [Fact]
        public void WajibKosongKeAlamatPembuangan_GivenNameKosongKeLogout()
        {
            // WajibAlamat with no Alamat claim sends the user to AlamatPembuangan and reports no
            // Alamat at all.
            RenderUser(ClaimDasar(), wajibAlamat: true);
            Assert.Equal("http://localhost/buang", Nav.Uri);
            Assert.False(hasil.ContainsKey("Alamat"));

            // Without GivenName the user is sent to /logout.
            RenderUser(ClaimDasar().Where(c => c.Type != ClaimTypes.GivenName).ToArray());
            Assert.Equal("http://localhost/logout", Nav.Uri);
        }

        [Fact]
        public void PP_DariLocalStorageBilaLimaKarakterAtauLebih()
        {
            var isi = ((LocalStoragePalsu)(object)localStorage).Isi;
            // Four characters, "abcd", is too short, so the PP claim is reported; five, "abcde",
            // wins over the claim.
            isi["PP"] = "abcd";
            RenderUser(ClaimDasar());
            Assert.Equal("pp-claim.png", hasil["PP"]);

            isi["PP"] = "abcde";
            RenderUser(ClaimDasar());
            Assert.Equal("abcde", hasil["PP"]);
        }
    }
}
