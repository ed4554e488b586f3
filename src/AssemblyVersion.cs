/// <summary>
/// Exposes the product version as a compile-time constant string inside the assembly.
/// </summary>
internal class AssemblyVersion
{
    public const string ProductVersion =
        "1.0.15.29";
}
