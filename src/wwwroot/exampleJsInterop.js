// The browser's side of ExampleJsInterop: shows the message in the browser's prompt and returns
// what the user typed.

export function showPrompt(message) {
    return prompt(message);
}
