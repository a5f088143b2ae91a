// Stand-in for Microsoft Graph v1.0 (graph.microsoft.com) over the in-memory tenant: organization, domains, users,
// applications (addPassword), service principals and their app role assignments, delegated permission grants,
// directory role templates, directory roles and adding their members. Bearer tokens are checked (signature, expiry,
// audience, tenant) and each call needs the application role or delegated scope Graph asks for it; a delegated write
// also needs the signed-in user to be an administrator.
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;

namespace Quarevio.Stubs.MicrosoftOnline;

public sealed class GraphApi(Tenant tenant, IdentityPlatform identity)
{
    private const string UserAdministratorTemplateId = "fe930be7-5e62-47db-91af-98c3a49a38b1";

    private static readonly Dictionary<string, (string[] Read, string[] Write)> Areas = new(StringComparer.OrdinalIgnoreCase)
    {
        ["users"] = (new[] { "User.Read.All", "User.ReadWrite.All" }, new[] { "User.ReadWrite.All" }),
        ["applications"] = (new[] { "Application.Read.All", "Application.ReadWrite.All" }, new[] { "Application.ReadWrite.All" }),
        ["servicePrincipals"] = (new[] { "Application.Read.All", "Application.ReadWrite.All" }, new[] { "Application.ReadWrite.All" }),
        ["appRoleAssignments"] = (new[] { "Application.Read.All", "AppRoleAssignment.ReadWrite.All" }, new[] { "AppRoleAssignment.ReadWrite.All" }),
        ["oauth2PermissionGrants"] = (new[] { "DelegatedPermissionGrant.ReadWrite.All" }, new[] { "DelegatedPermissionGrant.ReadWrite.All" }),
        ["directoryRoles"] = (new[] { "RoleManagement.Read.Directory", "RoleManagement.ReadWrite.Directory" }, new[] { "RoleManagement.ReadWrite.Directory" }),
        ["directoryRoleTemplates"] = (new[] { "RoleManagement.Read.Directory", "RoleManagement.ReadWrite.Directory" }, Array.Empty<string>()),
        ["organization"] = (new[] { "Organization.Read.All" }, Array.Empty<string>()),
        ["domains"] = (new[] { "Organization.Read.All" }, Array.Empty<string>()),
    };

    public async Task HandleAsync(HttpContext ctx, string[] s)
    {
        try
        {
            var method = ctx.Request.Method;
            var write = !HttpMethods.IsGet(method);
            var text = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
            var body = text.Length > 0 ? JsonNode.Parse(text) as JsonObject : null;
            var collection = s.ElementAtOrDefault(0) ?? "";
            if (!Areas.ContainsKey(collection)) throw new GraphError(400, "BadRequest", $"Resource not found for the segment '{collection}'.");
            var sub = s.ElementAtOrDefault(2);
            Authorize(ctx, sub is "appRoleAssignments" ? sub : collection, write);

            string id = s.ElementAtOrDefault(1);
            var rest = s.Skip(2).ToArray();

            if (collection.Equals("organization", StringComparison.OrdinalIgnoreCase) && !write)
            {
                var org = Organization();
                await IdentityPlatform.Json(ctx, 200, id is null ? Page(new[] { org }) : id == tenant.Id ? org : throw new GraphError(404, "Request_ResourceNotFound", $"Resource '{id}' does not exist."));
                return;
            }
            switch (id, rest.Length, method)
            {
                case (null, 0, "GET"):
                    await IdentityPlatform.Json(ctx, 200, Page(Filter(tenant.List(collection), ctx.Request.Query["$filter"])));
                    break;
                case (null, 0, "POST"):
                    await IdentityPlatform.Json(ctx, 201, Tenant.Public(tenant.Create(collection, body ?? new JsonObject())));
                    break;
                case (_, 0, "GET"):
                    await IdentityPlatform.Json(ctx, 200, Tenant.Public(tenant.Get(collection, id)));
                    break;
                case (_, 0, "PATCH"):
                    tenant.Update(collection, id, body ?? new JsonObject());
                    ctx.Response.StatusCode = 204;
                    break;
                case (_, 0, "DELETE"):
                    tenant.Delete(collection, id);
                    ctx.Response.StatusCode = 204;
                    break;
                default:
                    await SubResourceAsync(ctx, collection, id, rest, method, body);
                    break;
            }
        }
        catch (GraphError e)
        {
            await Error(ctx, e.Status, e.Code, e.Message);
        }
        catch (Exception e) when (e is InvalidCastException or NullReferenceException or InvalidOperationException or System.Text.Json.JsonException)
        {
            await Error(ctx, 500, "generalException", e.Message);
        }
    }

    private async Task SubResourceAsync(HttpContext ctx, string collection, string id, string[] rest, string method, JsonObject body)
    {
        var c = collection.ToLowerInvariant();
        var path = string.Join('/', rest);
        if (c == "applications" && path == "addPassword" && method == "POST")
        {
            await IdentityPlatform.Json(ctx, 200, tenant.AddPassword(id, body?["passwordCredential"] as JsonObject));
        }
        else if (c == "directoryroles" && path == "members/$ref" && method == "POST")
        {
            tenant.AddMember(id, ((string)body?["@odata.id"] ?? "").Split('/').Last());
            ctx.Response.StatusCode = 204;
        }
        else if (c == "serviceprincipals" && rest[0] is "appRoleAssignments")
        {
            tenant.Get("servicePrincipals", id);
            switch (rest.Length, method)
            {
                case (1, "GET"):
                    await IdentityPlatform.Json(ctx, 200, Page(tenant.List("appRoleAssignments").Where(a => (string)a["principalId"] == id)));
                    break;
                case (1, "POST"):
                    if (!string.Equals((string)body?["principalId"], id, StringComparison.OrdinalIgnoreCase))
                        throw new GraphError(400, "Request_BadRequest", $"The principalId of the assignment must be '{id}'.");
                    await IdentityPlatform.Json(ctx, 201, tenant.Create("appRoleAssignments", body));
                    break;
                case (2, "DELETE"):
                    if ((string)tenant.Get("appRoleAssignments", rest[1])["principalId"] != id) throw new GraphError(404, "Request_ResourceNotFound", $"Resource '{rest[1]}' does not exist.");
                    tenant.Delete("appRoleAssignments", rest[1]);
                    ctx.Response.StatusCode = 204;
                    break;
                default:
                    throw new GraphError(405, "Request_BadRequest", $"{method} is not supported on '{path}'.");
            }
        }
        else
        {
            // Any other sub-path, such as removePassword or owners, is refused with 400 in this
            // stub, though Microsoft Graph serves them.
            throw new GraphError(400, "BadRequest", $"Resource not found for the segment '{path}'.");
        }
    }

    /// <summary>Checks the bearer token and that it opens this part of the directory for reading or writing.</summary>
    private void Authorize(HttpContext ctx, string area, bool write)
    {
        var header = ctx.Request.Headers.Authorization.ToString();
        var claims = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? identity.Validate(header[7..]) : null;
        if (claims is null) throw new GraphError(401, "InvalidAuthenticationToken", "Access token is empty, expired or its signature is invalid.");
        if ((string)claims["aud"] is not (Tenant.GraphAppId or Tenant.GraphUri)) throw new GraphError(401, "InvalidAuthenticationToken", "Access token validation failure. Invalid audience.");
        if ((string)claims["tid"] != tenant.Id) throw new GraphError(401, "InvalidAuthenticationToken", "Access token validation failure. Invalid tenant.");

        var (read, writeRoles) = Areas[area];
        var allowed = (write ? writeRoles : read.Concat(writeRoles).Append("Directory.Read.All")).Append("Directory.ReadWrite.All");
        var denied = new GraphError(403, "Authorization_RequestDenied", "Insufficient privileges to complete the operation.");
        if ((string)claims["idtyp"] == "app")
        {
            if (!((JsonArray)claims["roles"] ?? new JsonArray()).Any(r => allowed.Contains((string)r))) throw denied;
            return;
        }
        var scopes = Tenant.Split((string)claims["scp"]).ToList();
        if (!scopes.Contains("Directory.AccessAsUser.All") && !scopes.Intersect(allowed).Any()) throw denied;
        var user = tenant.Find("users", "id", (string)claims["oid"]);
        if (user is null || (bool?)user["accountEnabled"] != true) throw new GraphError(401, "InvalidAuthenticationToken", "The user of the token is disabled or deleted.");
        // Only Global Administrator, or User Administrator for the users area, lets a delegated
        // caller write in this stub; Microsoft Graph also honours other directory roles, such as
        // Application Administrator for applications.
        if (write && !tenant.HasRole((string)user["id"], Tenant.GlobalAdministratorTemplateId)
                  && !(area == "users" && tenant.HasRole((string)user["id"], UserAdministratorTemplateId)))
            throw denied;
    }

    private JsonObject Organization() => new()
    {
        ["id"] = tenant.Id,
        ["displayName"] = tenant.DisplayName,
        ["tenantType"] = "AAD",
        ["verifiedDomains"] = new JsonArray(tenant.List("domains").Where(d => (bool)d["isVerified"]).Select(d => (JsonNode)new JsonObject
        {
            // Every verified domain gets the same fixed capabilities string here, whereas
            // Microsoft Graph reports each domain's own capabilities.
            ["capabilities"] = "Email, OfficeCommunicationsOnline", ["isDefault"] = (bool)d["isDefault"], ["isInitial"] = (bool)d["isInitial"],
            ["name"] = (string)d["id"], ["type"] = (string)d["authenticationType"]
        }).ToArray())
    };

    /// <summary>Applies a $filter made of "prop eq 'value'" clauses joined by "and".</summary>
    private static IEnumerable<JsonObject> Filter(IEnumerable<JsonObject> items, string filter)
    {
        if (string.IsNullOrWhiteSpace(filter)) return items;
        foreach (var clause in Regex.Split(filter, @"\s+and\s+", RegexOptions.IgnoreCase))
        {
            // Only "prop eq value" clauses joined by "and" are accepted here, matched
            // case-insensitively. Microsoft Graph also supports operators such as ne, startswith
            // and in, which this stub rejects with 400 Request_UnsupportedQuery.
            var eq = Regex.Match(clause, @"^\s*(\w+)\s+eq\s+(?:'((?:[^']|'')*)'|([\w.-]+))\s*$", RegexOptions.IgnoreCase);
            if (!eq.Success) throw new GraphError(400, "Request_UnsupportedQuery", $"Unsupported or invalid query filter clause specified: '{clause}'.");
            var property = eq.Groups[1].Value;
            var value = (eq.Groups[2].Success ? eq.Groups[2].Value : eq.Groups[3].Value).Replace("''", "'");
            items = items.Where(o => o.FirstOrDefault(p => p.Key.Equals(property, StringComparison.OrdinalIgnoreCase)).Value?.ToString() is { } v
                                     && v.Equals(value, StringComparison.OrdinalIgnoreCase)).ToList();
        }
        return items;
    }

    private JsonObject Page(IEnumerable<JsonObject> items) => new()
    {
        ["value"] = new JsonArray(items.Select(o =>
        {
            var p = Tenant.Public(o);
            if (tenant.Find("users", "id", (string)o["id"]) == o) p["@odata.type"] = "#microsoft.graph.user";
            else if (tenant.Find("servicePrincipals", "id", (string)o["id"]) == o) p["@odata.type"] = "#microsoft.graph.servicePrincipal";
            return (JsonNode)p;
        }).ToArray())
    };

    private static Task Error(HttpContext ctx, int status, string code, string message) => IdentityPlatform.Json(ctx, status, new JsonObject
    {
        ["error"] = new JsonObject
        {
            ["code"] = code, ["message"] = message,
            ["innerError"] = new JsonObject { ["date"] = DateTimeOffset.UtcNow.ToString("s"), ["request-id"] = Guid.NewGuid().ToString() }
        }
    });
}
