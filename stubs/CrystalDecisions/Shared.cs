// Stand-in for Crystal Reports (shared types): the program names these types only, in attributes
// and signatures.
namespace CrystalDecisions.Shared
{
	/// <summary>Named only as the type that carries the report toolbox bitmap.</summary>
	public class ExportOptions
	{
	}

	/// <summary>The request passed when a cached report asks for its cache key.</summary>
	public class RequestContext
	{
	}
}
