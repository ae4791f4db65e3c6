/*
 * Holds one lamp set record that LdtInfo.ReadFile fills from six consecutive lines, in the order
 * these properties are declared.
 */
namespace LdtDescr
{
    public class LampSet
    {
        /// <summary>
        /// A negative count here makes LdtInfo.ReadFile set IsAbsolutePhotometry to true.
        /// </summary>
        public int NumberOfLamps
        {
            get;
            set;
        }

        public string TypeOfLamps
        {
            get;
            set;
        }

        public double TotalLuminousFluxOfLamps
        {
            get;
            set;
        }

        public string ColorAppearance
        {
            get;
            set;
        }

        public string ColorRenderingGroup
        {
            get;
            set;
        }

        public double WattagingIncludingBallast
        {
            get;
            set;
        }
    }
}
