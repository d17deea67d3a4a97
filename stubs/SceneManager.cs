// Stand-in for Unity's scene manager: records the scene asked for.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
	public static string requested;
	/// <summary>
	/// Unlike Unity, this loads nothing; it only records the name.
	/// </summary>
	public static void LoadScene(string sceneName) => requested = sceneName;
}
