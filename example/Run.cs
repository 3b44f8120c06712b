/*
 * Builds a player body for each command-line skull count, prints the skull count left after stat
 * recalculation, then enters the game-over report and prints KeepBanditSkull.MaxBanditCount.
 */
#:project ../src/KeepBanditSkull.csproj
using ROR2_Infinite;
using RoR2;

new KeepBanditSkull();
foreach (var skulls in args)
{
    var body = new CharacterBody { isPlayerControlled = true, teamComponent = { teamIndex = TeamIndex.Player } };
    // Each argument is parsed as a count; a non-numeric one makes int.Parse throw.
    for (int i = 0; i < int.Parse(skulls); i++)
    {
        body.AddBuff(RoR2Content.Buffs.BanditSkull);
    }
    body.RecalculateStats();
    Console.WriteLine(body.GetBuffCount(RoR2Content.Buffs.BanditSkull));
}
new EntityStates.GameOver.ShowReport().OnEnter();
Console.WriteLine(KeepBanditSkull.MaxBanditCount);
