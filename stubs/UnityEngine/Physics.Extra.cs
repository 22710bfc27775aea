// Stand-in for Unity's CharacterController: a plain collider holder. (Added beside the engine stand-in for EasyTouch's QuickBase.)
namespace UnityEngine
{
    public class CharacterController : Collider { }
}
