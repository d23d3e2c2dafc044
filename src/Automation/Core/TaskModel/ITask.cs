/*
 * Declares the contract for an automation task document: its properties, commands, variables and
 * windows, product and version metadata, file path and local avatar. Its lifecycle runs through
 * Create, the Save and SaveAs overloads, SaveProperties and Close, and each of these returns a
 * string. Password state is exposed separately for edit time and play time, and it can be checked
 * or reset for a given PasswordOptions value. Resources can be moved by GUID into another Task.
 */
using System.Drawing;
using Automation.Core.CommonFiles.Avatar;
using static Automation.Core.Shared.Enums;
using Automation.Core.TaskModel.PropertiesModel;
using Automation.Core.TaskModel.VariableModel;
using Automation.Core.TaskModel.WindowModel;

namespace Automation.Core.TaskModel;

public interface ITask
{
	TaskProperties Properties { get; set; }

	CommandCollection Commands { get; set; }

	VariableCollection Variables { get; set; }

	WindowCollection Windows { get; set; }

	TaskTypes TaskType { get; set; }

	string Version { get; set; }

	string ProductName { get; set; }

	string ProductVersion { get; set; }

	ProductTypes ProductType { get; set; }

	string ProductBuild { get; set; }

	string BaseXMLVersion { get; set; }

	string FilePath { get; set; }

	string LastErrorMessage { get; }

	bool IsPlayTimePassword { get; }

	bool IsEditTimePassword { get; }

	AvatarFile LocalAvatar { get; set; }

	Image[] GetSnapImages();

	string Create();

	string Save(string atmxFilePath);

	/// <summary>
	/// This overload adds a password and two flags that set when the password is asked for, on edit
	/// and on run; the single-path overload above takes none of these.
	/// </summary>
	string Save(string taskFilePath, string password, bool askPasswordOnEdit, bool askPasswordOnRun);

	string SaveAs(string taskFilePath, string password, bool askPasswordOnEdit, bool askPasswordOnRun);

	string SaveProperties();

	string Close();

	bool IsPasswordRequired(PasswordOptions passwordOption);

	string[] GetActiveSessions(string group, bool forOnlyStartSessionCommands);

	string ResetPassword(string currentPassword, string newPassword, PasswordOptions passwordOption);

	/// <summary>
	/// transferGuids lists the resources to copy into destinationTask, and the flag decides whether
	/// a missing resource stops the transfer.
	/// </summary>
	string TransferResources(Task destinationTask, string[] transferGuids, bool ContinueIfResourceNotFound);

	string ValidateCommands();
}
