// Stand-in for the browser's JavaScript runtime: it answers the localStorage calls that
// Blazored.LocalStorage makes for UserLocalStorage from an in-memory dictionary, and refuses any
// other call.
using Microsoft.JSInterop;

namespace BrowserStandIn;

public class BrowserJSRuntime : IJSRuntime
{
    /// <summary>
    /// Entries live only as long as this instance, unlike the browser's localStorage, which
    /// persists across page loads.
    /// </summary>
    private readonly Dictionary<string, string> _localStorage = new();

    public ValueTask<TValue> InvokeAsync<TValue>(string identifier, object?[]? args)
    {
        return InvokeAsync<TValue>(identifier, CancellationToken.None, args);
    }

    public ValueTask<TValue> InvokeAsync<TValue>(string identifier, CancellationToken cancellationToken, object?[]? args)
    {
        object? result = null;
        switch (identifier)
        {
            case "localStorage.getItem":
                result = _localStorage.GetValueOrDefault((string)args![0]!);
                break;
            case "localStorage.setItem":
                _localStorage[(string)args![0]!] = (string)args[1]!;
                break;
            case "localStorage.removeItem":
                _localStorage.Remove((string)args![0]!);
                break;
            case "localStorage.clear":
                _localStorage.Clear();
                break;
            default:
                throw new NotSupportedException($"The browser stand-in does not answer {identifier}.");
        }
        return ValueTask.FromResult((TValue)result!);
    }
}
