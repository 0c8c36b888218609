/*
 * Before each test, nulls every non-constant static field of the game assembly's types, skipping
 * names with '<', reruns each static initializer through a dynamic method, then registers the
 * scenes again; tests run one at a time because they share these statics.
 */
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class Fresh
{
	protected Fresh()
	{
		foreach (System.Type type in typeof(ScreenBase).Assembly.GetTypes().Where(type => !type.Name.Contains('<')))
		{
			type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(field => !field.IsLiteral).ToList().ForEach(field => field.SetValue(null, null));
			if (type.TypeInitializer != null)
			{
				DynamicMethod initializer = new DynamicMethod("", null, null, type.Module, true);
				initializer.GetILGenerator().Emit(OpCodes.Call, type.TypeInitializer);
				initializer.GetILGenerator().Emit(OpCodes.Ret);
				initializer.Invoke(null, null);
			}
		}
		Host.RegisterScenes();
	}
}
