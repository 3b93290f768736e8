using UnityEngine;
using Xunit;

public class LaunchTests : GameTest
{
	[Fact]
	public void FirstLaunchWritesDefaultsThenOpensTheIntro()
	{
		Play("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("CHALLENGES_UNLOCKED"));
		Assert.True(PlayerPrefs.HasKey("TOTAL_COINS"));
		Assert.Contains("Immersive mode on", Output);
		Assert.False(CysaTix.Banner1.IsVisible || CysaTix.Banner2.IsVisible);
		Assert.Equal("02_Intro_Screen", Application.loadedLevelName);
	}
}
