using System.Linq;
using System.Reflection;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh game: every static field back to its first value, the scenes registered.
/// </summary>
public abstract class Fresh
{
	protected Fresh()
	{
		foreach (System.Type type in typeof(ScreenBase).Assembly.GetTypes().Where(type => !type.Name.Contains('<')))
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(field => !field.IsLiteral))
			{
				field.SetValue(null, null);
			}
			type.TypeInitializer?.Invoke(null, null);
		}
		Host.RegisterScenes();
	}
}
