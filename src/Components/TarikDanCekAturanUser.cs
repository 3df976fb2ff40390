/*
 * Reads the signed-in user's claims once after the first render and pushes each value out through
 * its matching Changed callback, so a parent can bind to them two-way; the component itself
 * renders nothing. The claims principal comes from AuthenticationStateProvider and is kept in User
 * for every later step. Email and given name are mandatory and send the user to logout when
 * absent. Other values redirect to AlamatPembuangan when their Wajib flag is set and the claim is
 * missing or empty. Age is computed from the birth-date claim, and the profile picture prefers a
 * local storage entry over its claim.
 */
using Blazored.LocalStorage;
using Blazored.Toast.Services;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using SharedComponent.Static;
using System.Security.Claims;

namespace SharedComponent.Components
{
    public class TarikDanCekAturanUser : ComponentBase
    {
        [Inject] private IToastService _toast { get; set; }
        [Inject] private NavigationManager _navMan { get; set; }
        [Inject] private AuthenticationStateProvider _authStateProvider { get; set; }
        [Inject] private ILocalStorageService _localStorage { get; set; }

        /// <summary>
        /// Redirect target for every required-value check except email and name, which go to logout
        /// instead.
        /// </summary>
        [Parameter] public string AlamatPembuangan { get; set; }
        [Parameter] public EventCallback<string> AlamatPembuanganChanged { get; set; }

        [Parameter] public bool WajibTanggalLahir { get; set; }
        [Parameter] public string TanggalLahir { get; set; }
        [Parameter] public EventCallback<string> TanggalLahirChanged { get; set; }

        [Parameter] public string Nama { get; set; }
        [Parameter] public EventCallback<string> NamaChanged { get; set; }

        [Parameter] public string Jabatan { get; set; }
        [Parameter] public EventCallback<string> JabatanChanged { get; set; }

        [Parameter] public string Email { get; set; }
        [Parameter] public EventCallback<string> EmailChanged { get; set; }

        [Parameter] public bool WajibHandphone { get; set; }
        [Parameter] public string Handphone { get; set; }
        [Parameter] public EventCallback<string> HandphoneChanged { get; set; }

        [Parameter] public bool WajibAlamat { get; set; }
        [Parameter] public string Alamat { get; set; }
        [Parameter] public EventCallback<string> AlamatChanged { get; set; }

        [Parameter] public bool WajibKTP { get; set; }
        [Parameter] public string KTP { get; set; }
        [Parameter] public EventCallback<string> KTPChanged { get; set; }

        [Parameter] public int Usia { get; set; }
        [Parameter] public EventCallback<int> UsiaChanged { get; set; }

        [Parameter] public string Id { get; set; }
        [Parameter] public EventCallback<string> IdChanged { get; set; }

        [Parameter] public string PP { get; set; }
        [Parameter] public EventCallback<string> PPChanged { get; set; }

        [Parameter] public bool WajibPekerjaan { get; set; }
        [Parameter] public string Pekerjaan { get; set; }
        [Parameter] public EventCallback<string> PekerjaanChanged { get; set; }

        [Parameter] public bool WajibPendidikanTerakhir { get; set; }
        [Parameter] public string PendidikanTerakhir { get; set; }
        [Parameter] public EventCallback<string> PendidikanTerakhirChanged { get; set; }

        [Parameter] public ClaimsPrincipal User { get; set; }
        [Parameter] public EventCallback<ClaimsPrincipal> UserChanged { get; set; }


        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Runs only on the first render; later renders never reread the claims.
            if (firstRender)
            {
                // Stored before anything else because every helper reads its claim from this
                // field.
                User = (await _authStateProvider.GetAuthenticationStateAsync()).User;
                if (User == null)
                {
                    _navMan.NavigateTo("logout", false, false);
                    return;
                }
                await UserChanged.InvokeAsync(User);

                // Each step may navigate away but the sequence still continues; later callbacks
                // can fire after a redirect has been requested, except after a redirect to logout.
                await TanggalLahirFunc();
                await EmailFunc();
                await NamaFunc();
                if (Email == null || Nama == null)
                {
                    // Missing sign-in values already sent the user to logout, which a later
                    // redirect to AlamatPembuangan must not replace.
                    return;
                }
                await HandphoneFunc();
                await AlamatFunc();
                await KTPFunc();
                await IDFunc();
                await PPFunc();
                await PekerjaanFunc();
                await PendidikanTerakhirFunc();


                // OnAfterRenderAsync does not trigger a render by itself, so this requests one
                // after the fields were updated.
                StateHasChanged();
            }
        }
        /// <summary>
        /// Uses the stored picture value when it has at least five characters and otherwise falls
        /// back to the PP claim. A missing storage entry arrives as "0", whose length of 1 is under
        /// 5, so that case always takes the claim path.
        /// </summary>
        private async Task PPFunc()
        {
            PP = null;
            PP = await AmbilDataLocalStringOnly(EndPoint.LocalSto_PPStorage);
            if (PP == string.Empty || PP == null || PP.Length < 5)
            {
                try
                {
                    // FindFirst returns null when the claim is absent, so reading Value throws and
                    // lands in the catch; every helper here detects missing claims this way.
                    PP = User.FindFirst("PP").Value;
                }
                catch (Exception)
                {
                    // A missing PP claim redirects regardless of any Wajib flag, and PPChanged is
                    // not raised.
                    _navMan.NavigateTo(AlamatPembuangan, false, false);
                    return;
                }
            }
            await PPChanged.InvokeAsync(PP);
        }
        /// <summary>
        /// Requires the name-identifier claim unconditionally: a missing or empty value redirects
        /// to AlamatPembuangan and skips IdChanged.
        /// </summary>
        private async Task IDFunc()
        {
            Id = null;
            try
            {
                Id = User.FindFirst(ClaimTypes.NameIdentifier).Value;
            }
            catch (Exception)
            {
                _navMan.NavigateTo(AlamatPembuangan, false, false);
                return;
            }
            if (Id == string.Empty || Id == null)
            {
                _navMan.NavigateTo(AlamatPembuangan, false, false);
                return;
            }
            await IdChanged.InvokeAsync(Id);
        }
        /// <summary>
        /// When WajibKTP is false, a missing claim is swallowed, KTP stays null, and KTPChanged
        /// still fires, so a bound parent value becomes null.
        /// </summary>
        private async Task KTPFunc()
        {
            KTP = null;
            try
            {
                KTP = User.FindFirst("IdKTP").Value;
            }
            catch (Exception)
            {
                if (WajibKTP)
                {
                    _navMan.NavigateTo(AlamatPembuangan, false, false);
                    return;
                }
            }
            // Catches a claim that exists but holds an empty string, which the catch above cannot
            // see.
            if (WajibKTP && (KTP == string.Empty || KTP == null))
            {
                _navMan.NavigateTo(AlamatPembuangan, false, false);
                return;
            }
            await KTPChanged.InvokeAsync(KTP);
        }
        /// <summary>
        /// Same required-or-optional pattern as KTPFunc, applied to the Alamat claim under
        /// WajibAlamat.
        /// </summary>
        private async Task AlamatFunc()
        {
            Alamat = null;
            try
            {
                Alamat = User.FindFirst("Alamat").Value;
            }
            catch (Exception)
            {
                if (WajibAlamat)
                {
                    _navMan.NavigateTo(AlamatPembuangan, false, false);
                    return;
                }
            }
            if (WajibAlamat && (Alamat == string.Empty || Alamat == null))
            {
                _navMan.NavigateTo(AlamatPembuangan, false, false);
                return;
            }
            await AlamatChanged.InvokeAsync(Alamat);
        }
        /// <summary>
        /// Same required-or-optional pattern as KTPFunc, applied to the Handphone claim under
        /// WajibHandphone.
        /// </summary>
        private async Task HandphoneFunc()
        {
            Handphone = null;
            try
            {
                Handphone = User.FindFirst("Handphone").Value;
            }
            catch (Exception)
            {
                if (WajibHandphone)
                {
                    _navMan.NavigateTo(AlamatPembuangan, false, false);
                    return;
                }
            }
            if (WajibHandphone && (Handphone == string.Empty || Handphone == null))
            {
                _navMan.NavigateTo(AlamatPembuangan, false, false);
                return;
            }
            await HandphoneChanged.InvokeAsync(Handphone);
        }
        /// <summary>
        /// A missing given-name claim sends the user to logout and leaves Nama null, which the
        /// caller checks to stop the rest of the sequence.
        /// </summary>
        private async Task NamaFunc()
        {
            Nama = null;
            try
            {
                Nama = User.FindFirst(ClaimTypes.GivenName).Value;
            }
            catch (Exception)
            {
                _navMan.NavigateTo("logout", false, false);
                return;
            }
            await NamaChanged.InvokeAsync(Nama);
        }
        /// <summary>
        /// Email is read from the sub claim. As with the name, a missing value goes to logout and
        /// leaves Email null for the caller's stop check.
        /// </summary>
        private async Task EmailFunc()
        {
            Email = null;
            try
            {
                Email = User.FindFirst("sub").Value;
            }
            catch (Exception)
            {
                _navMan.NavigateTo("logout", false, false);
                return;
            }
            await EmailChanged.InvokeAsync(Email);
        }
        /// <summary>
        /// Optional with no flag: a missing claim returns before PekerjaanChanged, so the parent
        /// keeps its bound value, unlike the optional KTP path, which sends null.
        /// </summary>
        private async Task PekerjaanFunc()
        {
            Pekerjaan = null;
            try
            {
                Pekerjaan = User.FindFirst("Pekerjaan").Value;
            }
            catch (Exception)
            {
                return;
            }
            await PekerjaanChanged.InvokeAsync(Pekerjaan);
        }
        private async Task PendidikanTerakhirFunc()
        {
            PendidikanTerakhir = null;
            try
            {
                PendidikanTerakhir = User.FindFirst("PendidikanTerakhir").Value;
            }
            catch (Exception)
            {
                return;
            }
            await PendidikanTerakhirChanged.InvokeAsync(PendidikanTerakhir);
        }
        /// <summary>
        /// Holds the parsed birth date. validateTime writes it through its out argument and
        /// BuatUsia reads it right after, so the two must run in that order.
        /// </summary>
        private DateTime HasilParseTanggalLahir;
        private async Task TanggalLahirFunc()
        {
            TanggalLahir = null;
            try
            {
                TanggalLahir = User.FindFirst("TanggalLahir").Value;
            }
            catch (Exception)
            {
                if (WajibTanggalLahir)
                {
                    _navMan.NavigateTo(AlamatPembuangan, false, false);
                    return;
                }
            }
            if (WajibTanggalLahir && (TanggalLahir == string.Empty || TanggalLahir == null))
            {
                _navMan.NavigateTo(AlamatPembuangan, false, false);
                return;
            }
            // BuatUsia also runs when a non-required birth date is missing; a null TanggalLahir
            // fails the parse, and Usia is left unchanged.
            await TanggalLahirChanged.InvokeAsync(TanggalLahir);
            await BuatUsia();
        }
        private async Task BuatUsia()
        {
            if (validateTime(TanggalLahir))
            {
                // A birth date in the future leaves Usia unchanged and does not raise UsiaChanged.
                if (HasilParseTanggalLahir > DateTime.Now)
                {
                    return;
                }
                // Whole calendar years: one fewer while this year's birthday is still ahead.
                Usia = DateTime.Today.Year - HasilParseTanggalLahir.Year;
                // Example: someone born in June of year Y and checked in March of year Y+24 starts
                // at Usia 24; Today.AddYears(-24) lands in March of year Y, before the June birth
                // date, so Usia drops to 23.
                if (HasilParseTanggalLahir.Date > DateTime.Today.AddYears(-Usia))
                {
                    Usia--;
                }
                await UsiaChanged.InvokeAsync(Usia);
            }
        }
        private bool validateTime(string dateInString)
        {
            // DateTime.TryParse uses the current culture, so the accepted date format depends on
            // where the app runs; on failure the field is set to DateTime.MinValue.
            if (DateTime.TryParse(dateInString, out HasilParseTanggalLahir))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the stored string for the key, or "0" when there is no entry, so callers never
        /// get null from here.
        /// </summary>
        private async Task<string> AmbilDataLocalStringOnly(string kodeStorage)
        {
            var dataDiStorage = await _localStorage.GetItemAsync<string>(kodeStorage);
            if (dataDiStorage == null)
            {
                dataDiStorage = "0";
            }
            return dataDiStorage;
        }
    }
}
