using System.Reflection;
using UnityEngine;
using Xunit;
using static Scenes;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh run of the game: an empty scene, and the scripts' statics as loaded.
/// </summary>
public abstract class EngineTest
{
	protected EngineTest()
	{
		Host.Clear();
		foreach (System.Type type in typeof(heroattack).Assembly.GetTypes())
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (field.IsLiteral || field.IsInitOnly) continue;
				field.SetValue(null, field.FieldType.IsValueType ? System.Activator.CreateInstance(field.FieldType) : null);
			}
		}
	}

	/// <summary>
	/// The MainCamera with its dialogs, and the camera follow with one target for each message.
	/// </summary>
	protected static GameDialogs Dialogs(out CameraTargets follow)
	{
		GameObject cam = MainCamera(new Vector3(0, 5, -5));
		GameDialogs dialogs = cam.AddComponent<GameDialogs>();
		dialogs.failedDialog = Make("failed", Vector3.zero, null, false);
		dialogs.successDialog = Make("success", Vector3.zero, null, false);
		follow = cam.AddComponent<CameraTargets>();
		follow.offset = new Vector3(0, 5, -5);
		follow.setTarTarget = Make("tar", new Vector3(1, 0, 0)).transform;
		follow.setTar2Target = Make("tar2", new Vector3(2, 0, 0)).transform;
		follow.setTar4Target = Make("tar4", new Vector3(4, 0, 0)).transform;
		follow.hitTarget = Make("hit", new Vector3(8, 0, 0)).transform;
		return dialogs;
	}

	protected static PathShow Path(params Vector3[] points)
	{
		PathShow path = Make("path", Vector3.zero).AddComponent<PathShow>();
		foreach (Vector3 point in points)
		{
			Make("point", point, path.transform);
		}
		return path;
	}

	protected static void AssertFollows(Transform target, Vector3 offset) => Assert.Equal(target.position + offset, Camera.main.transform.position);
}
