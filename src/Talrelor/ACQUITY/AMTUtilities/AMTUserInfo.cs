namespace Talrelor.ACQUITY.AMTUtilities
{
    /// <summary>
    /// The user object of a node or link of an AMT flow diagram: the instrument it belongs to and
    /// its name in the diagram (the name its layout is kept under).
    /// </summary>
    public class AMTUserInfo
    {
        private readonly IAMTInstrument instrument;
        private readonly string name;

        public AMTUserInfo(IAMTInstrument instrument, string name)
        {
            this.instrument = instrument;
            this.name = name;
        }

        public IAMTInstrument Instrument
        {
            get { return instrument; }
        }

        public string Name
        {
            get { return name; }
        }
    }
}
