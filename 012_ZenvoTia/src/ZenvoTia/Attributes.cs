using System;

namespace ZenvoTia
{
	/// <summary>
	/// Marks a component class that an editor draws: the name it shows and the icon resource it uses.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class EditorDrawnAttribute : Attribute
	{
		public readonly string Name;
		public readonly string Icon;

		public EditorDrawnAttribute(string name, string icon)
		{
			Name = name;
			Icon = icon;
		}
	}

	/// <summary>
	/// Marks a method an editor can undo: the method that undoes it, whether it runs on the children too,
	/// and whether it changes the animation.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class UndoableMethodAttribute : Attribute
	{
		public readonly string UndoMethod;
		public readonly bool Recursive;
		public readonly bool ChangesAnimation;

		public UndoableMethodAttribute(string undo_method, bool recursive, bool changes_animation = false)
		{
			UndoMethod = undo_method;
			Recursive = recursive;
			ChangesAnimation = changes_animation;
		}
	}
}
