/*
 * Holds, per move type, the configured ranges for a buff ball's motion parameters, loaded into the
 * static Dic keyed by MoveType.
 */
using System;
using System.Collections.Generic;
using Define;

namespace Logic
{
    public class BuffBallMoveData
    {
        public static Dictionary<BuffBallMoveType, BuffBallMoveData> Dic = new Dictionary<BuffBallMoveType, BuffBallMoveData>();

        public BuffBallMoveType MoveType;
        public Range StartSpeed;
        public Range MinSpeed;
        public Range MaxSpeed;
        public Range Acceleration;
        public Range Amplitude;
        public Range WaveLength;
        public float StopThreshold;
        public Range Radius;
        public Range Damping;
        public float Mass;

        public BuffBallMoveData(Define.Data_BuffBall_Move data)
        {
            MoveType = data.MoveType;
            StartSpeed = new Range(data.StartSpeed);
            MinSpeed = new Range(data.MinSpeed);
            MaxSpeed = new Range(data.MaxSpeed);
            Acceleration = new Range(data.Acceleration);
            Amplitude = new Range(data.Amplitude);
            WaveLength = new Range(data.WaveLength);
            // StopThreshold and Mass are nullable in the data; a missing value becomes 0.
            StopThreshold = data.StopThreshold != null ? data.StopThreshold.Value : 0;
            Radius = new Range(data.Radius);
            Damping = new Range(data.Damping);
            Mass = data.Mass != null ? data.Mass.Value : 0;
        }
        public static void Init()
        {
            var data = Data.GetJData<Define.Data_BuffBall_Move>("BuffBall", "&Move").contents;
            for (int i = 0; i < data.Count; i++)
            {
                // Dictionary.Add throws on a duplicate MoveType, so each type may appear once, and
                // Init fails if run again while Dic still holds entries.
                Dic.Add(data[i].MoveType, new BuffBallMoveData(data[i]));
            }
        }
    }
}
