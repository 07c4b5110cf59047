using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FirstStartTests
{
	[Fact]
	public void GlobalDataIsMadeOnceAndSurvivesALevelLoad()
	{
		Engine.Reset();
		Engine.Log = System.IO.TextWriter.Null;
		GameObject prefab = Engine.Prefab("globalData");
		prefab.tag = "global";
		prefab.AddComponent<globalvalue>();
		Engine.Levels[0] = () =>
		{
			GameObject start = new GameObject("start");
			start.AddComponent<chushi>().glv = prefab;
		};
		Application.LoadLevel(0);
		Engine.Run(0.1f);
		GameObject first = GameObject.Find("globalData(Clone)");
		Application.LoadLevel(0);
		Engine.Run(0.1f);
		Assert.NotNull(first);
		Assert.Same(first, GameObject.FindWithTag("global"));
		Assert.Single(GameObject.FindGameObjectsWithTag("global"));
		Assert.Empty(Engine.Errors);
	}
}
