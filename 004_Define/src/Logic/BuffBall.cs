/*
 * A ball that carries a buff ID and level, moves along Move and has a circular collider. UpdatePos
 * must be called to keep the collider at the move's position, and Collider must be set before
 * UpdatePos or proto is used.
 */
using Newtonsoft.Json;
using System;

namespace Logic
{
    public class BuffBall
    {
        public int ID;
        public string BuffID;
        public BuffBallType Type;
        public int Level;
        public bool Used;
        public DateTime Start;
        public float LifeTime;
        public BuffBallMove Move;

        [JsonIgnore]
        public CircularCollider Collider;

        public void UpdatePos()
        {
            Collider.Position = Move.GetPos();
        }

        /// <summary>
        /// Adds half a second of grace past LifeTime, so a 10-second ball ends after 10.5 s. A
        /// LifeTime of -1 never ends.
        /// </summary>
        public bool IsEnd
        {
            get 
            {
                return LifeTime != -1 && (XTime.Now - Start).TotalSeconds - 0.5 > LifeTime;
            }
        }

        /// <summary>
        /// Uses no grace period and additionally requires the ball to be Used.
        /// </summary>
        public bool IsFakeEnd
        {
            get { return (XTime.Now - Start).TotalSeconds > LifeTime && Used; }
        }

        /// <summary>
        /// LifeTime is sent in hundredths as an int, so 2.5 becomes 250.
        /// </summary>
        public Proto.BuffBall proto
        {
            get
            { 
                return new Proto.BuffBall()
                {
                    ID = ID,
                    Level = Level,
                    LifeTime = (int)(LifeTime*100),
                    Size = this.Collider.Radius,
                    Type = (int)Type,
                    Move = Move.proto
                };
            }

        }

    }
}
