// Stand-in for the app's REST server: every endpoint of src/Models/Configuration/BaseServicesEndpoints.cs
// that the app calls (under /api/, paths as in src/appsettings.json), plus the gov.br sign-in stand-in
// (/govbr/...), the files it hands out (/files/...) and the portal page its external links open.
// Every answer is computed from the Store and the request.
using System.Globalization;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Unicode;
using Microsoft.AspNetCore.WebUtilities;

namespace Api;

public static class ApiServer
{
    public const string DefaultUrl = "http://127.0.0.1:5080";

    const string Open = "ABERTA", InProgress = "EM_ANDAMENTO", Cancelled = "CANCELADA";

    // Largest attachment the server keeps.
    const long MaxUpload = 10_000_000;

    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            builder.WebHost.UseUrls(DefaultUrl);
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);

        var app = builder.Build();
        var s = Store.Load();

        // One request at a time, so the store needs no other locking.
        var gate = new SemaphoreSlim(1);
        app.Use(async (context, next) =>
        {
            await gate.WaitAsync();
            try { await next(); }
            finally { gate.Release(); }
        });

        var api = app.MapGroup("/api");

        // Start-up and account
        api.MapGet("app/configuration", () => Results.Ok(s.AppConfiguration));
        api.MapGet("app/alert", () => Results.Ok(s.Alert));

        api.MapGet("auth/login", (HttpRequest req) =>
        {
            var header = req.Headers.Authorization.ToString();
            if (!header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return Results.Unauthorized();
            string credentials;
            try { credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header[6..].Trim())); }
            catch (FormatException) { return Results.Unauthorized(); }
            var colon = credentials.IndexOf(':');
            var user = colon < 0 ? null : s.Users.FirstOrDefault(u =>
                u.CPF == credentials[..colon] && u.Password != null && u.Password == credentials[(colon + 1)..]);
            if (user == null)
                return Results.Unauthorized();
            var fireBaseToken = req.Headers["FireBaseToken"].ToString();
            if (fireBaseToken != "")
                user.FireBaseToken = fireBaseToken;
            return Results.Ok(SignIn(s, user));
        });

        api.MapGet("auth/govbr/mobile", (string? code) =>
        {
            if (code == null || !s.GovBrCodes.Remove(code))
                return Error(400, "Código de acesso inválido ou já utilizado.");
            return Results.Ok(SignIn(s, s.Users.First(u => u.GovBr)));
        });

        api.MapGet("auth/logout/{id:int}", (int id) =>
        {
            if (!s.Users.Any(u => u.IdUser == id))
                return Error(404, "Usuário não encontrado.");
            foreach (var token in s.Tokens.Where(t => t.Value == id).Select(t => t.Key).ToList())
                s.Tokens.Remove(token);
            return Results.Ok();
        });

        api.MapPost("auth/password-recovery", (string? email) =>
            s.Users.Any(u => string.Equals(u.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase))
                ? Results.Ok()
                : Error(404, "E-mail não cadastrado."));

        api.MapPut("persons/{id:int}", (HttpRequest req, int id, Person body) =>
        {
            if (s.UserOf(req) == null)
                return Results.Unauthorized();
            var person = s.Users.FirstOrDefault(u => u.IdUser == id);
            if (person == null)
                return Error(404, "Pessoa não encontrada.");
            if (body.Email != null && s.Users.Any(u => u.IdUser != id && string.Equals(u.Email, body.Email, StringComparison.OrdinalIgnoreCase)))
                return Error(400, "E-mail já cadastrado para outra pessoa.");
            person.Name = body.Name ?? person.Name;
            person.SocialName = body.SocialName ?? person.SocialName;
            person.ZipCode = body.ZipCode ?? person.ZipCode;
            person.Email = body.Email ?? person.Email;
            person.PhoneNumbers = body.PhoneNumbers ?? person.PhoneNumbers;
            return Results.Ok();
        });

        // Opening a request
        api.MapGet("request-types", (HttpRequest req) =>
        {
            if (!s.Accepts(req))
                return Results.Unauthorized();
            return Results.Ok(s.RequestTypes.Where(t => t.Top).OrderBy(t => t.Order).Select(t => new
            {
                t.Id,
                t.Name,
                t.UrlImage,
                HasDynamicForm = t.IdForm > 0,
                t.Order,
                ExternalUri = Absolute(req, t.ExternalUri)
            }));
        });

        api.MapGet("content/sections", (HttpRequest req, string? parentId) =>
        {
            if (!s.Accepts(req))
                return Results.Unauthorized();
            int? parent = null;
            if (!string.IsNullOrEmpty(parentId))
            {
                if (!int.TryParse(parentId, out var id))
                    return Error(400, "Seção inválida.");
                parent = id;
            }
            return Results.Ok(s.Sections.Where(x => x.ParentId == parent).Select(x => new
            {
                x.Id,
                Description = x.Description ?? s.RequestTypes.FirstOrDefault(t => t.Id == x.Id)?.Name,
                x.Type,
                x.UrlImage,
                x.Introduction
            }));
        });

        api.MapGet("forms/fixed/{id:int}", (HttpRequest req, int id, int content) =>
        {
            if (!s.Accepts(req))
                return Results.Unauthorized();
            var type = s.RequestTypes.FirstOrDefault(t => t.Id == id);
            var page = s.Sections.FirstOrDefault(x => x.Id == id && x.Content != null);
            if (type == null && page == null)
                return Error(404, "Serviço não encontrado.");
            return Results.Ok(new
            {
                IdForm = type?.IdForm ?? 0,
                Anonymous = type?.Anonymous ?? false,
                Content = content == 1 ? type?.Info ?? page?.Content : null
            });
        });

        api.MapGet("forms/dynamic/{id:int}", (HttpRequest req, int id) =>
        {
            if (!s.Accepts(req))
                return Results.Unauthorized();
            var type = s.RequestTypes.FirstOrDefault(t => t.Id == id);
            var form = s.DynamicForms.FirstOrDefault(f => type != null && f.Id == type.IdForm);
            if (form == null)
                return Error(404, "Formulário não encontrado.");
            return Results.Ok(new { IdForm = form.Id, HtmlForm = form.Html });
        });

        api.MapGet("forms/data/{id:int}", (HttpRequest req, int id, int content) =>
        {
            if (!s.Accepts(req))
                return Results.Unauthorized();
            var type = s.RequestTypes.FirstOrDefault(t => t.Id == id);
            if (type == null)
                return Error(404, "Serviço não encontrado.");
            return Results.Ok(new
            {
                type.Id,
                type.Name,
                type.HasMap,
                HasDynamicForm = type.IdForm > 0,
                IdDynamicForm = type.IdForm,
                HtmlForm = s.DynamicForms.FirstOrDefault(f => f.Id == type.IdForm)?.Html,
                type.Anonymous,
                type.Sigilous,
                type.HasContent,
                Content = content == 1 || type.HasContent ? type.Info : null,
                type.HasDescription,
                type.HasAppend,
                type.IsDescriptionMandatory,
                type.HasRequestGrouping
            });
        });

        api.MapGet("address/reverse", (string? lat, string? lng) =>
        {
            if (!TryParseCoordinate(lat, out var latitude) || !TryParseCoordinate(lng, out var longitude))
                return Error(400, "Coordenadas inválidas.");
            var nearest = s.Streets.MinBy(x => Distance(latitude, longitude, x.Latitude, x.Longitude));
            return nearest == null ? Error(404, "Endereço não encontrado.") : Results.Ok(AddressJson(s, nearest));
        });

        api.MapGet("address/autocomplete", (string? text) =>
            Results.Ok(s.Streets.Where(x => Contains(x.Formatted!, text ?? "")).Select(x => AddressJson(s, x))));

        api.MapGet("address/search", (string? address) =>
        {
            var text = (address ?? "").Trim();
            var found = s.Streets.FirstOrDefault(x => CultureInfo.InvariantCulture.CompareInfo.Compare(x.Formatted, text, Loose) == 0)
                ?? (text == "" ? null : s.Streets.FirstOrDefault(x => Contains(x.Formatted!, text)));
            return found == null ? Error(404, "Endereço não encontrado.") : Results.Ok(AddressJson(s, found));
        });

        api.MapPost("files", async (HttpRequest req) =>
        {
            if (s.UserOf(req) == null)
                return Results.Unauthorized();
            if (req.HasFormContentType && (await req.ReadFormAsync()).Files.GetFile("image") is { Length: > MaxUpload })
                return Error(413, "Arquivo maior que 10 MB.");
            var url = await SaveUpload(s, req);
            return url == null ? Error(400, "Arquivo \"image\" não enviado.") : Results.Text(url, "text/plain");
        });

        api.MapPost("requests", (HttpRequest req, NewRequest body) =>
        {
            if (s.UserOf(req) == null)
                return Results.Unauthorized();
            if (!s.RequestTypes.Any(t => t.Id == body.RequestTypeId))
                return Error(400, "Tipo de solicitação desconhecido.");
            var request = AddRequest(s, body.IdUser, body.RequestTypeId, body.Description, body.Address, body.AttachmentList ?? []);
            request.RequestFormId = body.RequestFormId;
            request.RequestFormUrlResult = body.RequestFormUrlResult;
            request.Sigilo = body.Sigilo;
            return Results.Text(request.IdRequest.ToString(CultureInfo.InvariantCulture), "text/plain");
        });

        api.MapPost("requests/intelligent-opening", async (HttpRequest req) =>
        {
            var url = await SaveUpload(s, req);
            if (url == null)
                return Error(400, "Arquivo \"image\" não enviado.");
            var uuid = Guid.NewGuid().ToString();
            return Results.Ok(s.IntelligentOpening.Select(c => new
            {
                c.Descricao,
                Servico = s.RequestTypes.FirstOrDefault(t => t.Id == c.Codigo)?.Name,
                c.Codigo,
                c.Probabilidade,
                Uuid = uuid,
                UrlImage = url,
                c.DontWorkOnMobile
            }));
        });

        api.MapPost("requests/proximity", (HttpRequest req, ProximityBody body) =>
        {
            if (s.UserOf(req) == null)
                return Results.Unauthorized();
            var original = s.Requests.FirstOrDefault(r => r.IdRequest == body.RequestId);
            if (original == null)
                return Error(404, "Solicitação não encontrada.");
            if (!IsOpen(original))
                return Error(400, "Só uma solicitação em aberto pode ser reforçada.");
            var request = AddRequest(s, body.IdUser > 0 ? body.IdUser : null, original.RequestTypeId,
                $"Reforço da solicitação {original.IdRequest}. {original.Description}", original.Address, []);
            return Results.Text(request.IdRequest.ToString(CultureInfo.InvariantCulture), "text/plain");
        });

        // Following a request
        api.MapGet("our-requests/{id:int}", (HttpRequest req, int id, int page, int size, string? status, string? startDate, string? endDate) =>
        {
            if (s.UserOf(req) == null)
                return Results.Unauthorized();
            DateTime start = DateTime.MinValue, end = DateTime.MaxValue;
            if ((startDate != null && !DateTime.TryParseExact(startDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out start))
                || (endDate != null && !DateTime.TryParseExact(endDate, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out end)))
                return Error(400, "Data inválida.");
            var list = s.Requests
                .Where(r => r.IdUser == id)
                .Where(r => string.IsNullOrEmpty(status) || string.Equals(r.Status.Replace('_', ' '), status.Replace('_', ' '), StringComparison.OrdinalIgnoreCase))
                .Where(r => r.StartDate.Date >= start && r.StartDate.Date <= end)
                .OrderByDescending(r => r.StartDate).ThenByDescending(r => r.IdRequest)
                .Skip((Math.Max(page, 1) - 1) * size).Take(size)
                .Select(r => new
                {
                    r.IdRequest,
                    Name = TypeOf(s, r).Name,
                    r.Status,
                    TypeOf(s, r).UrlImage
                });
            return Results.Ok(list);
        });

        api.MapGet("request-details/{id:int}", (HttpRequest req, int id, int idUser) =>
            Details(s, req, id, idUser));

        api.MapGet("request-details/{id:int}/anonymous", (HttpRequest req, int id) =>
            Details(s, req, id, 0));

        api.MapGet("request-historic/{id:int}", (HttpRequest req, int id) =>
        {
            if (!s.Accepts(req))
                return Results.Unauthorized();
            var request = s.Requests.FirstOrDefault(r => r.IdRequest == id);
            if (request == null)
                return UnknownRequest();
            return Results.Ok(request.Historic.OrderBy(h => h.DataAlteracao).ThenBy(h => h.Id).Select(h => new
            {
                h.Id,
                h.Status,
                h.Resposta,
                h.MotivoReiteracao,
                h.DataAlteracao,
                IdSolicitacao = request.IdRequest.ToString(CultureInfo.InvariantCulture),
                h.ExibeStatus,
                h.ExibeResposta
            }));
        });

        api.MapGet("request-attachments/{id:int}", (HttpRequest req, int id) =>
        {
            if (!s.Accepts(req))
                return Results.Unauthorized();
            var request = s.Requests.FirstOrDefault(r => r.IdRequest == id);
            return request == null ? UnknownRequest() : Results.Ok(request.Attachments.Select(a => Absolute(req, a)));
        });

        api.MapGet("request-historic-attachments/{id:int}", (HttpRequest req, int id, string? idHistoric) =>
        {
            if (!s.Accepts(req))
                return Results.Unauthorized();
            var request = s.Requests.FirstOrDefault(r => r.IdRequest == id);
            if (request == null)
                return UnknownRequest();
            var entry = request.Historic.FirstOrDefault(h => h.Id.ToString(CultureInfo.InvariantCulture) == idHistoric);
            return Results.Ok((entry?.Attachments ?? []).Select(a => Absolute(req, a)));
        });

        api.MapGet("request-cancel/reasons", (HttpRequest req) =>
            s.Accepts(req) ? Results.Ok(s.CancelReasons) : Results.Unauthorized());

        api.MapPost("request-cancel", (HttpRequest req, CancelBody body) =>
        {
            var me = s.UserOf(req);
            if (me == null)
                return Results.Unauthorized();
            var request = int.TryParse(body.IdRequest, out var id) ? s.Requests.FirstOrDefault(r => r.IdRequest == id) : null;
            if (request == null)
                return Error(404, "Solicitação não encontrada.");
            if (request.IdUser != me.IdUser)
                return Error(403, "A solicitação é de outra pessoa.");
            if (!IsOpen(request))
                return Error(400, "Solicitação finalizada ou cancelada não pode ser cancelada.");
            request.Status = Cancelled;
            request.Historic.Add(new HistoricEntry
            {
                Id = s.NextHistoricId(),
                Status = Cancelled,
                Resposta = string.IsNullOrEmpty(body.ReasonDetail) ? body.Reason : $"{body.Reason}: {body.ReasonDetail}",
                DataAlteracao = Now()
            });
            return Results.Ok();
        });

        api.MapPost("request-complement", (HttpRequest req, ComplementBody body) =>
        {
            if (s.UserOf(req) == null)
                return Results.Unauthorized();
            var request = s.Requests.FirstOrDefault(r => r.IdRequest == body.RequestId);
            if (request == null)
                return Error(404, "Solicitação não encontrada.");
            if (!IsOpen(request))
                return Error(400, "Solicitação finalizada ou cancelada não pode ser complementada.");
            request.Historic.Add(new HistoricEntry
            {
                Id = s.NextHistoricId(),
                Status = request.Status,
                Resposta = body.Description,
                MotivoReiteracao = "Complemento",
                DataAlteracao = Now(),
                Attachments = body.AttachmentList ?? []
            });
            return Results.Ok();
        });

        // "Mais" pages
        api.MapGet("more/policy", () => Results.Content(s.Policy, "text/html; charset=utf-8"));
        api.MapGet("more/descomplica", () => Results.Content(s.Descomplica, "text/html; charset=utf-8"));
        api.MapGet("more/terms", () => Results.Content(s.Terms, "text/html; charset=utf-8"));
        api.MapGet("more/qna", () => Results.Ok(s.Qna));
        api.MapGet("more/square-channels", () => Results.Ok(s.SquareChannels));
        api.MapGet("more/other-channels", () => Results.Ok(s.OtherChannels));

        api.MapPost("more/survey", (Survey body) =>
        {
            int[] ratings = [body.Information, body.Navigation, body.Visual, body.GeneralRating];
            if (ratings.Any(r => r < 1 || r > 5) || body.Found is not ("1" or "2" or "3"))
                return Error(400, "Avaliação incompleta.");
            s.Surveys.Add(body);
            return Results.Ok();
        });

        // gov.br sign-in stand-in: hands a one-time code to the app's callback.
        app.MapGet("/govbr/authorize", (HttpRequest req) =>
        {
            // Unlike the gov.br service this imitates, no sign-in page is shown and no user is
            // identified here: a code is made at once and sent back. Every query parameter except
            // redirect_uri is ignored, so a state value is not echoed back the way an OAuth 2.0
            // provider returns it.
            var redirect = req.Query["redirect_uri"].ToString();
            if (redirect == "")
                return Error(400, "redirect_uri ausente.");
            var code = Guid.NewGuid().ToString("N");
            s.GovBrCodes.Add(code);
            return Results.Redirect(redirect + (redirect.Contains('?') ? "&" : "?") + "code=" + code);
        });

        app.MapGet("/govbr/logout", (HttpRequest req) =>
        {
            var redirect = req.Query["post_logout_redirect_uri"].ToString();
            return redirect == "" ? Error(400, "post_logout_redirect_uri ausente.") : Results.Redirect(redirect);
        });

        app.MapGet("/files/{id}", (string id) =>
            s.Files.TryGetValue(id, out var file) ? Results.Bytes(file.Bytes, file.ContentType) : Results.NotFound());

        app.MapGet("/portal/solicitacao", (int servico) =>
        {
            var type = s.RequestTypes.FirstOrDefault(t => t.Id == servico);
            return type == null
                ? Results.NotFound()
                : Results.Content($"<html><body><h1>{Html.Encode(type.Name)}</h1><p>Abertura desta solicitação pelo portal.</p></body></html>", "text/html; charset=utf-8");
        });

        app.MapGet("/portal/pesquisa", (int protocolo) =>
            Results.Content($"<html><body><h1>Pesquisa de satisfação</h1><p>Protocolo {protocolo}: como foi o atendimento?</p></body></html>", "text/html; charset=utf-8"));

        return app;
    }

    static object SignIn(Store s, Person user)
    {
        var token = Guid.NewGuid().ToString("N");
        s.Tokens[token] = user.IdUser;
        return new
        {
            user.IdUser,
            user.Name,
            user.SocialName,
            user.ZipCode,
            user.CPF,
            user.Email,
            UserToken = token,
            Login = user.CPF,
            user.PhoneNumbers,
            user.ProfileImageUrl,
            HasConflict = false,
            user.Panic
        };
    }

    static ServiceRequest AddRequest(Store s, int? idUser, int requestTypeId, string? description, Place? address, List<string> attachments)
    {
        var now = Now();
        var request = new ServiceRequest
        {
            IdRequest = s.NextProtocol(),
            IdUser = idUser,
            RequestTypeId = requestTypeId,
            Status = Open,
            StartDate = now,
            Description = description,
            Address = address,
            Attachments = attachments,
            Historic = [new HistoricEntry { Id = s.NextHistoricId(), Status = Open, Resposta = "Solicitação registrada.", DataAlteracao = now }]
        };
        s.Requests.Add(request);
        return request;
    }

    static IResult Details(Store s, HttpRequest req, int id, int idUser)
    {
        if (!s.Accepts(req))
            return Results.Unauthorized();
        var request = s.Requests.FirstOrDefault(r => r.IdRequest == id);
        if (request == null)
            return UnknownRequest();
        var type = TypeOf(s, request);
        var historic = string.Concat(request.Historic.Where(h => h.ExibeStatus).OrderByDescending(h => h.DataAlteracao).ThenByDescending(h => h.Id).Select(h =>
            $"<p><b>{h.DataAlteracao.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture)} - {Html.Encode(h.Status.Replace('_', ' '))}</b>"
            + (h.ExibeResposta && !string.IsNullOrEmpty(h.Resposta) ? $"<br/>{Html.Encode(h.Resposta)}" : "") + "</p>"));
        var form = string.IsNullOrEmpty(request.RequestFormUrlResult) ? "" :
            "<dl>" + string.Concat(QueryHelpers.ParseQuery(request.RequestFormUrlResult).Select(f =>
                $"<dt>{Html.Encode(f.Key)}</dt><dd>{Html.Encode(f.Value.ToString())}</dd>")) + "</dl>";
        return Results.Ok(new
        {
            request.IdRequest,
            type.Name,
            request.Status,
            request.StartDate,
            DeadlineDate = request.StartDate.AddDays(type.DeadlineDays),
            request.Description,
            Historic = historic,
            Endereco = request.Address == null ? "" : $"{request.Address.Address}, {request.Address.Number} - {request.Address.Neighborhood}",
            IsCancel = idUser != 0 && request.IdUser == idUser && IsOpen(request),
            StringHtml = form,
            // A finished request links to the satisfaction survey.
            PesquisaSatisfacao = request.Status == "FINALIZADA" ? Absolute(req, $"portal/pesquisa?protocolo={request.IdRequest}") : ""
        });
    }

    static async Task<string?> SaveUpload(Store s, HttpRequest req)
    {
        if (!req.HasFormContentType)
            return null;
        var upload = (await req.ReadFormAsync()).Files.GetFile("image");
        if (upload == null)
            return null;
        using var bytes = new MemoryStream();
        await upload.CopyToAsync(bytes);
        var id = Guid.NewGuid().ToString("N") + Path.GetExtension(upload.FileName);
        s.Files[id] = new StoredFile(bytes.ToArray(), string.IsNullOrEmpty(upload.ContentType) ? "application/octet-stream" : upload.ContentType);
        return Absolute(req, "files/" + id);
    }

    static object AddressJson(Store s, Place p) => new
    {
        p.Address,
        p.Neighborhood,
        p.City,
        p.State,
        p.ZipCode,
        p.Number,
        p.Reference,
        p.Latitude,
        p.Longitude,
        p.Formatted,
        // Open requests within 500 m, which the app offers to back instead of opening a new one.
        ProximityRequests = s.Requests
            .Where(r => IsOpen(r) && r.Address != null && Distance(p.Latitude, p.Longitude, r.Address.Latitude, r.Address.Longitude) <= 500)
            .Select(r => new { r.IdRequest, Latitude = r.Address!.Latitude, Longitude = r.Address.Longitude })
    };

    // Local time to the second, written without an offset like the seeded dates.
    static DateTime Now()
    {
        var now = DateTime.Now;
        return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
    }

    static readonly HtmlEncoder Html = HtmlEncoder.Create(UnicodeRanges.All);

    static RequestType TypeOf(Store s, ServiceRequest r) => s.RequestTypes.First(t => t.Id == r.RequestTypeId);

    static bool IsOpen(ServiceRequest r) => r.Status is Open or InProgress;

    static IResult UnknownRequest() => Error(400, "Solicitação não encontrada.");

    static IResult Error(int status, string message) => Results.Text(message, "text/plain; charset=utf-8", statusCode: status);

    // Absolute URL on this server for a stored relative path; absolute URLs pass unchanged.
    static string? Absolute(HttpRequest req, string? url) =>
        url == null || Uri.IsWellFormedUriString(url, UriKind.Absolute) ? url : $"{req.Scheme}://{req.Host}/{url.TrimStart('/')}";

    // The app formats coordinates in its current culture, so pt-BR sends a decimal comma.
    static bool TryParseCoordinate(string? text, out double value) =>
        double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    const CompareOptions Loose = CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace;

    static bool Contains(string text, string part) => CultureInfo.InvariantCulture.CompareInfo.IndexOf(text, part, Loose) >= 0;

    // Metres between two points (haversine).
    static double Distance(double lat1, double lng1, double lat2, double lng2)
    {
        double Rad(double d) => d * Math.PI / 180;
        var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2)
            + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lng2 - lng1) / 2), 2);
        return 6371000 * 2 * Math.Asin(Math.Sqrt(a));
    }
}

// Bodies the app posts, read case-insensitively.
public class NewRequest
{
    public string? Description { get; set; }
    public int RequestTypeId { get; set; }
    public int RequestFormId { get; set; }
    public string? RequestFormUrlResult { get; set; }
    public int? IdUser { get; set; }
    public Place? Address { get; set; }
    public List<string>? AttachmentList { get; set; }
    public bool Sigilo { get; set; }
}

public class ProximityBody
{
    public int RequestId { get; set; }
    public int IdUser { get; set; }
}

public class CancelBody
{
    public string? IdRequest { get; set; }
    public string? Reason { get; set; }
    public string? ReasonDetail { get; set; }
}

public class ComplementBody
{
    public string? Description { get; set; }
    public List<string>? AttachmentList { get; set; }
    public int RequestId { get; set; }
}

public class Survey
{
    public int IdUser { get; set; }
    public int Information { get; set; }
    public int Navigation { get; set; }
    public int Visual { get; set; }
    public int GeneralRating { get; set; }
    public string? Found { get; set; }
    public string? Platform { get; set; }
    public string? Description { get; set; }
}
