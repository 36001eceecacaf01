/*
 * Declares one enum per NPC model, Npc01_01 through Npc06_01, each listing that model's animation
 * clips. Each member carries a KeyValue attribute whose string is the model prefix plus the member
 * name, such as npc02_01_cheer_R_003 on CHEER_R_003. No member has an explicit value, so each gets
 * its declaration index from 0: in Npc01_01_AnimList, CHEER_L_001 is 0, CHEER_R_001 is 7 and
 * IDLE_R_001 is 16. The enums differ in length and shape, so a member name or number in one enum
 * does not imply the same clip exists in another.
 */
using UnityEngine;

/// <summary>
/// Seven cheer clips per side, then one sit and one idle per side, 17 members in all. Inserting a
/// member before SIT_001 shifts the numeric value of every later member.
/// </summary>
public enum Npc01_01_AnimList
{
    [KeyValue("npc01_01_cheer_L_001")]
    CHEER_L_001,

    [KeyValue("npc01_01_cheer_L_002")]
    CHEER_L_002,

    [KeyValue("npc01_01_cheer_L_003")]
    CHEER_L_003,

    [KeyValue("npc01_01_cheer_L_004")]
    CHEER_L_004,

    [KeyValue("npc01_01_cheer_L_005")]
    CHEER_L_005,

    [KeyValue("npc01_01_cheer_L_006")]
    CHEER_L_006,

    [KeyValue("npc01_01_cheer_L_007")]
    CHEER_L_007,

    [KeyValue("npc01_01_cheer_R_001")]
    CHEER_R_001,

    [KeyValue("npc01_01_cheer_R_002")]
    CHEER_R_002,

    [KeyValue("npc01_01_cheer_R_003")]
    CHEER_R_003,

    [KeyValue("npc01_01_cheer_R_004")]
    CHEER_R_004,

    [KeyValue("npc01_01_cheer_R_005")]
    CHEER_R_005,

    [KeyValue("npc01_01_cheer_R_006")]
    CHEER_R_006,

    [KeyValue("npc01_01_cheer_R_007")]
    CHEER_R_007,

    [KeyValue("npc01_01_sit_001")]
    SIT_001,

    [KeyValue("npc01_01_idle_L_001")]
    IDLE_L_001,

    [KeyValue("npc01_01_idle_R_001")]
    IDLE_R_001,
}

/// <summary>
/// Same layout and values as Npc01_01_AnimList, so a value cast from one to the other lands on the
/// same-named member, for example 14 is SIT_001 in both.
/// </summary>
public enum Npc02_01_AnimList
{
    [KeyValue("npc02_01_cheer_L_001")]
    CHEER_L_001,

    [KeyValue("npc02_01_cheer_L_002")]
    CHEER_L_002,

    [KeyValue("npc02_01_cheer_L_003")]
    CHEER_L_003,

    [KeyValue("npc02_01_cheer_L_004")]
    CHEER_L_004,

    [KeyValue("npc02_01_cheer_L_005")]
    CHEER_L_005,

    [KeyValue("npc02_01_cheer_L_006")]
    CHEER_L_006,

    [KeyValue("npc02_01_cheer_L_007")]
    CHEER_L_007,

    [KeyValue("npc02_01_cheer_R_001")]
    CHEER_R_001,

    [KeyValue("npc02_01_cheer_R_002")]
    CHEER_R_002,

    [KeyValue("npc02_01_cheer_R_003")]
    CHEER_R_003,

    [KeyValue("npc02_01_cheer_R_004")]
    CHEER_R_004,

    [KeyValue("npc02_01_cheer_R_005")]
    CHEER_R_005,

    [KeyValue("npc02_01_cheer_R_006")]
    CHEER_R_006,

    [KeyValue("npc02_01_cheer_R_007")]
    CHEER_R_007,

    [KeyValue("npc02_01_sit_001")]
    SIT_001,

    [KeyValue("npc02_01_idle_L_001")]
    IDLE_L_001,

    [KeyValue("npc02_01_idle_R_001")]
    IDLE_R_001,
}

/// <summary>
/// Only six cheer clips per side, so CHEER_R_001 is 6 here rather than 7 as in the first two enums,
/// and SIT_001 is 12 rather than 14.
/// </summary>
public enum Npc03_01_AnimList
{
    [KeyValue("npc03_01_cheer_L_001")]
    CHEER_L_001,

    [KeyValue("npc03_01_cheer_L_002")]
    CHEER_L_002,

    [KeyValue("npc03_01_cheer_L_003")]
    CHEER_L_003,

    [KeyValue("npc03_01_cheer_L_004")]
    CHEER_L_004,

    [KeyValue("npc03_01_cheer_L_005")]
    CHEER_L_005,

    [KeyValue("npc03_01_cheer_L_006")]
    CHEER_L_006,

    [KeyValue("npc03_01_cheer_R_001")]
    CHEER_R_001,

    [KeyValue("npc03_01_cheer_R_002")]
    CHEER_R_002,

    [KeyValue("npc03_01_cheer_R_003")]
    CHEER_R_003,

    [KeyValue("npc03_01_cheer_R_004")]
    CHEER_R_004,

    [KeyValue("npc03_01_cheer_R_005")]
    CHEER_R_005,

    [KeyValue("npc03_01_cheer_R_006")]
    CHEER_R_006,

    [KeyValue("npc03_01_sit_001")]
    SIT_001,

    [KeyValue("npc03_01_idle_L_001")]
    IDLE_L_001,

    [KeyValue("npc03_01_idle_R_001")]
    IDLE_R_001,
}

/// <summary>
/// The first three cheer clips and all three idle clips carry no L or R side, and only cheer 004
/// comes in both sides, so code choosing a clip by side finds no sided idle here.
/// </summary>
public enum Npc04_01_AnimList
{
    [KeyValue("npc04_01_cheer_001")]
    CHEER_001,

    [KeyValue("npc04_01_cheer_002")]
    CHEER_002,

    [KeyValue("npc04_01_cheer_003")]
    CHEER_003,

    [KeyValue("npc04_01_cheer_L_004")]
    CHEER_L_004,

    [KeyValue("npc04_01_cheer_R_004")]
    CHEER_R_004,

    [KeyValue("npc04_01_sit_001")]
    SIT_001,

    [KeyValue("npc04_01_idle_001")]
    IDLE_001,

    [KeyValue("npc04_01_idle_002")]
    IDLE_002,

    [KeyValue("npc04_01_idle_003")]
    IDLE_003,
}

/// <summary>
/// Three cheer clips per side: CHEER_R_001 is 3, SIT_001 is 6 and IDLE_R_001 is 8.
/// </summary>
public enum Npc05_01_AnimList
{
    [KeyValue("npc05_01_cheer_L_001")]
    CHEER_L_001,

    [KeyValue("npc05_01_cheer_L_002")]
    CHEER_L_002,

    [KeyValue("npc05_01_cheer_L_003")]
    CHEER_L_003,

    [KeyValue("npc05_01_cheer_R_001")]
    CHEER_R_001,

    [KeyValue("npc05_01_cheer_R_002")]
    CHEER_R_002,

    [KeyValue("npc05_01_cheer_R_003")]
    CHEER_R_003,

    [KeyValue("npc05_01_sit_001")]
    SIT_001,

    [KeyValue("npc05_01_idle_L_001")]
    IDLE_L_001,

    [KeyValue("npc05_01_idle_R_001")]
    IDLE_R_001,
}

/// <summary>
/// The only enum with run and walk clips and the only one without SIT_001. The attribute text is
/// separate from the identifier, so renaming one does not rename the other.
/// </summary>
public enum Npc06_01_AnimList
{
    [KeyValue("npc06_01_cheer_L_001")]
    CHEER_L_001,

    [KeyValue("npc06_01_cheer_L_002")]
    CHEER_L_002,

    [KeyValue("npc06_01_cheer_L_003")]
    CHEER_L_003,

    [KeyValue("npc06_01_cheer_L_004")]
    CHEER_L_004,

    [KeyValue("npc06_01_cheer_L_005")]
    CHEER_L_005,

    [KeyValue("npc06_01_cheer_R_001")]
    CHEER_R_001,

    [KeyValue("npc06_01_cheer_R_002")]
    CHEER_R_002,

    [KeyValue("npc06_01_cheer_R_003")]
    CHEER_R_003,

    [KeyValue("npc06_01_cheer_R_004")]
    CHEER_R_004,

    [KeyValue("npc06_01_cheer_R_005")]
    CHEER_R_005,

    [KeyValue("npc06_01_idle_L_001")]
    IDLE_L_001,

    [KeyValue("npc06_01_idle_R_001")]
    IDLE_R_001,

    [KeyValue("npc06_01_run_L_001")]
    RUN_L_001,

    [KeyValue("npc06_01_run_R_001")]
    RUN_R_001,

    [KeyValue("npc06_01_walk_L_001")]
    WALK_L_001,

    [KeyValue("npc06_01_walk_R_001")]
    WALK_R_001,
}
