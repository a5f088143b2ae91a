/*
 * Static table mapping three modules to sets of module numbers.
 */
namespace Quarevio.Server.Definitions;

public static class ModuleGroup
{
   	// modules grouping
    	public static readonly Dictionary<Modules, HashSet<int>> Groups = new()
    	{
    		{Modules.Auditor, [1, 3, 5, 7]},
    		{Modules.Dlp, [2, 3, 6, 7, 8, 9]},
    		{Modules.Supervisor, [4, 5, 6, 7]}
    	};

   	public static HashSet<int> GetModuleNumbers(this Modules module)
   	{
   		// Throws KeyNotFoundException for an unlisted module and returns the shared set itself,
   		// not a copy.
   		return Groups[module];
   	}
}
