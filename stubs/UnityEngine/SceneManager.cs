// Stand-in for the Unity engine's SceneManagement: scenes are the ones the player registers with
// Engine.AddScene, by build index; a load asked for during a frame takes place at its end.
namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		public static void LoadScene(int sceneBuildIndex) {
			Engine.toLoad = sceneBuildIndex;
		}

		public static Scene GetActiveScene() {
			return new Scene { name = Engine.scenes[Engine.loaded].name };
		}
	}
}
