using Newtonsoft.Json;

namespace Define
{
    public partial class Shield
    {
        int eternal_;
        int temp_;
        byte[] temp__Start;
        public Shield(Proto.Shield s)
        {
            eternal_ = s.eternal_;
            temp_ = s.temp_;
            temp__Start = s.temp_Start;
        }

        public Shield()
        {}

        public int TotalShield { get {
                return EShield + TShield;
            } }
        public int EShield { get {
                return eternal_;
            } }
        public int TShield {
            get {
                // An expired temporary shield is zeroed lazily, the first time it is read.
                if (temp_!=0)
                {
                    if (!TShieldAlive)
                    {
                        temp_ = 0;
                    }
                }
                return temp_;
            }
        }

        public Proto.Shield shield { get {
                return new Proto.Shield()
                {
                    eternal_=eternal_,
                    temp_=temp_,
                    temp_Start = temp__Start
                };
            } }
        public void Absorb(Proto.Shield s)
        {
            eternal_ = s.eternal_;
            temp_ = s.temp_;
            temp__Start = s.temp_Start;
        }
    }
}
