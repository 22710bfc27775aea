// Stand-in for EasyTouch (HedgehogTeam touch/gesture asset): the QuickBase field of UnityEngine type
// CharacterController.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public partial class QuickBase
    {
        public CharacterController directCharacterController;
    }
}
