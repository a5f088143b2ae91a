/*
 * JSON request and response shapes for a security-context lookup: a request carries a low-priority
 * flag and a list of files, each identified by a path and a hash.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quarevio.ContentShared.JsonSchemas;

public class SecurityContextFileId
{
	[JsonProperty("filepath")]
	public string Filepath { get; set; } = "";

	[JsonProperty("hash")]
	public string Hash { get; set; } = "";

	/// <summary>
	/// Joins the path and the hash in parentheses, for example C:\a.txt (3f9c).
	/// </summary>
	public override string ToString()
	{
		return Filepath + " (" + Hash + ")";
	}
}

public class SecurityContextRequest
{
	[JsonProperty("isLowPriority")]
	public bool IsLowPriority { get; set; }

	[JsonProperty("files")]
	public List<SecurityContextFileId> Files { get; set; } = new List<SecurityContextFileId>();
}

public class SecurityContextResponse
{
	[JsonProperty("updatedContexts")]
	public List<UpdatedContext> UpdatedContexts { get; set; } = new List<UpdatedContext>();
}
