/*
 * Declares the contract for one command in an automation task: its group, name and other identity
 * strings, its breakpoint, snap, hook and disabled flags, the Task that owns it, and its
 * ParameterCollection. Parameter values are read and written by name through GetParameter and
 * SetParameter, and SetParameter returns a string rather than nothing. The command can also build
 * its input text, validate itself, clone itself into a concrete Command and look up an Indicator
 * for a WindowStructure.
 */
using static Automation.Core.Shared.Enums;
using Automation.Core.TaskModel.CommandModel.ParameterModel;
using Automation.Core.TaskModel.WindowModel;

namespace Automation.Core.TaskModel.CommandModel;

public interface ICommand
{
	string Group { get; set; }

	string Name { get; set; }

	string API { get; set; }

	string ExpertWord { get; set; }

	string GroupCaption { get; }

	string EventData { get; }

	string Caption { get; }

	string Description { get; set; }

	string FileEventData { get; set; }

	string CustomEventData { get; set; }

	string Signature { get; }

	string InputText { get; }

	string FullInputText { get; }

	bool HasBreakPoint { get; set; }

	bool HasSnapPoint { get; set; }

	bool HasHook { get; set; }

	bool IsDisabled { get; set; }

	bool AllowSnap { get; }

	bool IsModified { get; set; }

	Task ParentTask { get; set; }

	ParameterCollection Parameters { get; set; }

	CertificateTypes UnderProductType { get; }

	string CommandID { get; set; }

	void InitializeParameters();

	object GetParameter(string parameterName);

	object GetParameter(string parameterName, bool underLayingObject);

	string SetParameter(string parameterName, object value);

	/// <summary>
	/// The flag chooses whether the command name goes into the returned text.
	/// </summary>
	string GetInputText(bool withCommandName);

	string Validate();

	Command Clone();

	Indicator GetWindowIndicator(WindowStructure window);
}
