// Stand-in for the host's sign-in, which is not rebuilt here: the signed-in user is made from the
// query string of the address the app was opened with, one claim per parameter, the parameter's
// name as the claim type; "NameIdentifier" and "GivenName" stand for ClaimTypes.NameIdentifier and
// ClaimTypes.GivenName.
using System.Security.Claims;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.WebUtilities;

namespace SharedComponent.Example
{
    public class PenggunaDariAlamat : AuthenticationStateProvider
    {
        private readonly AuthenticationState state;

        public PenggunaDariAlamat(NavigationManager navMan)
        {
            var claims = QueryHelpers.ParseQuery(new Uri(navMan.Uri).Query).Select(parameter => new Claim(
                parameter.Key switch
                {
                    "NameIdentifier" => ClaimTypes.NameIdentifier,
                    "GivenName" => ClaimTypes.GivenName,
                    _ => parameter.Key
                },
                parameter.Value.ToString()));
            state = new AuthenticationState(new ClaimsPrincipal(new ClaimsIdentity(claims, "Alamat")));
        }

        public override Task<AuthenticationState> GetAuthenticationStateAsync() => Task.FromResult(state);
    }
}
