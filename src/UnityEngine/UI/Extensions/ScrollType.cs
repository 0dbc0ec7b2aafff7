/*
 * Declares ScrollType: NONE, three QUICKMATCH members, then TORNAMENT_TEAMSELECT.
 */
using UnityEngine;


namespace UnityEngine.UI.Extensions
{
    public enum ScrollType
    {
        NONE,
        QUICKMATCHPLAYER,
        QUICKMATCHOPPONENT,
        QUICKMATCH_STADIUM_SELECT,
        TORNAMENT_TEAMSELECT
    }
}
