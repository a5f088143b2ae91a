// Stand-in for an Entra ID (Azure AD) tenant as Microsoft's identity platform and Graph keep it: users, applications,
// service principals, app role assignments, delegated permission grants, directory roles and domains, in memory.
using System.Text.Json.Nodes;
using System.Security.Cryptography;
using System.Text;

namespace Quarevio.Stubs.MicrosoftOnline;

/// <summary>A Graph error: HTTP status, Graph error code and message.</summary>
public sealed class GraphError(int status, string code, string message) : Exception(message)
{
    public int Status { get; } = status;
    public string Code { get; } = code;
}

public sealed class Tenant
{
    public const string GraphAppId = "00000003-0000-0000-c000-000000000000";
    public const string GraphUri = "https://graph.microsoft.com";
    public const string GlobalAdministratorTemplateId = "62e90394-69f5-4237-9190-012177145e10";
    public const string ExchangeAdministratorTemplateId = "29232cdf-9323-42fd-ade2-1d097af3e4de";

    /// <summary>The Graph application permissions a token may carry, and which part of the directory each opens.</summary>
    public static readonly string[] GraphRoles =
    {
        "User.Read.All", "User.ReadWrite.All", "Group.ReadWrite.All", "Mail.Read", "Mail.ReadWrite", "Organization.Read.All",
        "Directory.Read.All", "Directory.ReadWrite.All", "Application.Read.All", "Application.ReadWrite.All",
        "AppRoleAssignment.ReadWrite.All", "DelegatedPermissionGrant.ReadWrite.All", "RoleManagement.Read.Directory",
        "RoleManagement.ReadWrite.Directory"
    };

    public string Id { get; } = Guid.NewGuid().ToString();
    public string DisplayName { get; set; }
    public object SyncRoot { get; } = new();
    private readonly Dictionary<string, Dictionary<string, JsonObject>> _objects = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// A tenant as a new Microsoft 365 subscription has it: an initial and a default verified domain, a global
    /// administrator, the role templates, and the service principals of Graph, the Office 365 Management API and Exchange.
    /// </summary>
    public Tenant(string name = "contoso")
    {
        DisplayName = char.ToUpperInvariant(name[0]) + name[1..];
        AddDomain(name + ".onmicrosoft.com", initial: true, isDefault: false);
        // A new Entra ID tenant has only its onmicrosoft.com domain, which is also its default;
        // the verified custom default domain here has no counterpart there.
        AddDomain(name + ".com", initial: false, isDefault: true);
        foreach (var (template, roleName) in new[] { (GlobalAdministratorTemplateId, "Global Administrator"),
                     (ExchangeAdministratorTemplateId, "Exchange Administrator"),
                     ("fe930be7-5e62-47db-91af-98c3a49a38b1", "User Administrator") })
        {
            Store("directoryRoleTemplates", new JsonObject { ["id"] = template, ["displayName"] = roleName });
        }
        Create("directoryRoles", new JsonObject { ["roleTemplateId"] = GlobalAdministratorTemplateId });

        AddResource(GraphAppId, "Microsoft Graph", GraphUri, GraphRoles,
            new[] { ("Directory.AccessAsUser.All", "Admin"), ("User.Read", "User") });
        AddResource("c5393580-f805-4401-95e8-94b7a6ef2fc2", "Office 365 Management APIs", "https://manage.office.com",
            new[] { "ActivityFeed.Read" }, Array.Empty<(string, string)>());
        AddResource("00000002-0000-0ff1-ce00-000000000000", "Office 365 Exchange Online", "https://outlook.office365.com",
            new[] { "Exchange.ManageAsApp" }, Array.Empty<(string, string)>());

        AddUser("admin", "Administrator", globalAdmin: true);
        AddUser("user", "Ordinary User");
    }

    public IEnumerable<JsonObject> List(string collection)
    {
        lock (SyncRoot) return Collection(collection).Values.ToList();
    }

    public JsonObject Get(string collection, string id)
    {
        lock (SyncRoot)
        {
            return id != null && Collection(collection).TryGetValue(id, out var o)
                ? o
                : throw new GraphError(404, "Request_ResourceNotFound", $"Resource '{id}' does not exist or one of its queried reference-property objects are not present.");
        }
    }

    /// <summary>Finds one object by a property (case-insensitive), or null.</summary>
    public JsonObject Find(string collection, string property, string value)
    {
        lock (SyncRoot)
        {
            return Collection(collection).Values.FirstOrDefault(o => string.Equals(o[property]?.ToString(), value, StringComparison.OrdinalIgnoreCase));
        }
    }

    public JsonObject Domain(string name) => List("domains").FirstOrDefault(d => string.Equals((string)d["id"], name, StringComparison.OrdinalIgnoreCase));

    public string DefaultDomain => (string)List("domains").First(d => (bool)d["isDefault"])["id"];

    /// <summary>Creates a directory object from a Graph request body, checking what Graph checks.</summary>
    public JsonObject Create(string collection, JsonObject body)
    {
        lock (SyncRoot)
        {
            var o = (JsonObject)body.DeepClone();
            switch (collection.ToLowerInvariant())
            {
                case "users":
                    foreach (var p in new[] { "accountEnabled", "displayName", "mailNickname", "userPrincipalName" })
                        if (o[p] is null) throw BadRequest($"Property '{p}' is required.");
                    var upn = (string)o["userPrincipalName"];
                    var domain = upn.Contains('@') ? Domain(upn[(upn.IndexOf('@') + 1)..]) : null;
                    if (domain is null) throw BadRequest("The domain portion of the userPrincipalName property is invalid. You must use one of the verified domain names in your organization.");
                    if (Find("users", "userPrincipalName", upn) != null) throw BadRequest("Another object with the same value for property userPrincipalName already exists.");
                    SetPassword(o, o["passwordProfile"] as JsonObject ?? throw BadRequest("Property 'passwordProfile' is required."));
                    o.Remove("passwordProfile");
                    o["mail"] = null;
                    break;
                case "applications":
                    if (o["displayName"] is null) throw BadRequest("Property 'displayName' is required.");
                    o["appId"] = Guid.NewGuid().ToString();
                    o["passwordCredentials"] = new JsonArray();
                    o["_secrets"] = new JsonObject();
                    o["requiredResourceAccess"] ??= new JsonArray();
                    o["appRoles"] ??= new JsonArray();
                    break;
                case "serviceprincipals":
                    var app = Find("applications", "appId", (string)o["appId"])
                              ?? throw BadRequest($"The appId '{o["appId"]}' of the service principal does not reference a valid application object.");
                    if (Find("servicePrincipals", "appId", (string)o["appId"]) != null)
                        throw new GraphError(409, "Request_MultipleObjectsWithSameKeyValue", "The service principal cannot be created because the service principal name is already in use.");
                    o["displayName"] = app["displayName"]?.DeepClone();
                    o["appDisplayName"] = app["displayName"]?.DeepClone();
                    o["servicePrincipalNames"] ??= new JsonArray((string)o["appId"]);
                    o["appRoles"] = app["appRoles"]?.DeepClone() ?? new JsonArray();
                    o["oauth2PermissionScopes"] ??= new JsonArray();
                    break;
                case "directoryroles":
                    var template = Find("directoryRoleTemplates", "id", (string)o["roleTemplateId"])
                                   ?? throw BadRequest($"Invalid value specified for property 'roleTemplateId' of resource 'DirectoryRole'.");
                    if (Find("directoryRoles", "roleTemplateId", (string)template["id"]) != null)
                        throw BadRequest("A conflicting object with one or more of the specified property values is present in the directory.");
                    o["displayName"] = template["displayName"]?.DeepClone();
                    o["_members"] = new JsonArray();
                    break;
                case "oauth2permissiongrants":
                    var resource = Get("servicePrincipals", (string)o["resourceId"]);
                    Get("servicePrincipals", (string)o["clientId"]);
                    if ((string)o["consentType"] == "Principal") Get("users", (string)o["principalId"]);
                    else if ((string)o["consentType"] != "AllPrincipals") throw BadRequest("Invalid value specified for property 'consentType'.");
                    foreach (var scope in Split((string)o["scope"]))
                        if (!Names(resource, "oauth2PermissionScopes").Contains(scope, StringComparer.OrdinalIgnoreCase))
                            throw BadRequest($"Invalid scope '{scope}' for resource '{resource["displayName"]}'.");
                    break;
                case "approleassignments":
                    var principal = Find("servicePrincipals", "id", (string)o["principalId"]) ?? Get("users", (string)o["principalId"]);
                    var target = Get("servicePrincipals", (string)o["resourceId"]);
                    var role = ((JsonArray)target["appRoles"]).FirstOrDefault(r => string.Equals((string)r["id"], (string)o["appRoleId"], StringComparison.OrdinalIgnoreCase))
                               ?? throw BadRequest("Permission being assigned was not found on application.");
                    if (List("appRoleAssignments").Any(a => (string)a["principalId"] == (string)principal["id"] && (string)a["resourceId"] == (string)target["id"] && string.Equals((string)a["appRoleId"], (string)role["id"], StringComparison.OrdinalIgnoreCase)))
                        throw BadRequest("Permission being assigned already exists on the object");
                    o["principalDisplayName"] = principal["displayName"]?.DeepClone();
                    o["resourceDisplayName"] = target["displayName"]?.DeepClone();
                    o["createdDateTime"] = DateTimeOffset.UtcNow.ToString("o");
                    break;
                default:
                    throw BadRequest($"Creating '{collection}' is not supported.");
            }
            return Store(collection, o);
        }
    }

    /// <summary>Applies a PATCH body: the given properties replace the stored ones.</summary>
    public void Update(string collection, string id, JsonObject patch)
    {
        lock (SyncRoot)
        {
            var o = Get(collection, id);
            foreach (var (key, value) in patch)
            {
                if (key is "id" or "appId" || key.StartsWith('_')) continue;
                if (collection.Equals("users", StringComparison.OrdinalIgnoreCase) && key == "passwordProfile") SetPassword(o, (JsonObject)value);
                else o[key] = value?.DeepClone();
            }
        }
    }

    /// <summary>Deletes an object and what hangs on it (an application's service principal, assignments, grants, role memberships).</summary>
    public void Delete(string collection, string id)
    {
        lock (SyncRoot)
        {
            var o = Get(collection, id);
            Collection(collection).Remove(id);
            if (collection.Equals("applications", StringComparison.OrdinalIgnoreCase) && Find("servicePrincipals", "appId", (string)o["appId"]) is { } sp)
                Delete("servicePrincipals", (string)sp["id"]);
            // Objects go at once here, while Entra ID keeps deleted users and applications
            // restorable for 30 days before removing them.
            foreach (var a in List("appRoleAssignments").Where(a => (string)a["principalId"] == id || (string)a["resourceId"] == id))
                Collection("appRoleAssignments").Remove((string)a["id"]);
            foreach (var g in List("oauth2PermissionGrants").Where(g => (string)g["clientId"] == id || (string)g["principalId"] == id || (string)g["resourceId"] == id))
                Collection("oauth2PermissionGrants").Remove((string)g["id"]);
            foreach (var r in List("directoryRoles"))
                ((JsonArray)r["_members"]).Where(m => (string)m == id).ToList().ForEach(m => ((JsonArray)r["_members"]).Remove(m));
        }
    }

    public void AddMember(string roleId, string objectId)
    {
        lock (SyncRoot)
        {
            var members = (JsonArray)Get("directoryRoles", roleId)["_members"];
            var member = Find("users", "id", objectId) ?? Get("servicePrincipals", objectId);
            if (members.Any(m => (string)m == (string)member["id"]))
                throw BadRequest("One or more added object references already exist for the following modified properties: 'members'.");
            members.Add((string)member["id"]);
        }
    }

    /// <summary>Whether the object holds the activated directory role made from the template.</summary>
    public bool HasRole(string objectId, string roleTemplateId)
    {
        lock (SyncRoot)
        {
            return Find("directoryRoles", "roleTemplateId", roleTemplateId)?["_members"] is JsonArray members && members.Any(m => (string)m == objectId);
        }
    }

    /// <summary>Adds a client secret to an application and returns the credential with its secret text, as addPassword does.</summary>
    public JsonObject AddPassword(string applicationId, JsonObject request)
    {
        lock (SyncRoot)
        {
            var app = Get("applications", applicationId);
            var secret = Convert.ToBase64String(RandomNumberGenerator.GetBytes(30)).Replace('/', '_').Replace('+', '-')[..40];
            var credential = new JsonObject
            {
                ["keyId"] = Guid.NewGuid().ToString(),
                ["displayName"] = request?["displayName"]?.DeepClone(),
                ["hint"] = secret[..3],
                ["startDateTime"] = DateTimeOffset.UtcNow.ToString("o"),
                ["endDateTime"] = (string)request?["endDateTime"] ?? DateTimeOffset.UtcNow.AddYears(2).ToString("o"),
            };
            ((JsonArray)app["passwordCredentials"]).Add(credential.DeepClone());
            ((JsonObject)app["_secrets"])[(string)credential["keyId"]] = secret;
            credential["secretText"] = secret;
            return credential;
        }
    }

    /// <summary>Whether the secret is one of the application's unexpired client secrets.</summary>
    public bool SecretMatches(JsonObject app, string secret)
    {
        lock (SyncRoot)
        {
            return ((JsonObject)app["_secrets"]).Any(s => (string)s.Value == secret
                && ((JsonArray)app["passwordCredentials"]).Any(c => (string)c["keyId"] == s.Key && DateTimeOffset.Parse((string)c["endDateTime"]) > DateTimeOffset.UtcNow));
        }
    }

    /// <summary>The values of the app roles assigned to a principal on a resource service principal.</summary>
    public IReadOnlyList<string> AssignedRoles(string principalId, JsonObject resource)
    {
        lock (SyncRoot)
        {
            return List("appRoleAssignments").Where(a => (string)a["principalId"] == principalId && (string)a["resourceId"] == (string)resource["id"])
                .Select(a => (string)((JsonArray)resource["appRoles"]).FirstOrDefault(r => (string)r["id"] == (string)a["appRoleId"])?["value"])
                .Where(v => v != null).Distinct().ToList();
        }
    }

    /// <summary>The delegated scopes granted to a client on a resource, for all users or for this one.</summary>
    public IReadOnlyList<string> GrantedScopes(string clientSpId, string userId, string resourceSpId)
    {
        lock (SyncRoot)
        {
            return List("oauth2PermissionGrants")
                .Where(g => (string)g["clientId"] == clientSpId && (string)g["resourceId"] == resourceSpId
                            && ((string)g["consentType"] == "AllPrincipals" || (string)g["principalId"] == userId))
                .SelectMany(g => Split((string)g["scope"])).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }
    }

    /// <summary>Records consent, as the consent page does: by an administrator for everyone, else for the user alone.</summary>
    public void Consent(JsonObject clientSp, JsonObject user, JsonObject resource, IEnumerable<string> scopes, bool forAll)
    {
        lock (SyncRoot)
        {
            var grant = List("oauth2PermissionGrants").FirstOrDefault(g => (string)g["clientId"] == (string)clientSp["id"] && (string)g["resourceId"] == (string)resource["id"]
                                                                           && (forAll ? (string)g["consentType"] == "AllPrincipals" : (string)g["principalId"] == (string)user["id"]));
            if (grant != null) grant["scope"] = string.Join(' ', Split((string)grant["scope"]).Union(scopes, StringComparer.OrdinalIgnoreCase));
            else Create("oauth2PermissionGrants", new JsonObject
            {
                ["clientId"] = (string)clientSp["id"], ["resourceId"] = (string)resource["id"], ["scope"] = string.Join(' ', scopes),
                ["consentType"] = forAll ? "AllPrincipals" : "Principal", ["principalId"] = forAll ? null : (string)user["id"]
            });
        }
    }

    // ---- seeding helpers, also used by tests to set a tenant up ----

    public JsonObject AddUser(string nickname, string displayName, bool globalAdmin = false)
    {
        var user = Create("users", new JsonObject
        {
            ["accountEnabled"] = true, ["displayName"] = displayName, ["mailNickname"] = nickname,
            ["userPrincipalName"] = $"{nickname}@{DefaultDomain}",
            ["passwordProfile"] = new JsonObject { ["password"] = Convert.ToBase64String(RandomNumberGenerator.GetBytes(12)) }
        });
        if (globalAdmin) AddMember((string)Find("directoryRoles", "roleTemplateId", GlobalAdministratorTemplateId)["id"], (string)user["id"]);
        return user;
    }

    /// <summary>Registers an application with its service principal; a public client gets http://localhost as reply URL.</summary>
    public JsonObject AddApplication(string displayName, bool publicClient = false, string appId = null)
    {
        var app = Create("applications", new JsonObject
        {
            ["displayName"] = displayName,
            ["isFallbackPublicClient"] = publicClient,
            ["publicClient"] = new JsonObject { ["redirectUris"] = publicClient ? new JsonArray("http://localhost") : new JsonArray() }
        });
        // The appId can be replaced after creation in this stub; in Entra ID the service assigns
        // appId and it is read-only.
        if (appId != null) app["appId"] = appId;
        Create("servicePrincipals", new JsonObject { ["appId"] = (string)app["appId"] });
        return app;
    }

    /// <summary>Grants an application permission (app role) of a resource to an application, as admin consent does.</summary>
    public void GrantAppRole(JsonObject app, string resourceAppId, string roleValue)
    {
        var resource = Find("servicePrincipals", "appId", resourceAppId);
        var role = ((JsonArray)resource["appRoles"]).First(r => (string)r["value"] == roleValue);
        Create("appRoleAssignments", new JsonObject
        {
            ["principalId"] = (string)Find("servicePrincipals", "appId", (string)app["appId"])["id"],
            ["resourceId"] = (string)resource["id"], ["appRoleId"] = (string)role["id"]
        });
    }

    public static IEnumerable<string> Split(string scopes) => (scopes ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);

    public static IEnumerable<string> Names(JsonObject sp, string kind) => ((JsonArray)sp[kind] ?? new JsonArray()).Select(s => (string)s["value"]);

    public static JsonObject Public(JsonObject o)
    {
        var copy = (JsonObject)o.DeepClone();
        foreach (var key in copy.Select(p => p.Key).Where(k => k.StartsWith('_')).ToList()) copy.Remove(key);
        return copy;
    }

    private static GraphError BadRequest(string message) => new(400, "Request_BadRequest", message);

    private static void SetPassword(JsonObject user, JsonObject profile)
    {
        var password = (string)profile?["password"];
        // Only the length is checked here; Entra ID also requires three of the four character
        // kinds: upper case, lower case, digits and symbols.
        if (password is null || password.Length < 8 || password.Length > 256)
            throw BadRequest("The specified password does not comply with password complexity requirements. Please provide a different password.");
        user["_password"] = password;
        user["_forceChangePasswordNextSignIn"] = (bool?)profile["forceChangePasswordNextSignIn"] ?? true;
    }

    private void AddDomain(string name, bool initial, bool isDefault) =>
        Store("domains", new JsonObject { ["id"] = name, ["isInitial"] = initial, ["isDefault"] = isDefault, ["isVerified"] = true, ["authenticationType"] = "Managed" });

    /// <summary>A first-party API with its app roles and delegated scopes; their ids are derived from the names.</summary>
    private void AddResource(string appId, string name, string uri, string[] roles, (string Value, string Type)[] scopes)
    {
        Store("servicePrincipals", new JsonObject
        {
            ["appId"] = appId, ["displayName"] = name, ["appDisplayName"] = name,
            ["servicePrincipalNames"] = new JsonArray(uri, appId),
            ["appRoles"] = new JsonArray(roles.Select(r => (JsonNode)new JsonObject
            {
                ["id"] = NameId(appId + r).ToString(), ["value"] = r, ["displayName"] = r, ["allowedMemberTypes"] = new JsonArray("Application"), ["isEnabled"] = true
            }).ToArray()),
            ["oauth2PermissionScopes"] = new JsonArray(scopes.Select(s => (JsonNode)new JsonObject
            {
                ["id"] = NameId(appId + s.Value).ToString(), ["value"] = s.Value, ["type"] = s.Type, ["isEnabled"] = true
            }).ToArray())
        });
    }

    /// <summary>
    /// App role and scope ids are MD5 hashes of appId plus value, so they differ from the fixed ids
    /// that real Microsoft Graph uses for the same permissions.
    /// </summary>
    private static Guid NameId(string name) => new(MD5.HashData(Encoding.UTF8.GetBytes(name)));

    private JsonObject Store(string collection, JsonObject o)
    {
        o["id"] ??= Guid.NewGuid().ToString();
        Collection(collection)[(string)o["id"]] = o;
        return o;
    }

    private Dictionary<string, JsonObject> Collection(string name)
    {
        if (!_objects.TryGetValue(name, out var c)) _objects[name] = c = new Dictionary<string, JsonObject>(StringComparer.OrdinalIgnoreCase);
        return c;
    }
}
