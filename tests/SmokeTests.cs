using UnityEngine;
using Xunit;

public class SmokeTests
{
	[Fact]
	public void Level1Completes()
	{
		using (var play = new Play().ToMenu().ToLevel(1))
		{
			play.Station(1);
			play.Station(2);
			play.Station(3);
			Assert.Equal(3, Move.finishcount);
			Assert.True(play.Find("Levelcomplete").activeSelf, play.Log);
		}
	}
}
