// Stand-in for BepInEx, the game and its generated On hooks.
using System;
using System.Collections.Generic;
using Body = RoR2.CharacterBody;
using Report = EntityStates.GameOver.ShowReport;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BaseUnityPlugin
    {
    }
}

namespace RoR2
{
    public enum TeamIndex
    {
        Neutral,
        Player
    }

    public class TeamComponent
    {
        public TeamIndex teamIndex;
    }

    public class BuffDef
    {
    }

    public class RoR2Content
    {
        public class Buffs
        {
            public static BuffDef BanditSkull = new BuffDef();
        }
    }

    public class Run
    {
        public static Action<Run> onRunStartGlobal;
    }

    public class CharacterBody
    {
        public bool isPlayerControlled;
        public TeamComponent teamComponent = new TeamComponent();
        List<BuffDef> buffs = new List<BuffDef>();

        public int GetBuffCount(BuffDef buff)
        {
            return buffs.FindAll(b => b == buff).Count;
        }

        public void AddBuff(BuffDef buff)
        {
            buffs.Add(buff);
        }

        public void RecalculateStats()
        {
            // Unlike the game, which computes the body's stats here, this stub only runs any hook
            // set on On.RoR2.CharacterBody.RecalculateStats, with an orig that does nothing.
            On.RoR2.CharacterBody.RecalculateStats?.Invoke(_ => { }, this);
        }
    }
}

namespace EntityStates.GameOver
{
    public class ShowReport
    {
        public void OnEnter()
        {
            On.EntityStates.GameOver.ShowReport.OnEnter?.Invoke(_ => { }, this);
        }
    }
}

namespace On.RoR2
{
    public class CharacterBody
    {
        public delegate void orig_RecalculateStats(Body self);
        public static Action<orig_RecalculateStats, Body> RecalculateStats;
    }
}

namespace On.EntityStates.GameOver
{
    public class ShowReport
    {
        public delegate void orig_OnEnter(Report self);
        public static Action<orig_OnEnter, Report> OnEnter;
    }
}
