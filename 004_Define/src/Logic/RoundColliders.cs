/*
 * Keeps the round it belongs to and starts an empty id-keyed map of circular colliders for buff
 * balls.
 */
using System.Collections.Generic;
namespace Logic
{
    public class RoundColliders
    {
        Define.Round Round;
        public Dictionary<int, CircularCollider> BuffBallColliders;
        public RoundColliders(Define.Round round)
        {
            Round = round;
            BuffBallColliders = new Dictionary<int, CircularCollider>();
        }
    }
}
