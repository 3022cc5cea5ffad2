using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
	[Fact]
	public void SplashAsksForMenuThreeSecondsAfterStart()
	{
		Engine.Reset();
		new GameObject("Splash").AddComponent<SplashScreen>();
		Assert.Null(Engine.Step(0));
		Assert.Null(Engine.Step(2.9f));
		Assert.Equal("Menu", Engine.Step(0.2f));
	}
}
