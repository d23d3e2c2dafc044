namespace ResourcePackaging;

/// <summary>Named by IPackageService.TransferResource; nothing in this library uses it.</summary>
public class PackageResourceStore
{
}
