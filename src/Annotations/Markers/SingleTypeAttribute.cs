/*
 * Marker with no data, allowed once per class or struct and not inherited.
 */
using System;

namespace Annotations.Markers
{
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
  internal sealed class SingleTypeAttribute : Attribute
  {
  }
}
