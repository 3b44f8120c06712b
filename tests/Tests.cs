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

    static int Spawn(bool player, int skulls)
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
        Spawn(true, 10);
        Assert.Equal(8, Spawn(true, 3));
        Assert.Equal(0, Spawn(false, 0));
        Spawn(true, 12);
        Assert.Equal(12, KeepBanditSkull.MaxBanditCount);
    }

    [Fact]
    public void GameOverClearsRecord()
    {
        KeepBanditSkull.MaxBanditCount = 10;
        new EntityStates.GameOver.ShowReport().OnEnter();
        Assert.Equal(0, KeepBanditSkull.MaxBanditCount);
    }
}
