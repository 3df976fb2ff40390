using Blazored.LocalStorage;
using Blazored.Toast;
using Microsoft.AspNetCore.Components.Authorization;
using SharedComponent;
using SharedComponent.Example;
using SharedComponent.Example.Components;
using SharedComponent.Static;

var builder = WebApplication.CreateBuilder(args);

// EndPoint copies these values once, when it is first touched, so they are bound first.
builder.Configuration.GetSection(ApplicationServicesSettings.ServicesUrl).Bind(ApplicationServicesSettings.API);

// Serves the framework's and the library's static files (_content/SharedComponent/) from the
// build output in any environment, not only in Development.
builder.WebHost.UseStaticWebAssets();

builder.Services.AddBlazoredToast();
builder.Services.AddBlazoredLocalStorage();
builder.Services.AddScoped<AuthenticationStateProvider, PenggunaDariAlamat>();
builder.Services.AddScoped<ExampleJsInterop>();
builder.Services.AddRazorComponents().AddInteractiveServerComponents();

var app = builder.Build();

// A typed or reloaded address the app lacks is answered (still 404) by the app's own page, whose
// interactive Router reads the browser's address and shows its NotFound, PageNotFound.
app.UseStatusCodePagesWithReExecute("/");
app.MapStaticAssets();
app.UseAntiforgery();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();

app.Run();
