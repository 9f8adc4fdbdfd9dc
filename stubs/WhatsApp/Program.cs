// Stand-in for WhatsApp's Graph API (graph.facebook.com), which can't be reached here. It serves
// the two calls the front office makes when it sends a printed bill, and no others:
// POST /{version}/{phone number id}/media keeps the uploaded file in the folder under a new id
// and answers with that id; POST /{version}/{phone number id}/messages takes a template message
// whose header names a document it holds (else it answers with an error and status 400), records
// the message in the folder's messages.log and answers with the message accepted.
// Usage: WhatsApp <port> <folder>
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

string folder = Directory.CreateDirectory(args[1]).FullName;
WebApplication app = WebApplication.Create();
app.Urls.Add("http://127.0.0.1:" + args[0]);

app.MapPost("/{version}/{phoneNumberId}/media", async (HttpRequest request) =>
{
    IFormFile file = (await request.ReadFormAsync()).Files["file"];
    string id = Guid.NewGuid().ToString("N");
    using (FileStream kept = File.Create(Path.Combine(folder, id)))
        await file.CopyToAsync(kept);
    return Results.Json(new { id });
});

app.MapPost("/{version}/{phoneNumberId}/messages", async (HttpRequest request) =>
{
    JsonNode message = JsonNode.Parse(await new StreamReader(request.Body).ReadToEndAsync());
    JsonNode template = message["template"];
    JsonNode[] parameters(string type) => template["components"].AsArray()
        .Where(c => (string)c["type"] == type).SelectMany(c => c["parameters"].AsArray()).ToArray();
    string document = parameters("header").Select(p => (string)p["document"]?["id"]).FirstOrDefault();
    if (!Guid.TryParseExact(document, "N", out _) || !File.Exists(Path.Combine(folder, document)))
        return Results.Json(new { error = new { message = "(#100) Invalid parameter: no media with id " + document, code = 100 } }, statusCode: 400);
    string to = (string)message["to"], wamid = "wamid." + Guid.NewGuid().ToString("N");
    string body = string.Join("|", parameters("body").Select(p => (string)p["text"]));
    File.AppendAllText(Path.Combine(folder, "messages.log"), $"{wamid} to={to} template={template["name"]} body={body} document={document}\n");
    return Results.Json(new { messaging_product = "whatsapp", contacts = new[] { new { input = to, wa_id = to } }, messages = new[] { new { id = wamid, message_status = "accepted" } } });
});

app.Run();
