using Xunit;

public class MenuTests {
	[Fact]
	public void MenuOpensWithDefaultsSeeded() {
		var player = new Player();
		string shown = player.Run("frames 1", "show Coins");
		Assert.Contains("text \"0\"", shown);
		Assert.Equal("0909090", player.Saved()["t9"]);
	}
}
