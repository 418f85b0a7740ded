/*
 * Runs the host once, through the static constructor before the first test, then passes a row when
 * any printed line contains its fragment, each a run of Seen output from one scenario.
 */
using Xunit;

public class Tests
{
	static Tests() => Program.Main();

	[Theory]
	[InlineData("4 ParticleA(Clone) (0, 0, 99.5) -;")]
	[InlineData("(-8.33, -5, 8); (8.33, -5, 8); (0, 0, 0);")]
	[InlineData("0: 0 0 1 0 1 0; 0 0 - 0 1 0; 0 0 - 0 1 0; 0 0 - 1 1 0; 0 0 - 0 1 0; 0 0 - 0 0 1; 0 0 - 0 0 0; 1 true 1;")]
	[InlineData("0 0 0; 3 true 1;")]
	[InlineData("Would you like to rate the game ? 1 1 0 ; Thank you! 0 0 1 true; market://")]
	[InlineData("(1, 15) (-8.83, 0); (1, 15) (8.83, 0); (25, 1) (0, 5.5); (25, 1) (0, -5.5);")]
	[InlineData("1 1 0 0 test; 1 1 0 0 Home; 0 0 1 0 test; 0 0 1 0 Tutorial; 0 1 0 1 Home;")]
	public void JobPrintsWhatItsScriptDid(string seen) => Assert.Contains(Program.Lines, line => line.Contains(seen));
}
