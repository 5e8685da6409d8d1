/*
 * Serializable record of one Typ with double parameters, a mitBalun flag and a Comment, holding no
 * logic.
 */
using System;

namespace WindowsFormsApplication1
{
    [Serializable]
    public class CFAdat
    {
        public string Typ { get; set; }

        public double dL { get; set; }

        public double Lmax { get; set; }

        public double QL { get; set; }

        public double dC { get; set; }

        public double Cmax { get; set; }

        public double La { get; set; }

        public double Lz { get; set; }

        public double C10 { get; set; }

        public double C11 { get; set; }

        public double C12 { get; set; }

        public double C20 { get; set; }

        public double C21 { get; set; }

        /// <summary>
        /// Nothing here links Zb, lb, VFb or dbb to mitBalun, so they keep their values when it is
        /// false.
        /// </summary>
        public Boolean mitBalun { get; set; }

        public double Zb { get; set; }

        public double lb { get; set; }

        public double VFb { get; set; }

        public double dbb { get; set; }

        public string Comment { get; set; }
    }
}
