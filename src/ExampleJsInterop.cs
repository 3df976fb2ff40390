/*
 * Wraps a JavaScript module loaded through the runtime's dynamic "import". The module is imported
 * once, on the first Prompt call, and that one reference is reused by later calls and disposed in
 * DisposeAsync.
 */
using System;
using System.Threading.Tasks;
using Microsoft.JSInterop;

namespace SharedComponent
{
    public class ExampleJsInterop : IAsyncDisposable
    {
        private readonly Lazy<Task<IJSObjectReference>> moduleTask;

        public ExampleJsInterop(IJSRuntime jsRuntime)
        {
            moduleTask = new Lazy<Task<IJSObjectReference>>(() =>
                jsRuntime.InvokeAsync<IJSObjectReference>("import", "./_content/SharedComponent/exampleJsInterop.js").AsTask());
        }

        public async ValueTask<string> Prompt(string message)
        {
            var module = await moduleTask.Value;
            return await module.InvokeAsync<string>("showPrompt", message);
        }

        public async ValueTask DisposeAsync()
        {
            // Skips disposal when Prompt was never called, so disposing never starts an import
            // just to release it.
            if (moduleTask.IsValueCreated)
            {
                var module = await moduleTask.Value;
                await module.DisposeAsync();
            }
        }
    }
}
