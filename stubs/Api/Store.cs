// Stand-in for the app's REST server: the in-memory store that every answer is computed from,
// loaded fresh from seed.json (next to the assembly) for each server created.
using System.Text.Json;

namespace Api;

public class Phone
{
    public int Id { get; set; }
    public int AreaCode { get; set; }
    public int PhoneNumber { get; set; }
}

public class Person
{
    public int IdUser { get; set; }
    public string? Name { get; set; }
    public string? SocialName { get; set; }
    public string? ZipCode { get; set; }
    public string? CPF { get; set; }
    public string? Email { get; set; }
    public string? Password { get; set; }
    public List<Phone>? PhoneNumbers { get; set; }
    public string? ProfileImageUrl { get; set; }
    public bool Panic { get; set; }
    public bool GovBr { get; set; }
    public string? FireBaseToken { get; set; }
}

public class RequestType
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    public string? UrlImage { get; set; }
    public int Order { get; set; }
    public bool Top { get; set; }
    public string? ExternalUri { get; set; }
    public int IdForm { get; set; }
    public bool Anonymous { get; set; }
    public bool Sigilous { get; set; }
    public bool HasMap { get; set; }
    public bool HasDescription { get; set; }
    public bool IsDescriptionMandatory { get; set; }
    public bool HasAppend { get; set; }
    public bool HasContent { get; set; }
    public bool HasRequestGrouping { get; set; }
    public int DeadlineDays { get; set; }
    public string? Info { get; set; }
}

public class DynamicForm
{
    public int Id { get; set; }
    public string Html { get; set; } = "";
}

public class Section
{
    public int Id { get; set; }
    public int? ParentId { get; set; }
    public string? Description { get; set; }
    public string Type { get; set; } = "";
    public string? UrlImage { get; set; }
    public string? Introduction { get; set; }
    public string? Content { get; set; }
}

public class Place
{
    public string? Address { get; set; }
    public string? Neighborhood { get; set; }
    public string? City { get; set; }
    public string? State { get; set; }
    public string? ZipCode { get; set; }
    public string? Number { get; set; }
    public string? Reference { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public string? Formatted { get; set; }
}

public class HistoricEntry
{
    public int Id { get; set; }
    public string Status { get; set; } = "";
    public string? Resposta { get; set; }
    public string? MotivoReiteracao { get; set; }
    public DateTime DataAlteracao { get; set; }
    public bool ExibeStatus { get; set; } = true;
    public bool ExibeResposta { get; set; } = true;
    public List<string> Attachments { get; set; } = [];
}

public class ServiceRequest
{
    public int IdRequest { get; set; }
    public int? IdUser { get; set; }
    public int RequestTypeId { get; set; }
    public string Status { get; set; } = "";
    public DateTime StartDate { get; set; }
    public string? Description { get; set; }
    public Place? Address { get; set; }
    public int RequestFormId { get; set; }
    public string? RequestFormUrlResult { get; set; }
    public bool Sigilo { get; set; }
    public List<string> Attachments { get; set; } = [];
    public List<HistoricEntry> Historic { get; set; } = [];
}

public class CancelReason
{
    public int Id { get; set; }
    public string? Reason { get; set; }
    public string? DeafaultAnswer { get; set; }
}

public class Channel
{
    public string? Name { get; set; }
    public string? Number { get; set; }
    public string? Type { get; set; }
}

public class Square
{
    public string? Name { get; set; }
    public string? Address { get; set; }
}

public class Qna
{
    public string? Question { get; set; }
    public string? Answer { get; set; }
}

public class Candidate
{
    public int Codigo { get; set; }
    public string? Descricao { get; set; }
    public double Probabilidade { get; set; }
    public bool DontWorkOnMobile { get; set; }
}

public class AppVersions
{
    public string? AndroidVersion { get; set; }
    public string? IosVersion { get; set; }
}

public class Alert
{
    public bool ShowAlert { get; set; }
    public string? AlertMessage { get; set; }
}

public record StoredFile(byte[] Bytes, string ContentType);

public class Store
{
    public string DefaultToken { get; set; } = "";
    public AppVersions AppConfiguration { get; set; } = new();
    public Alert Alert { get; set; } = new();
    public string Terms { get; set; } = "";
    public string Policy { get; set; } = "";
    public string Descomplica { get; set; } = "";
    public List<Person> Users { get; set; } = [];
    public List<RequestType> RequestTypes { get; set; } = [];
    public List<DynamicForm> DynamicForms { get; set; } = [];
    public List<Section> Sections { get; set; } = [];
    public List<Place> Streets { get; set; } = [];
    public List<CancelReason> CancelReasons { get; set; } = [];
    public List<ServiceRequest> Requests { get; set; } = [];
    public List<Channel> OtherChannels { get; set; } = [];
    public List<Square> SquareChannels { get; set; } = [];
    public List<Qna> Qna { get; set; } = [];
    public List<Candidate> IntelligentOpening { get; set; } = [];

    // Filled while the server runs.
    public Dictionary<string, int> Tokens { get; } = [];
    public HashSet<string> GovBrCodes { get; } = [];
    public Dictionary<string, StoredFile> Files { get; } = [];
    public List<Survey> Surveys { get; } = [];

    public static Store Load()
    {
        var path = Path.Combine(Path.GetDirectoryName(typeof(Store).Assembly.Location)!, "seed.json");
        var options = new JsonSerializerOptions(JsonSerializerDefaults.Web) { ReadCommentHandling = JsonCommentHandling.Skip };
        var store = JsonSerializer.Deserialize<Store>(File.ReadAllText(path), options)!;
        foreach (var street in store.Streets)
            street.Formatted ??= $"{street.Address}, {street.Number} - {street.Neighborhood}, {street.City} - {street.State}, {street.ZipCode}";
        return store;
    }

    public int NextProtocol() => Requests.Count == 0 ? 1 : Requests.Max(r => r.IdRequest) + 1;

    public int NextHistoricId() => Requests.SelectMany(r => r.Historic).Select(h => h.Id).DefaultIfEmpty(0).Max() + 1;

    public Person? UserOf(HttpRequest request)
    {
        var token = Bearer(request);
        return token != null && Tokens.TryGetValue(token, out var id) ? Users.FirstOrDefault(u => u.IdUser == id) : null;
    }

    // A user's token, or the default token the app sends when no user is stored.
    public bool Accepts(HttpRequest request) => UserOf(request) != null || (DefaultToken != "" && Bearer(request) == DefaultToken);

    static string? Bearer(HttpRequest request)
    {
        var header = request.Headers.Authorization.ToString();
        return header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..].Trim() : null;
    }
}
