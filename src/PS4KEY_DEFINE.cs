/*
 * Declares console button codes, NONE at 0 then PSKEY_UP at 1 through PSKEY_SQUARE at 12, and an
 * interface with one method taking a key for the four directions and one method per other button.
 */
using UnityEngine;

public enum PSKEY_LIST
{
    NONE        = 0,
    PSKEY_UP    = 1,
    PSKEY_DOWN,
    PSKEY_RIGHT,
    PSKEY_LEFT,
    PSKEY_L1,
    PSKEY_L2,
    PSKEY_R1,
    PSKEY_R2,
    PSKEY_O,
    PSKEY_X,
    PSKEY_TRIANGLE,
    PSKEY_SQUARE,
}

interface PSKeyBase
{ 
    void Progress_EventStart(PSKEY_LIST eKey);
    void PS4UDRL(PSKEY_LIST eKey);          // up, down, right, left
    void PS4R1();
    void PS4L1();
    void PS4R2();
    void PS4L2();
    void PS4O();
    void PS4X();
    void PS4Square();
    void PS4Triangle();
}
