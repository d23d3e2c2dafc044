/*
 * Declares a typed value holder that can also render itself as text.
 */
using static Automation.Core.Shared.Enums;

namespace Automation.Core.BaseObjects;

public interface IBaseObject
{
	BaseObjectsTypes Type { get; }

	object Value { get; set; }

	string ConvertToString();
}
