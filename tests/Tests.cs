/*
 * Tests the plugin, created once in the static constructor, by spawning player bodies with skulls,
 * recalculating stats and checking the skull count left.
 */
#:package xunit.v3@3.2.2
#:project ../src/KeepBanditSkull.csproj
using ROR2_Infinite;
using RoR2;
using Xunit;

public class PluginTests
{
    static PluginTests()
    {
        new KeepBanditSkull();
    }

    static int Spawn(int skulls, bool player = true)
    {
        var body = new CharacterBody { isPlayerControlled = player, teamComponent = { teamIndex = TeamIndex.Player } };
        while (skulls-- > 0)
        {
            body.AddBuff(RoR2Content.Buffs.BanditSkull);
        }
        body.RecalculateStats();
        return body.GetBuffCount(RoR2Content.Buffs.BanditSkull);
    }

    [Fact]
    public void KeepsSkulls()
    {
        Spawn(10);
        // After a body with 10 skulls, a new body with 3 is expected to end with 8.
        Assert.Equal(8, Spawn(3));
        Assert.Equal(0, Spawn(0, false));
        // The delegate is invoked directly, so this throws unless the plugin subscribed to run
        // start.
        Run.onRunStartGlobal(null);
        Assert.Equal(0, Spawn(0));
    }

    [Fact]
    public void GameOverClearsRecord()
    {
        Spawn(10);
        new EntityStates.GameOver.ShowReport().OnEnter();
        Assert.Equal(0, Spawn(0));
    }
}
