// Stand-in for the product's web API and for the OAuth2 token endpoint: servers outside this
// repository that are not rebuilt here. It answers each request from a JSON data file (setting
// "Data") that maps "METHOD path" (no leading slash, no query) to {"status": 200, "body": <JSON>}
// or {"status": 200, "text": "plain text"}; a status alone sends no body. It prints one line a
// request and holds no other logic.
using System.Text.Json;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var answers = JsonDocument.Parse(File.ReadAllText(app.Configuration["Data"]!)).RootElement;

app.Run(async context =>
{
    var request = context.Request;
    var body = await new StreamReader(request.Body).ReadToEndAsync();
    Console.WriteLine($"{request.Method} {request.Path}{request.QueryString}"
        + $" | Authorization: {request.Headers.Authorization}"
        + $" | X-METRIC-SESSION-ID: {request.Headers["X-METRIC-SESSION-ID"]}"
        + $" | X-METRIC-SCREEN: {request.Headers["X-METRIC-SCREEN"]}"
        + $" | Content-Type: {request.ContentType} | {body.ReplaceLineEndings(" ")}");

    var key = $"{request.Method} {request.Path.Value!.TrimStart('/')}";
    if (!answers.TryGetProperty(key, out var answer))
    {
        context.Response.StatusCode = 404;
        await context.Response.WriteAsJsonAsync(new { isError = true, message = $"no answer for {key}" });
        return;
    }

    context.Response.StatusCode = answer.GetProperty("status").GetInt32();
    if (answer.TryGetProperty("body", out var json))
    {
        context.Response.ContentType = "application/json";
        await context.Response.WriteAsync(json.GetRawText());
    }
    else if (answer.TryGetProperty("text", out var text))
    {
        context.Response.ContentType = "text/plain";
        await context.Response.WriteAsync(text.GetString()!);
    }
});

app.Run();
