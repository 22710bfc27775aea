// Stand-in for EasyTouch (HedgehogTeam touch/gesture asset): the QuickBase field whose UnityEngine type
// (CharacterController) the engine stand-in does not have yet; compiled once it has it (define UNITY_UI_TYPES,
// or drop the #if when the type exists).
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public partial class QuickBase
    {
        public CharacterController directCharacterController;
    }
}
