/*
 * Declares operations on a resource package built on System.IO.Packaging. A package can be
 * created, created as a temporary package, opened with a chosen FileAccess and FileShare, saved
 * and closed. Resources, mostly images, are added, removed, read as a stream, image or object,
 * checked for existence and transferred to another PackageResourceStore, all by resource ID. Most
 * operations return a string rather than a value.
 */
using System.Drawing;
using System.IO;
using System.IO.Packaging;
using static Automation.Core.Shared.Enums;

namespace PackageServiceNamespace;

internal interface IPackageService
{
	string TaskPath { get; set; }

	string CreatePackage(string packagePath);

	string CreateTempPackage(string packagePath);

	string OpenPackage(string packagePath, FileAccess access, FileShare share);

	string ClosePackage();

	string AddResource(Image image);

	/// <summary>
	/// Lets the caller choose the content type and resource ID; the single-argument overload takes
	/// neither.
	/// </summary>
	string AddResource(Image image, ResourceContentType contentType, string resourceId);

	string RemoveResource(string resourceId);

	string RemoveResource(string[] resourceIds);

	Stream GetImageSteam(string resourceId);

	/// <summary>
	/// The content type is returned through the out parameter next to the resource object.
	/// </summary>
	object GetResource(string resourceId, out string contentType);

	/// <summary>
	/// Returns the matching parts as a PackagePartCollection, selected by the filter string.
	/// </summary>
	PackagePartCollection GetResources(string filter);

	Image GetImage(string resourceId);

	string TransferResource(ResourcePackaging.PackageResourceStore destination, string resourceId);

	string GetNewGuid();

	string Save();

	string ResetId();

	bool IsItemExists(string resourceId);
}
