using UnityEngine;

namespace ZenlarelVideo
{
    // The Android native video player's component; MediaPlayerUtil holds it for Lua.
    public class AndroidMediaPlay : MonoBehaviour
    {
    }
}
