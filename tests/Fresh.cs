using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh game: every static field cleared and its initializer run again, the scenes
/// registered.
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
			if (type.TypeInitializer != null)
			{
				DynamicMethod initializer = new DynamicMethod("reset", null, null, type.Module, true);
				ILGenerator il = initializer.GetILGenerator();
				il.Emit(OpCodes.Call, type.TypeInitializer);
				il.Emit(OpCodes.Ret);
				initializer.Invoke(null, null);
			}
		}
		Host.RegisterScenes();
	}
}
