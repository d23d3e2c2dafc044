/*
 * Attribute holding three boolean switches that can be applied, more than once, to nearly any code
 * element; each switch reads true unless the usage sets it to false by name.
 */
using System;
using System.Runtime.InteropServices;

namespace Annotations.Flags
{
  [ComVisible(true)]
  [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = true, Inherited = false)]
  internal sealed class FeatureFlagsAttribute : Attribute
  {
    private bool isEnabled;
    private bool isRequired;
    private bool isActive;

    public bool IsEnabled
    {
      get { return this.isEnabled; }
      set { this.isEnabled = value; }
    }

    public bool IsRequired
    {
      get { return this.isRequired; }
      set { this.isRequired = value; }
    }

    public bool IsActive
    {
      get { return this.isActive; }
      set { this.isActive = value; }
    }

    public FeatureFlagsAttribute()
    {
      this.isEnabled = true;
      this.isRequired = true;
      this.isActive = true;
    }
  }
}
