using NUnit.Framework;
using UnityEngine.SceneManagement;

namespace Test.Unit.ACVSimulator
{
    /// <summary>
    /// The scene scripts ask for the build index they are given.
    /// </summary>
    public class NavigationTest
    {
        [Test]
        public void scenes_ask_for_their_build_index()
        {
            new NavigateOnLoad().SendMessage("Start");
            Assert.AreEqual(2, SceneManager.RequestedBuildIndex);

            new Navigation().LoadScene(1);
            Assert.AreEqual(1, SceneManager.RequestedBuildIndex);
        }
    }
}
