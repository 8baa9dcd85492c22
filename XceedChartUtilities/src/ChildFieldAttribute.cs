using System;

namespace Xceed.Chart.Utilities
{
	/// <summary>
	/// Marks a [NonSerialized] field that still holds a child object. ReflectorReplicator copies such
	/// a field deeply and walks it when it rebinds back pointers; other non-serialized fields are
	/// treated as references.
	/// </summary>
	[AttributeUsage( AttributeTargets.Field, AllowMultiple = false, Inherited = true )]
	public sealed class ChildFieldAttribute : Attribute
	{
		public ChildFieldAttribute()
		{
		}
	}
}
