/*
 * Restores lost BanditSkull buff stacks on player bodies by hooking stat recalculation. It
 * remembers the highest stack count seen and tops a body back up whenever it drops below three
 * quarters of that peak.
 */
using BepInEx;
using EntityStates;
using EntityStates.GameOver;
using RoR2;

namespace ROR2_Infinite
{
    [BepInPlugin("com.example.keepBanditSkull", "KeepBanditSkull", "1.1.0")]
    public class KeepBanditSkull : BaseUnityPlugin
    {
        /// <summary>
        /// Peak BanditSkull stack seen on any player body. Being static, it is shared by all
        /// players.
        /// </summary>
        public static int MaxBanditCount;

        public KeepBanditSkull()
        {
            On.RoR2.CharacterBody.RecalculateStats += CharacterBody_RecalculateStats;
            On.EntityStates.GameOver.ShowReport.OnEnter += ShowReport_OnEnter;
            Run.onRunStartGlobal += run => MaxBanditCount = 0;
        }

        private void ShowReport_OnEnter(On.EntityStates.GameOver.ShowReport.orig_OnEnter orig, ShowReport self)
        {
            MaxBanditCount = 0;
            orig(self);
        }

        private void CharacterBody_RecalculateStats(On.RoR2.CharacterBody.orig_RecalculateStats orig, CharacterBody self)
        {
            bool isPlayer = self.isPlayerControlled && self.teamComponent.teamIndex == TeamIndex.Player;
            if (isPlayer)
            {
                // Integer threshold: a peak of 8 gives 6. A count of 2 loops 6-2+1=5 times,
                // reaching 7. A count of exactly 6 is left alone.
                if (self.GetBuffCount(RoR2Content.Buffs.BanditSkull) < MaxBanditCount * 3 / 4)
                {
                    int count = self.GetBuffCount(RoR2Content.Buffs.BanditSkull);
                    for (int i = 0; i < (MaxBanditCount * 3 / 4) - count + 1; i++)
                    {
                        self.AddBuff(RoR2Content.Buffs.BanditSkull);
                    }
                }
                if (self.GetBuffCount(RoR2Content.Buffs.BanditSkull) > MaxBanditCount)
                {
                    MaxBanditCount = self.GetBuffCount(RoR2Content.Buffs.BanditSkull);
                }
            }
            // The original recalculation runs after the top-up, so it sees the restored count.
            orig(self);
        }
    }
}
